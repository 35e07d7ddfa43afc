using System.Xml;
using AlleLio.Base;
using AlleLio.Processing;

namespace AlleLio.Mail.Filter {
	/// <summary>
	/// Zusammenfassende Beschreibung für XiInputFilterConfig.
	/// </summary>
	public abstract class XiInputFilterConfig : AbstractConfig, IFilterConfig, IViewable {
		/// <summary>
		/// The standard constructor (does nothing).
		/// </summary>
		public XiInputFilterConfig() {
		}


		/// <summary>
		/// Builds the configuration from an XML node; reading the node is left entirely to the
		/// AbstractConfig base constructor.
		/// </summary>
		public XiInputFilterConfig(XmlNode node) : base(node) {
		}


		#region Members of IFilterConfig

		/// <summary>
		/// Returns a filter working with the current configuration.
		/// </summary>
		public abstract IFilter CreateFilter();

		#endregion Members of IFilterConfig


		#region Members of IViewable

		/// <summary>
		/// This method returns a GUI element that allows configuration.
		/// </summary>
		public abstract AlleLio.Base.IView GetView();

		#endregion Members of IViewable
	}
}
