/*
 * Checks the logging helpers against the real error log. GWException must write an entry that can
 * be read back, or get -1 when there is no database. SafeFormat, ExpandStackTrace and GWTrace are
 * checked for the exact output they produce.
 */
using System;
using System.Diagnostics;
using System.IO;
using CYDAREL.MonitorServices.Logging;
using NUnit.Framework;

namespace CYDAREL.MonitorServices
{
	[TestFixture]
	public class MonitorServicesTest
	{
		[Test]
		public void GWExceptionWritesItsEntry()
		{
			// Throwing and catching gives the inner exception a real stack trace to expand.
			Exception inner = Assert.Catch(() => { throw new InvalidOperationException("内层"); });
			GWException ex = new GWException(GWExceptionMessages.ExceptionFromDataBase, inner, "客户", "添加");
			Assert.Greater(ex.GWErrorId, 0);
			StringAssert.Contains("errorId=" + ex.GWErrorId, ex.Message);
			DbErrorEntry entry = DbErrorLog.GetErrDetail(ex.GWErrorId);
			Assert.AreEqual(ex.GWErrorId, entry.ErrorId);
			Assert.AreEqual(GWExceptionMessages.ExceptionFromDataBase, entry.ErrorMessage);
			Assert.AreEqual(Environment.MachineName, entry.ServerName);
			StringAssert.StartsWith(MonitorUtilities.ExpandStackTrace(inner), entry.ExtendedInfo);
			// GWException appends the object and action after GetProcessInfo, so the AppDomain tag
			// is expected to end the process info.
			StringAssert.Contains("[AppDomain:" + AppDomain.CurrentDomain.FriendlyName + "]\n[Object: 客户][Action: 添加]", entry.ExtendedInfo);

			TestSetup.WithoutDatabase(() => Assert.AreEqual(-1, new GWException(GWExceptionMessages.UnHandleException, inner).GWErrorId));
		}

		[Test]
		public void SafeFormat()
		{
			Assert.AreEqual("客户 甲: 05", MonitorUtilities.SafeFormat(" 客户 {0}: {1:D2} ", "甲", 5));
			// Formatting with {1} and a single argument fails, and the expected result is the
			// format string with a marker.
			Assert.AreEqual("客户 {1} (Error binding arguments)", MonitorUtilities.SafeFormat("客户 {1}", "甲"));
		}

		[Test]
		public void ExpandStackTracePutsTheInnermostFirst()
		{
			Exception outer = Assert.Catch(() =>
			{
				try
				{
					throw new InvalidOperationException("内层");
				}
				catch (Exception ex)
				{
					throw new ApplicationException("外层", ex);
				}
			});
			// The inner trace comes first, then a Re-Thrown line with the inner message, then the
			// outer trace, and each " in " is split onto its own line.
			string expected = outer.InnerException.StackTrace + "\nRe-Thrown (内层)\n" + outer.StackTrace + "\n";
			Assert.AreEqual(expected.Replace(" in ", "\n\tin\n"), MonitorUtilities.ExpandStackTrace(outer));
		}

		[Test]
		public void TraceHonoursTheSwitch()
		{
			StringWriter output = new StringWriter();
			TextWriterTraceListener listener = new TextWriterTraceListener(output);
			Trace.Listeners.Add(listener);
			try
			{
				GWTrace.Trace("信息 {0}", 1);
				GWTrace.Trace(TraceLevel.Verbose, "详细");
				listener.Flush();
			}
			finally
			{
				// Removed in finally so that later traces do not land in this writer.
				Trace.Listeners.Remove(listener);
			}
			Assert.AreEqual("信息 1" + Environment.NewLine, output.ToString());
		}
	}
}
