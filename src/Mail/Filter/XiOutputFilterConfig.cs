using System.Xml;
using AlleLio.Base;
using AlleLio.Processing;

namespace AlleLio.Mail.Filter {
	/// <summary>
	/// Zusammenfassende Beschreibung für XiOutputFilterConfig.
	/// </summary>
	public abstract class XiOutputFilterConfig : AbstractConfig, IFilterConfig, IViewable {
		/// <summary>
		/// The standard constructor (does nothing).
		/// </summary>
		public XiOutputFilterConfig() {
		}


		/// <summary>
		/// Builds the configuration from an XML node; reading the node is left entirely to the
		/// AbstractConfig base constructor.
		/// </summary>
		public XiOutputFilterConfig(XmlNode node) : base(node) {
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
