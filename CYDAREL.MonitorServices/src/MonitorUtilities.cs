using System;
using System.Diagnostics;
using System.Text;

namespace CYDAREL.MonitorServices {
	/// <summary>
	/// Summary description for MonitorUtilities.
	/// </summary>
	public class MonitorUtilities {
		
		/// <summary>
		/// Walks from the outer exception inward, inserting each trace at the front, so the
		/// innermost (original) stack prints first and each outer one follows after a "Re-Thrown"
		/// line with its message.
		/// </summary>
		public static string ExpandStackTrace(Exception ex) {
			StringBuilder stacks = new StringBuilder(1024);
			while (ex != null) {
				if (stacks.Length > 0)
					stacks.Insert(0, ex.StackTrace + "\nRe-Thrown (" + ex.Message + ")\n");
				else
					stacks.Insert(0, ex.StackTrace + "\n");
				ex = ex.InnerException;
			}
			// Splits " in " so file and line details go on their own indented lines.
			stacks.Replace(" in ", "\n\tin\n");
			return stacks.ToString();
		}
		
		public static string GetMachineName() {
			return Environment.MachineName;
		}

		public static string GetProcessInfo() {
			try {
				Process proc = Process.GetCurrentProcess();
				return string.Format("[Process:{0}, {1}][Thread: {2}][AppDomain:{3}]", 
						proc.Id, proc.ProcessName, AppDomain.GetCurrentThreadId(), AppDomain.CurrentDomain.FriendlyName);
			} catch {
				return "Process Information Unavailable";
			}
		}

		/// <summary>
		/// Safely format messages to avoid any unformatted values.  This is helpful when forwarding
		/// exception messages through according to a logging interface that has a string and an Exception (like log4net)
		/// </summary>
		/// <param name="format">
		/// The format string that you would normally supply to string.Format(string, params object[]).  EG: "Message: {0}, MsgCode: {1:x8}" 
		/// </param>
		/// <param name="formatArgs">
		/// The array of arguments that you would normally supply to string.Format(string, params object[]).  EG: XXX.Message, XXX.MsgCode
		/// </param>
		/// <returns>
		/// If the format string and args are valid: a formatted string.  If anything happens (bad format or an handling exception) we return the format string with an error note appended
		/// </returns>
		public static string SafeFormat(string format, params object[] formatArgs) {
			// A null format becomes empty, so the result is never null.
			format = (format == null) ? String.Empty : format.Trim();
			try {
				// A null formatArgs array or an index beyond the argument count throws, and that
				// leads to the fallback below.
				return string.Format(format, formatArgs);
			} catch {
				// Returns the trimmed, unformatted text so the message is kept even when binding
				// fails.
				return format + " (Error binding arguments)";
			}
		}
	}
}
