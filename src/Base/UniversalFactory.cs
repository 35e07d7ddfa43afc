using System;

namespace AlleLio.Base {
	/// <summary>
	/// Creates objects from the names of their types.
	/// </summary>
	public class UniversalFactory {
		/// <summary>
		/// Loads the type by its assembly qualified name and calls its constructor that takes the given arguments.
		/// </summary>
		public static object CreateObject(string typeName, params object[] args) {
			return Activator.CreateInstance(Type.GetType(typeName, true), args);
		}
	}
}
