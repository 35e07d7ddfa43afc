namespace AlleLio.Base {
	/// <summary>
	/// This interface specifies that an object offers a GUI element.
	/// </summary>
	public interface IViewable {
		/// <summary>
		/// This method returns a GUI element that allows configuration.
		/// </summary>
		IView GetView();
	}
}
