using System;
using System.Xml;

namespace AlleLio.Base {
	/// <summary>
	/// Holds the sections of a configuration file and creates the configuration of a section.
	/// </summary>
	public class ConfigStore {
		XmlDocument i_Document = new XmlDocument();

		/// <summary>
		/// Loads the configuration file; its root holds one Section element a section.
		/// </summary>
		public ConfigStore(string fileName) {
			i_Document.Load(fileName);
		}


		/// <summary>
		/// Creates the configuration of the section with the given name by the type the section names.
		/// A section that the file lacks gives null.
		/// </summary>
		public IConfig GetConfig(string configSection) {
			foreach (XmlNode node in i_Document.DocumentElement.ChildNodes) {
				XmlElement section = node as XmlElement;
				if (section != null && section.GetAttribute("name") == configSection) {
					return (IConfig)UniversalFactory.CreateObject(section.GetAttribute("type"), section);
				}
			}
			return null;
		}
	}
}
