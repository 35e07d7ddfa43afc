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
		/// Deserialization restores the base exception state and the Action written by GetObjectData.
		/// </summary>
		protected ActionNotAvailableException(SerializationInfo info, StreamingContext context) : base(info, context) {
			i_Action = info.GetString("Action");
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context) {
			base.GetObjectData(info, context);
			info.AddValue("Action", i_Action);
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
