using System.Xml;
using AlleLio.Base;
using AlleLio.Mail.Filter;
using AlleLio.Processing;

namespace AlleLio.Example {
	/// <summary>
	/// The configuration of the outgoing mail step, built by the store from its section.
	/// </summary>
	public class MailOutConfig : XiOutputFilterConfig {
		public MailOutConfig(XmlNode node) : base(node) {
		}

		#region Members of IFilterConfig

		public override IFilter CreateFilter() {
			XiFilter filter = new XiFilter(this);
			filter.FilterName = UserUnderstandableName;
			return filter;
		}

		#endregion Members of IFilterConfig

		#region Members of IViewable

		/// <summary>
		/// The example has no GUI.
		/// </summary>
		public override IView GetView() {
			return null;
		}

		#endregion Members of IViewable
	}
}
