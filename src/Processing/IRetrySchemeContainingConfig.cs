using AlleLio.Base;
using AlleLio.Processing.Schemas;

namespace AlleLio.Processing {
	/// <summary>
	/// This interface specifies that the filtering configuration can contain a retry scheme.
	/// </summary>
	public interface IRetrySchemeContainingConfig : IConfig {
		/// <summary>
		/// Gets or sets the retry scheme.
		/// </summary>
		RetryScheme RetryScheme {get; set;}
	}
}
