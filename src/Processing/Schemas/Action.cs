using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using AlleLio.Xml;


namespace AlleLio.Processing.Schemas {
	/// <remarks/>
	[XmlTypeAttribute(Namespace="http://schemas.allelio.com/XiEngine")]
	public class Action : ISerializableAsXml {
		/// <remarks/>
		public string ActionName;
		/// <remarks/>
		public string ProcessingFilter;
		/// <remarks/>
		public string ProcessingFilterConfig;
		/// <remarks/>
		public string Config;

		#region Members of ISerializableAsXml

		static XmlSerializer s_XmlSerializer;
		static private XmlSerializer Serializer {
			get {
				if (s_XmlSerializer == null) {
					s_XmlSerializer = new XmlSerializer(typeof(Action));
				}
				return s_XmlSerializer;
			}
		}

		public string GetOuterXml() {
			return AlleLio.Xml.Serializer.GetOuterXml(this, Serializer);
		}


		/// <summary>
		/// This method creates an instance of the Action class from the outer Xml of the node.
		/// If the type could not be created null is returned.
		/// </summary>
		public static Action Create(XmlNode node) {
			return (Action)Serializer.Deserialize(new XmlNodeReader(node));
		}


		/// <summary>
		/// This method creates an instance of the Action class from the string.
		/// If the type could not be created null is returned.
		/// </summary>
		public static Action Create(string data) {
			// Expects XML text whose root element is Action in the XiEngine namespace.
			return (Action)Serializer.Deserialize(new StringReader(data));
		}

		#endregion Members of ISerializableAsXml
	}

	[XmlTypeAttribute(Namespace="http://schemas.allelio.com/XiEngine")]
	/// <remarks/>
	public class ActionNameList : ISerializableAsXml {
		/// <remarks/>
		public string[] ActionNames;

		#region Members of ISerializableAsXml

		static XmlSerializer s_XmlSerializer;
		static private XmlSerializer Serializer {
			get {
				if (s_XmlSerializer == null) {
					s_XmlSerializer = new XmlSerializer(typeof(ActionNameList));
				}
				return s_XmlSerializer;
			}
		}

		public string GetOuterXml() {
			return AlleLio.Xml.Serializer.GetOuterXml(this, Serializer);
		}


		/// <summary>
		/// This method creates an instance of the ActionNameList class from the outer Xml of the node.
		/// If the type could not be created null is returned.
		/// </summary>
		public static ActionNameList Create(XmlNode node) {
			return (ActionNameList)Serializer.Deserialize(new XmlNodeReader(node));
		}


		/// <summary>
		/// This method creates an instance of the ActionNameList class from the string.
		/// If the type could not be created null is returned.
		/// </summary>
		public static ActionNameList Create(string data) {
			// Expects XML text whose root element is ActionNameList in the XiEngine namespace.
			return (ActionNameList)Serializer.Deserialize(new StringReader(data));
		}

		#endregion Members of ISerializableAsXml
	}
}
