namespace AlleLio.Processing {
	/// <summary>
	/// This interface defines the ability of an object as a workflow step.
	/// </summary>
	public interface IFilter {
		/// <summary>
		/// Gets the name of the filter.
		/// </summary>
		string FilterName {get;}
	}
}
