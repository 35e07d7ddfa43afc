using System;

namespace AlleLio.Processing {
	/// <summary>
	/// This interface specifies that an object can report its progress.
	/// </summary>
	public interface IProgress {
		/// <summary>
		/// Returns the current progress.
		/// </summary>
		float GetProgress();
	}
}
