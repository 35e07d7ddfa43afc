using AlleLio.Base;

namespace AlleLio.Processing {
	/// <summary>
	/// Summary description for IFilterConfig.
	/// </summary>
	public interface IFilterConfig : IConfig {
		/// <summary>
		/// Each call is expected to return a filter bound to this configuration's current settings.
		/// </summary>
		IFilter CreateFilter();
	}
}
