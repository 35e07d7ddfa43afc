using System;

namespace AlleLio.Processing {
	/// <summary>
	/// Prepares exceptions for the log.
	/// </summary>
	public class EventLogger {
		/// <summary>
		/// Returns the message of the exception followed by the messages of its inner exceptions, one a line.
		/// </summary>
		public static string GetErrorMessage(Exception ex) {
			string message = ex.Message;
			for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException) {
				message += Environment.NewLine + inner.Message;
			}
			return message;
		}
	}
}
