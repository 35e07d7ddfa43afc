namespace AlleLio.Xml {
	/// <summary>
	/// This interface specifies that an object can be written as XML.
	/// </summary>
	public interface ISerializableAsXml {
		/// <summary>
		/// Returns the object as the outer XML of its root element.
		/// </summary>
		string GetOuterXml();
	}
}
