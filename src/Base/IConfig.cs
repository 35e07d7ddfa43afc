using System;

namespace AlleLio.Base {
	/// <summary>
	/// This interface defines a configuration that was read from a section of the configuration store.
	/// </summary>
	public interface IConfig {
		/// <summary>
		/// Gets the type of the class that handles the configuration section.
		/// </summary>
		Type ConfigSectionHandlerType {get;}
	}
}
