using AlleLio.Processing.Schemas;

namespace AlleLio.Processing {
	/// <summary>
	/// This interface specifies that the filter can manage retries.
	/// </summary>
	public interface IRetriableFilter : IFilter {
		/// <summary>
		/// Gets the retry scheme of the filter.
		/// </summary>
		RetryScheme RetryScheme {get;}
	}
}
