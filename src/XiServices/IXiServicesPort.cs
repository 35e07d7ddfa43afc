/*
 * Declares the string-based request operations of a XiServices server. Simple requests have begin,
 * end and single-call forms; ending one is keyed by a job Guid.
 */
using System;

namespace AlleLio.XiServices {
	/// <summary>
	/// Beschreibt die Schnittstelle eines XiServices-Servers.
	/// </summary>
	public interface IXiServicesPort {

		#region Members of ISoapPort


		string BeginSimpleRequest(string request);

		string EndSimpleRequest(Guid jobGuid);

		string SimpleRequest(string request);

		string BeginAuthenticatedRequest(string request);

		/// <summary>
		/// Unlike EndSimpleRequest, this takes a request string rather than a job Guid.
		/// </summary>
		string EndAuthenticatedRequest(string request);

		string ProcessAuthenticatedRequest(string request);

		#endregion
	}
}
