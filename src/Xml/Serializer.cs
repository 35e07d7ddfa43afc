using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace AlleLio.Xml {
	/// <summary>
	/// Writes objects as XML by their XmlSerializer.
	/// </summary>
	public class Serializer {
		/// <summary>
		/// Returns the object as the outer XML of its root element, without an XML declaration.
		/// </summary>
		public static string GetOuterXml(object obj, XmlSerializer serializer) {
			return Serialize(obj, serializer).DocumentElement.OuterXml;
		}


		/// <summary>
		/// Returns the inner XML of the object's root element.
		/// </summary>
		public static string GetInnerXml(object obj, XmlSerializer serializer) {
			return Serialize(obj, serializer).DocumentElement.InnerXml;
		}


		private static XmlDocument Serialize(object obj, XmlSerializer serializer) {
			StringWriter writer = new StringWriter();
			serializer.Serialize(writer, obj);
			XmlDocument document = new XmlDocument();
			document.LoadXml(writer.ToString());
			return document;
		}
	}
}
