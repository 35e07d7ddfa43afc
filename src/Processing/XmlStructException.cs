/*
 * Signals a failure to interpret an XML structure. It is an ApplicationException with the four
 * usual constructors, including the protected one used by deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace AlleLio.Processing {
	/// <summary>
	/// Some problems with the interpretation of an Xml structure.
	/// </summary>
	[Serializable()]
	public class XmlStructException : ApplicationException {

		#region General constructors

		protected XmlStructException(SerializationInfo info, StreamingContext context) : base(info, context) {
		}

		public XmlStructException(string msg) : base(msg) {
		}

		public XmlStructException(string msg, Exception inner) : base(msg, inner) {
		}

		/// <summary>
		/// The message is left to the base class default.
		/// </summary>
		public XmlStructException() {
		}

		#endregion General constructors
	}
}
