using System;
using System.Xml;
using System.Xml.Serialization;
using AlleLio.Xml;

namespace AlleLio.Processing.Schemas {
	/// <remarks/>
	[XmlTypeAttribute(Namespace="http://schemas.allelio.com/XiEngine")]
	[XmlRootAttribute(Namespace="http://schemas.allelio.com/XiEngine", IsNullable=false)]
	public class Job : ISerializableAsXml {
		/// <remarks/>
		public string JobGuid;

		/// <remarks/>
		public string Description;

		/// <remarks/>
		public string MandatorGuid;

		/// <remarks/>
		public string Action;

		/// <remarks/>
		public string ResultType;

		/// <remarks/>
		public string ResultGuid;

		/// <remarks/>
		public short JobStateId;

		#region properties
		/// <remarks/>
		public float Progress;
		/// <remarks/>
		[XmlIgnoreAttribute]
		public bool ProgressSpecified;

		/// <remarks/>
		public string ErrorId;

		/// <remarks/>
		public string ErrorMessage;

		/// <remarks/>
		public string ErrorStack;

		/// <remarks/>
		public string JobProcessorGuid;

		/// <remarks/>
		public DateTime Created;

		/// <remarks/>
		public DateTime LastChanged;

		/// <remarks/>
		public bool Finalized;

		/// <remarks/>
		public string BatchGuid;

		/// <remarks/>
		public string ProcessingFilter;

		/// <remarks/>
		public string ProcessingFilterConfig;

		/// <remarks/>
		public string MandatorsClientGuid;

		/// <remarks/>
		public DateTime Stopped;
		/// <remarks/>
		[XmlIgnoreAttribute]
		public bool StoppedSpecified;

		/// <remarks/>
		public DateTime RetryAt;
		/// <remarks/>
		[XmlIgnoreAttribute]
		public bool RetryAtSpecified;

		/// <remarks/>
		public byte RetryNumber;
		/// <remarks/>
		[XmlIgnoreAttribute]
		public bool RetryNumberSpecified;

		/// <remarks/>
		[XmlElement(DataType="base64Binary")]
		public byte[] Config;

		/// <remarks/>
		[XmlElement(DataType="base64Binary")]
		public byte[] InputParameter;

		/// <remarks/>
		[XmlElement(DataType="base64Binary")]
		public byte[] Output;

		/// <remarks/>
		[XmlElement(DataType="base64Binary")]
		public byte[] TemporaryBody;

		/// <remarks/>
		[XmlElement(DataType="base64Binary")]
		public byte[] LogMessages;

		/// <remarks/>
		[XmlElement(DataType="base64Binary")]
		public byte[] RetryScheme;

		#endregion properties

		#region Members of ISerializableAsXml

		static XmlSerializer s_XmlSerializer;
		static private XmlSerializer Serializer {
			get {
				if (s_XmlSerializer == null) {
					s_XmlSerializer = new XmlSerializer(typeof(Job));
				}
				return s_XmlSerializer;
			}
		}

		public string GetOuterXml() {
			return AlleLio.Xml.Serializer.GetOuterXml(this, Serializer);
		}


		/// <summary>
		/// This method creates an instance of the Job class from the outer Xml of the node.
		/// If the type could not be created null is returned.
		/// </summary>
		public static Job Create(XmlNode node) {
			// Throws InvalidOperationException when the node is not a Job element in the XiEngine
			// namespace.
			return (Job)Serializer.Deserialize(new XmlNodeReader(node));
		}

		#endregion Members of ISerializableAsXml

	}
}
