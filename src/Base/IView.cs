namespace AlleLio.Base {
	/// <summary>
	/// A GUI element of the caller's GUI.
	/// </summary>
	public interface IView {
	}
}
