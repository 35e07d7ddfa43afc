using System;
using System.Xml;
using System.Collections;
using System.Xml.Serialization;
using AlleLio.Xml;

namespace AlleLio.Processing.Schemas {
	/// <remarks/>
	[XmlTypeAttribute(Namespace="http://schemas.allelio.com/XiEngine")]
	[XmlRootAttribute(Namespace="http://schemas.allelio.com/XiEngine", IsNullable=false)]
	public class RetryScheme : ISerializableAsXml, IComparer {
		/// <remarks/>
		[XmlElement("Retry")]
		public Retry[] Retry;

		#region Members of ISerializableAsXml

		static XmlSerializer s_XmlSerializer;
		static private XmlSerializer Serializer {
			get {
				if (s_XmlSerializer == null) {
					s_XmlSerializer = new XmlSerializer(typeof(RetryScheme));
				}
				return s_XmlSerializer;
			}
		}

		public string GetOuterXml() {
			return AlleLio.Xml.Serializer.GetOuterXml(this, Serializer);
		}

		/// <summary>
		/// This method creates an instance of the RetryScheme class from the outer Xml of the node.
		/// If the type could not be created null is returned.
		/// </summary>
		public static RetryScheme Create(XmlNode node) {
			return (RetryScheme)Serializer.Deserialize(new XmlNodeReader(node));
		}

		#endregion Members of ISerializableAsXml

		/// <summary>
		/// This method returns the retries ordered by their number.
		/// </summary>
		/// <returns></returns>
		public Retry[] GetOrderedRetries() {
			if (Retry == null) {
				return null;
			}
			// Sorts the stored array in place, so the field itself is reordered, not a copy.
			Array.Sort(Retry, this);

			return Retry;
		}


		public void SortRetries() {
			if (Retry == null) {
				return;
			}
			Array.Sort(Retry, this);
			if (Retry != null) {
				for (int i = 0; i < Retry.Length; i++) {
					// Renumbers after sorting, so numbers become 0, 1, 2 and so on without gaps,
					// e.g. 2, 5, 9 become 0, 1, 2.
					Retry[i].Number = (short)i;
				}
			}
		}

		#region IComparer

		public int Compare(object x, object y) {
			var r1 = x as Retry;
			var r2 = y as Retry;
			if ((r1 != null) && (r2 != null)) {
				// Difference of two shorts cannot overflow an int.
				return r1.Number - r2.Number;
			} else {
				throw new ApplicationException("Object types are not comparable.");
			}
		}

		#endregion IComparer


		/// <summary>
		/// Remove the Retry step from the scheme.
		/// </summary>
		public void RemoveRetry(int retryNumber) {
			// Number 0 and out-of-range numbers are ignored, so the first entry can never be
			// removed. The index is the array position, not the Number field.
			if (retryNumber <= 0 || Retry == null || Retry.Length == 0) {
				return;
			}
			if (Retry.Length > retryNumber) {
				Retry[] newRetries = new Retry[Retry.Length-1];
				Array.Copy(Retry, 0, newRetries, 0, retryNumber);
				// When the last entry is removed there is no tail left to copy.
				if (Retry.Length-1 != retryNumber) {
					Array.Copy(Retry, retryNumber+1, newRetries, retryNumber, Retry.Length-retryNumber-1);
				}
				Retry = newRetries;
				this.SortRetries();
			}
		}

		/// <summary>
		/// Inserts a new zero retry point at the given number.
		/// The rest is shifted by one.
		/// </summary>
		public void InsertNewRetryAt(int retryNumber) {
			// With no retries yet, a single zero-start entry is created first, so the result holds
			// two entries.
			int newLength=2;
			if (Retry != null) {
				newLength = Retry.Length+1;
			}
			Retry[] newOnes = new Retry[newLength];
			if (Retry == null) {
				Retry = new Retry[1];
				Retry[0] = new Retry();
				Retry[0].Number = 0;
				Retry[0].StartInMinutes = 0.0;
			}
			int hasShift=0;
			for (int i=0; i < Retry.Length; i++) {
				if (i==retryNumber) {
					newOnes[i] = new Retry();
					hasShift = 1;
					// The new entry takes the requested slot and every following existing entry
					// moves up by one.
					newOnes[i].Number = (short)retryNumber;
				}
				newOnes[i+hasShift] = Retry[i];
				newOnes[i+hasShift].Number = (short)(i+hasShift);
			}
			// If retryNumber equals the current length, the new entry takes the final slot.
			if (hasShift == 0) {
				newOnes[newLength-1] = new Retry();
				newOnes[newLength-1].Number = (short)retryNumber;
			}
			Retry = newOnes;
		}

		public Retry GetNextRetry() {
			return GetNextRetryAndFillException(null);
		}

		public Retry GetNextRetryAndFillException(Exception ex) {
			if (Retry == null || Retry.Length == 0) {
				return null;
			}

			for (int i=0; i < Retry.Length; i++) {
				// The first entry without a Started time is the next one due; an exception is
				// recorded on the entry before it, taken as the attempt that just ran.
				if (!Retry[i].StartedSpecified) {
					if (ex != null && i > 0) {
						Retry[i-1].Stopped = DateTime.Now;
						Retry[i-1].StoppedSpecified = true;
						Retry[i-1].ErrorType = ex.GetType().FullName;
						Retry[i-1].ErrorMessage = AlleLio.Processing.EventLogger.GetErrorMessage(ex);
						Retry[i-1].ErrorStack = ex.StackTrace;
					}
					return Retry[i];
				}
			}
			// Null means every retry has already been started.
			return null;
		}
	}
}
