using System;
using System.Runtime.Serialization;

namespace AlleLio.Processing {

	/// <summary>
	/// Looked for Action is not available.
	/// </summary>
	[Serializable]
	public class ActionNotAvailableException : Exception {
		string i_Action;

		#region General constructors

		static private string GetErrorMessage(string action) {
			return "Requested action '" + action + "' is not available.";
		}

		/// <summary>
		/// Deserialization restores only the base exception state; Action is not stored in
		/// SerializationInfo and comes back null.
		/// </summary>
		protected ActionNotAvailableException(SerializationInfo info, StreamingContext context) : base(info, context) {
		}

		public ActionNotAvailableException(string action) : base(GetErrorMessage(action)) {
			i_Action = action;
		}

		#endregion General constructors


		#region New Members

		public string Action {
			get {
				return i_Action;
			}
		}

		#endregion New Members
	}
}
