using System;
using System.Xml;
using System.Xml.Serialization;
using AlleLio.Xml;

namespace AlleLio.Processing.Schemas {
	/// <remarks/>
	[XmlTypeAttribute(Namespace="http://schemas.allelio.com/XiEngine")]
	public class Retry : ISerializableAsXml {
		/// <remarks/>
		public short Number;
		/// <remarks/>
		public double StartInMinutes;
		/// <remarks/>
		public Action OtherJob;

		#region properties

		/// <remarks/>
		public DateTime Started;
		/// <remarks/>
		[XmlIgnoreAttribute]
		public bool StartedSpecified;

		/// <remarks/>
		public string ErrorType;

		/// <remarks/>
		public string ErrorMessage;

		/// <remarks/>
		public string ErrorStack;

		/// <remarks/>
		public DateTime Stopped;
		/// <remarks/>
		[XmlIgnoreAttribute]
		public bool StoppedSpecified;

		#endregion properties

		#region Members of ISerializableAsXml

		static XmlSerializer s_XmlSerializer;
		static private XmlSerializer Serializer {
			get {
				if (s_XmlSerializer == null) {
					s_XmlSerializer = new XmlSerializer(typeof(Retry));
				}
				return s_XmlSerializer;
			}
		}

		public string GetOuterXml() {
			return AlleLio.Xml.Serializer.GetOuterXml(this, Serializer);
		}


		/// <summary>
		/// This method creates an instance of the Retry class from the outer Xml of the node.
		/// If the type could not be created null is returned.
		/// </summary>
		public static Retry Create(XmlNode node) {
			return (Retry)Serializer.Deserialize(new XmlNodeReader(node));
		}

		#endregion Members of ISerializableAsXml

		public void SetException(Exception ex) {
			// A null exception leaves the entry untouched, including its Stopped time.
			if (ex == null) {
				return;
			}
			Stopped = DateTime.Now;
			StoppedSpecified = true;
			ErrorMessage = AlleLio.Processing.EventLogger.GetErrorMessage(ex);
			ErrorType = ex.GetType().FullName;
			ErrorStack = ex.StackTrace;
		}
	}
}
