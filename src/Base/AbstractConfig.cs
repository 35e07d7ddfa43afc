using System;
using System.Xml;

namespace AlleLio.Base {
	/// <summary>
	/// The base class of configurations that are built from a section of the configuration store.
	/// </summary>
	public abstract class AbstractConfig : IConfig {
		string i_UserUnderstandableName;

		/// <summary>
		/// The standard constructor (does nothing).
		/// </summary>
		public AbstractConfig() {
		}


		/// <summary>
		/// Builds the configuration from its section node and reads the name shown to users.
		/// </summary>
		public AbstractConfig(XmlNode node) {
			XmlAttribute name = node.Attributes["userUnderstandableName"];
			if (name != null) {
				i_UserUnderstandableName = name.Value;
			}
		}


		/// <summary>
		/// Gets the name of the configuration that is shown to users.
		/// </summary>
		public string UserUnderstandableName {
			get {
				return i_UserUnderstandableName;
			}
		}

		#region Members of IConfig

		/// <summary>
		/// The configuration's own class is the one that the store creates from the section, so it handles the section.
		/// </summary>
		public Type ConfigSectionHandlerType {
			get {
				return GetType();
			}
		}

		#endregion Members of IConfig
	}
}
