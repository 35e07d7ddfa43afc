using System;
using System.Runtime.Serialization;

namespace AlleLio.Processing {
	/// <summary>
	/// The looked for constituent of the queue is not available. Namely: An ID has been looked for, that does not exist anymore.
	/// </summary>
	[Serializable()]
	public class JobNotFoundException : Exception {
		Guid   i_JobGuid;

		#region General Constructors

		/// <summary>
		/// Deserialization does not restore JobGuid, so it reads as Guid.Empty afterwards.
		/// </summary>
		protected JobNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) {
		}

		public JobNotFoundException(Guid jobGuid) : base(string.Format("Der Auftrag {0} befindet sich nicht (mehr) in der Datenbank.", jobGuid)) {
			i_JobGuid = jobGuid;
		}
		#endregion General Constructors

		#region New Members

		public Guid JobGuid {
			get{
				return i_JobGuid;
			}
		}

		#endregion New Members
	}
}
