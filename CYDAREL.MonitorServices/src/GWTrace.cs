using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Web;

namespace CYDAREL.MonitorServices {
	/// <summary>
	/// Summary description for GWTrace.
	/// </summary>
	public sealed class GWTrace {
		// tracing control switch
		private static readonly TraceSwitch	traceSwitch	= new TraceSwitch("GWTrace", "CYDAREL Current Tracing Level");
		
		/// <summary>
		/// Only static members, so no instances are allowed.
		/// </summary>
		private GWTrace() {}

		/// <summary>
		/// Return the current trace level
		/// </summary>
		public static TraceLevel CurrentTraceLevel {
			get { return GWTrace.traceSwitch.Level; }
		}

		/// <summary>
		/// Trace a message at Info level
		/// </summary>
		/// <param name="message">
		/// A message string with optional format arguments.  null values are accepted, 
		/// cause no trace to be generated
		/// </param>
		/// <param name="args">
		/// Optional arguments for the message format string
		/// </param>
		[Conditional("TRACE")]
		public static void Trace(string message, params object[] args) {
			Trace(TraceLevel.Info, message, args);
		}
		/// <summary>
		/// Trace messages
		/// </summary>
		/// <param name="msgLevel">
		/// The level of the message: Error, Warning, Info or Verbose
		/// </param>
		/// <param name="message">
		/// A message string with optional format arguments.  null values are accepted, 
		/// cause no trace to be generated
		/// </param>
		/// <param name="arrData">
		/// Optional arguments for the message format string
		/// </param>
		[Conditional("TRACE")]
		public static void Trace(TraceLevel msgLevel, string message, params object[] arrData) {
			// TraceLevel runs Off=0 up to Verbose=4, so a message passes when its level is at or
			// below the switch; with the switch Off, nothing is written.
			if (msgLevel <= GWTrace.traceSwitch.Level) {
				// ensure we don't have a null message
				message = (message == null) ? String.Empty : message.Trim();
				// ensure complex messages respect any passed in arguments
				message = MonitorUtilities.SafeFormat(message, arrData);
				// Writing to listeners or the request trace can throw, and a trace call must never
				// break the caller, so any failure here is dropped.
				try {
					// trace it to the outputs
					System.Diagnostics.Trace.WriteLine(message);
					// if in web mode, also log to TraceContext object
					if (HttpContext.Current != null) {
						// Error goes through Warn so it shows highlighted in the request trace
						// output; every other level uses Write.
						if (msgLevel == TraceLevel.Error)	HttpContext.Current.Trace.Warn(message);
						else								HttpContext.Current.Trace.Write(message);
					}
				}
				catch {}	// yes, we squash all tracing errors here
			}
		}

		/// <summary>
		/// Trace that we are entering a method by providing consistency in the format of the tracing
		/// </summary>
		/// <param name="method">
		/// A MethodBase from MethodBase.GetCurrentMethod() that will supply the current method name to this method via reflection
		/// </param>
		[Conditional("TRACE")]
		public static void EnteringMethod(MethodBase method) {
			EnteringMethod(TraceLevel.Info, method);
		}
		[Conditional("TRACE")]
		public static void EnteringMethod(TraceLevel msgLevel, MethodBase method) {
			// A null method or a null DeclaringType throws here, and that is swallowed with no
			// output.
			try {
				// This test only skips the work when the switch is Off; the level check against
				// msgLevel happens later inside Trace.
				if (GWTrace.traceSwitch.Level >= TraceLevel.Error) {
					// take the spec name ".ctor" for a constructor and make it presentable
					string methodName = method.Name.Equals(".ctor") ? "Constructor" : method.Name;
					// trace the entry into this method
					Trace(msgLevel, "Entering {0}.{1}() [Signature: {2}]", method.DeclaringType.Name, methodName, method.ToString());
				}
			}
			catch {}	// yes, we squash all tracing errors here
		}
	}
}
