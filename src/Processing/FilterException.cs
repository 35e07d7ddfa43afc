/*
 * Defines the filter exception hierarchy rooted at FilterException. Most subclasses build a German
 * user-facing message around a filter name. The two processing-failure types can also carry an
 * optional RetryScheme, which they expose unchanged. FilterException and FilterNotAvailable have
 * the protected constructor that deserialization uses to restore base state.
 */
using System;
using System.Runtime.Serialization;

namespace AlleLio.Processing {
	/// <summary>
	/// The main class of all filter exceptions.
	/// </summary>
	[Serializable()]
	public class FilterException : ApplicationException {
		#region General constructors

		protected FilterException(SerializationInfo info, StreamingContext context) : base(info, context) {
		}

		/// <summary>
		/// The parameterless form uses a fixed German default message.
		/// </summary>
		public FilterException() : base("Es ein Fehler bei der Bearbeitung des Filters aufgetreten.") {
		}

		/// <summary>
		/// Chains to the two-argument constructor with no inner exception.
		/// </summary>
		public FilterException(string message) : this(message, null) {
		}

		public FilterException(string message, Exception innerException) : base(message, innerException) {
		}

		#endregion General constructors
	}

	/// <summary>
	/// Should be thrown when the filter can not be created, because the corresponding component is not available (DLL missing).
	/// </summary>
	[Serializable()]
	public class FilterNotAvailable : FilterException {

		#region General constructors

		protected FilterNotAvailable(SerializationInfo info, StreamingContext context):base(info, context) {
		}

		public FilterNotAvailable(string filterName) : this(filterName, null) {
		}


		/// <summary>
		/// The name is inserted as given. A null name concatenates as empty, producing "Der
		/// Arbeitsschritt '' ...".
		/// </summary>
		private static string GetMessage(string filterName) {
			return "Der Arbeitsschritt '" + filterName + "' kann nicht ausgeführt werden. Es fehlt das zugehörige Programm - Modul.";
		}

		public FilterNotAvailable (string filterName, Exception innerException):base(GetMessage(filterName), innerException) {
		}

		#endregion General constructors
	}

	/// <summary>
	/// The filter arguments are wrong.
	/// </summary>
	public class FilterArgumentsNotValid : FilterException {
		#region General constructors

		/// <summary>
		/// The extra message is added after a single space, and only when it is non-null. For
		/// example, "Fax" with "Nummer fehlt" gives "Der Arbeitsschritt 'Fax' kann nicht ausgeführt
		/// werden. Nummer fehlt". An empty message still appends the space.
		/// </summary>
		private static string GetMessage(string filterName, string message) {
			string r = "Der Arbeitsschritt '" + filterName + "' kann nicht ausgeführt werden.";
			if (message != null) {
				r += " " + message;
			}
			return r;
		}


		/// <summary>
		/// All three shorter constructors funnel into the full one, filling the missing parts with
		/// null.
		/// </summary>
		public FilterArgumentsNotValid(string filterName, string message) : this(filterName, message, null) {
		}

		public FilterArgumentsNotValid(string filterName) : this(filterName, null, null) { }

		public FilterArgumentsNotValid(string filterName, Exception innerException) : this(filterName, null, innerException) { }

		public FilterArgumentsNotValid(string filterName, string message, Exception innerException):base(GetMessage(filterName, message), innerException) {
		}

		#endregion General constructors
	}

	/// <summary>
	/// Unlike FilterProcessingFailed, the caller's text becomes the exception message verbatim,
	/// with no filter name wrapped around it and no inner exception.
	/// </summary>
	public class FilterProcessingFailedNoTaskInfo : FilterException {
		AlleLio.Processing.Schemas.RetryScheme i_RetryScheme;
		#region General Constructors

		public FilterProcessingFailedNoTaskInfo(string errorMessage) : this(errorMessage, null)
		{
		}

		public FilterProcessingFailedNoTaskInfo(string errorMessage, AlleLio.Processing.Schemas.RetryScheme retryScheme) : base(errorMessage)
		{
			// May be null; the reference is stored as passed.
			i_RetryScheme = retryScheme;
		}
		#endregion General Constructors

		#region New members

		public AlleLio.Processing.Schemas.RetryScheme RetryScheme{
			get {
				return i_RetryScheme;
			}
		}
		#endregion New members
	}

	/// <summary>
	/// This exception should be thrown when the filter has no success in his mission...
	/// </summary>
	public class FilterProcessingFailed : FilterException {
		/// <summary>
		/// Stays null unless a constructor supplies a scheme. Every constructor routes through the
		/// three-argument form.
		/// </summary>
		private AlleLio.Processing.Schemas.RetryScheme i_RetryScheme = null;

		private static string GetMessage(string filterName) {
			return "Der Arbeitsschritt '" + filterName + "' wurde nicht erfolgreich abgeschlossen.";
		}

		public FilterProcessingFailed(string filterName, Exception innerException) : this (filterName, innerException, null) { }

		public FilterProcessingFailed(string filterName, AlleLio.Processing.Schemas.RetryScheme retryScheme) : this(filterName, null, retryScheme) {
		}

		public FilterProcessingFailed(string filterName) : this(filterName, null, null) { }

		public FilterProcessingFailed(string filterName, Exception innerException, AlleLio.Processing.Schemas.RetryScheme retryScheme):base(GetMessage(filterName), innerException) {
			i_RetryScheme = retryScheme;
		}

		public AlleLio.Processing.Schemas.RetryScheme RetryScheme {
			get {
				return i_RetryScheme;
			}
		}
	}
}
