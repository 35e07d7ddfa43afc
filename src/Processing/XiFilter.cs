using System;
using AlleLio.Base;

namespace AlleLio.Processing {

	/// <summary>
	/// The class XiFilter defines a an IFilter which works with a Xi processing core.
	/// </summary>
	public class XiFilter : IFilter, IConfigurable {
		IConfig i_Config = null;
		/// <summary>
		/// Default name reported until a caller assigns FilterName; it is never null because the
		/// setter rejects null.
		/// </summary>
		string i_FilterName = "unbekannter Filter";


		/// <summary>
		/// The configuration is stored through Init, so a null argument leaves the filter with
		/// Initialized returning false.
		/// </summary>
		public XiFilter(IFilterConfig config) {
			Init(config);
		}


		#region Members of IConfigurable

		/// <summary>
		/// This method initializes the outgoing filter based on the given configuration.
		/// </summary>
		/// <param name="config">The configuration with parameters for the filter.</param>
		public void Init(IConfig config) {
			i_Config = config;
		}

		public IConfig Config {
			get {
				return i_Config;
			}
			set {
				i_Config = value;
			}
		}

		public bool Initialized {
			get {
				// A filter counts as initialized only once some configuration has been assigned,
				// by constructor, Init or Config.
				return i_Config != null;
			}
		}

		public string FilterName {
			get {
				return i_FilterName;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException();
				}
				i_FilterName = value;
			}
		}

		#endregion Members of IConfigurable
	}
}
