namespace AlleLio.Base {
	/// <summary>
	/// This interface specifies that an object works with a configuration.
	/// </summary>
	public interface IConfigurable {
		/// <summary>
		/// Initializes the object based on the given configuration.
		/// </summary>
		void Init(IConfig config);

		/// <summary>
		/// Gets or sets the configuration.
		/// </summary>
		IConfig Config {get; set;}

		/// <summary>
		/// Gets a value indicating whether a configuration has been assigned.
		/// </summary>
		bool Initialized {get;}
	}
}
