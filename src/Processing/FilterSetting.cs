using System;
using AlleLio.Base;

namespace AlleLio.Processing {
	/// <summary>
	/// Most filters need more than just the content type like the authentication. So this class can help to store the additional information needed for the filter.
	/// </summary>
	public class FilterSetting : IComparable {
		IConfig i_Config = null;
		string i_ConfigSection;
		int i_Position;
		bool i_Processed = false;

		public FilterSetting() {
		}


		public FilterSetting(string configSection, int position, AlleLio.Base.ConfigStore store) {
			if (store == null) {
				throw new ArgumentNullException("store");
			}
			// The configuration is resolved once, here; later changes to ConfigSection do not
			// reload it.
			i_Config = store.GetConfig(configSection);
			i_ConfigSection = configSection;
			i_Position = position;
		}


		#region Members of ISerializableAsXml


		public virtual string FilterName {
			get {
				// A missing configuration yields a placeholder name instead of throwing, so
				// ToString stays usable for broken settings.
				if (i_Config == null) {
					return "Fehler: Unbekannter Filter";
				} else if (i_Config is AlleLio.Base.AbstractConfig) {
					return ((AlleLio.Base.AbstractConfig)i_Config).UserUnderstandableName;
				} else {
					return "Nicht benannter Filter";
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the filter is active.
		/// </summary>
		public bool Active {
			get {
				return true;
			}
		}

		/// <summary>
		/// Defines the position of the filter in the chain of filters.
		/// </summary>
		public int Position{
			get {
				return i_Position;
			}
			set {
				i_Position = value;
			}
		}

		/// <summary>
		/// Gets or sets the unique name of the configuration section.
		/// </summary>
		public string ConfigSection {
			get {
				return i_ConfigSection;
			}
			set {
				i_ConfigSection = value;
			}
		}
		
		/// <summary>
		/// Gets the type name of the section handler for the configuration.
		/// </summary>
		public string ConfigSectionHandler {
			get {
				// Throws NullReferenceException when no configuration was resolved, unlike
				// FilterName which tolerates that case.
				return i_Config.ConfigSectionHandlerType.AssemblyQualifiedName;
			}
		}

		#endregion Members of ISerializableAsXml

		#region Members of object

		public override string ToString() {
			return FilterName + " (ID: " + ConfigSection + ")";
		}

		#endregion Members of object


		public IConfig Config{
			get {
				return i_Config;
			} 
			set {
				i_Config = value;
			}
		}

		/// <summary>
		/// Only ever goes from false to true through SetProcessed; there is no way to reset it.
		/// </summary>
		public bool Processed {
			get {
				return i_Processed;
			}
		}

		public void SetProcessed() {
			i_Processed = true;
		}

		#region Members of IComparable

		public int CompareTo(object obj) {
			if (obj is FilterSetting) {
				// Sorts ascending by Position, e.g. positions 3 and 1 give 2, so position 1 comes
				// first. Subtraction can overflow for positions near int.MinValue or int.MaxValue.
				return this.Position - ((FilterSetting)obj).Position;
			} else {
				// Comparing with null or any other type throws, so lists passed to Sort must hold
				// only FilterSetting objects.
				throw new Exception("FilterSetting.CompareTo(object obj): obj has to be FilterSetting");
			}
		}

		#endregion Members of IComparable
	}
}
