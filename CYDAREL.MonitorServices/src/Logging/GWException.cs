using System;
using System.Diagnostics;

namespace CYDAREL.MonitorServices.Logging {
	/// <summary>
	/// An exception that, when built, traces its message and writes one entry to the error log;
	/// GWErrorId is that entry's id, or -1 when the entry could not be written.
	/// </summary>
	public class GWException : Exception {
		private readonly long errorId;

		public GWException(string message, Exception inner) : this(message, inner, null, null) {}

		public GWException(string message, Exception inner, object obj, string action) : base(message, inner) {
			GWTrace.Trace(TraceLevel.Error, message);
			string extendedInfo = MonitorUtilities.ExpandStackTrace(inner) + MonitorUtilities.GetProcessInfo();
			if (obj != null)
				extendedInfo += "\n[Object: " + obj + "][Action: " + action + "]";
			try {
				errorId = DbErrorLog.WriteEntry(message, MonitorUtilities.GetMachineName(), DateTime.Now, extendedInfo);
			} catch {
				errorId = -1;
			}
		}

		public long GWErrorId {
			get { return errorId; }
		}

		/// <summary>
		/// The message with the error id, so that Web/ErrorLog/ViewError.aspx?errorId=N can show the entry
		/// </summary>
		public override string Message {
			get { return base.Message + " (errorId=" + errorId + ")"; }
		}
	}
}
