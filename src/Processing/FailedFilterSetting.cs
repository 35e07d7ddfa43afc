using System;
using AlleLio.Base;

namespace AlleLio.Processing {
	/// <summary>
	/// Zusammenfassende Beschreibung für FailedFilterSetting.
	/// </summary>
	public class FailedFilterSetting : FilterSetting {
		Exception i_Failure;

		/// <summary>
		/// Copies only Position and ConfigSection; Config stays null, so the base FilterName and
		/// ConfigSectionHandler see no configuration. A null setting throws NullReferenceException.
		/// </summary>
		public FailedFilterSetting(System.Exception failure, FilterSetting setting) : base() {
			i_Failure = failure;
			Position = setting.Position;
			ConfigSection = setting.ConfigSection;
		}


		public FailedFilterSetting(System.Exception failure, string configSection, int position, ConfigStore store) : base (configSection, position, store) {
			i_Failure = failure;
		}


		public System.Exception Exception{
			get {
				return i_Failure;
			}
		}


		/// <summary>
		/// Overrides the base property, so code holding a FilterSetting reference, including
		/// ToString, shows the error marker.
		/// </summary>
		public override string FilterName {
			get {
				return "!ERROR!";
			}
		}
	}
}
