using System;
using System.Xml;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using AlleLio.Xml;

namespace AlleLio.Processing {
	/// <remarks/>
	[XmlTypeAttribute(Namespace="http://schemas.allelio.com/Processing/Restriction.xsd")]
	[XmlRootAttribute(Namespace="http://schemas.allelio.com/Processing/Restriction.xsd", IsNullable=false)]
	public class Restrictions {
		/// <remarks/>
		[XmlElement("Restriction")]
		public Restriction[] Restriction;

		#region Members of ISerializableAsXml

		/// <summary>
		/// Built lazily and reused, since constructing an XmlSerializer is expensive; without
		/// locking, concurrent first calls may each create one.
		/// </summary>
		static XmlSerializer s_XmlSerializer;
		static private XmlSerializer Serializer {
			get {
				if (s_XmlSerializer == null) {
					s_XmlSerializer = new XmlSerializer(typeof(Restrictions));
				}
				return s_XmlSerializer;
			}
		}

		public string GetOuterXml() {
			return AlleLio.Xml.Serializer.GetOuterXml(this, Serializer);
		}

		/// <summary>
		/// This method creates an instance of the Restrictions class from the outer Xml of the node.
		/// If the type could not be created null is returned.
		/// </summary>
		public static Restrictions Create(XmlNode node) {
			// The node must be a Restrictions root in this schema namespace, otherwise Deserialize
			// throws InvalidOperationException.
			return (Restrictions)Serializer.Deserialize(new XmlNodeReader(node));
		}


		/// <summary>
		/// This method creates an instance of the Restrictions class from the string.
		/// If the type could not be created null is returned.
		/// </summary>
		public static Restrictions Create(string data) {
			return (Restrictions)Serializer.Deserialize(new System.IO.StringReader(data));
		}

		#endregion Members of ISerializableAsXml
	}

	/// <remarks/>
	[XmlTypeAttribute(Namespace="http://schemas.allelio.com/Processing/Restriction.xsd")]
	[XmlRootAttribute(Namespace="http://schemas.allelio.com/Processing/Restriction.xsd", IsNullable=false)]
	public class Restriction {
		/// <remarks/>
		public string Mandator;
		/// <remarks/>
		public string Role;
		/// <remarks/>
		[XmlElement("AllowedAction")]
		public string[] AllowedAction;
		/// <remarks/>
		[XmlElement("ForbiddenAction")]
		public string[] ForbiddenAction;

		#region Members of ISerializableAsXml

		static XmlSerializer s_XmlSerializer;
		static private XmlSerializer Serializer {
			get {
				if (s_XmlSerializer == null) {
					s_XmlSerializer = new XmlSerializer(typeof(Restriction));
				}
				return s_XmlSerializer;
			}
		}

		public string GetOuterXml() {
			return AlleLio.Xml.Serializer.GetOuterXml(this, Serializer);
		}

		public string GetInnerXml() {
			return AlleLio.Xml.Serializer.GetInnerXml(this, Serializer);
		}


		/// <summary>
		/// This method creates an instance of the Restriction class from the outer Xml of the node.
		/// If the type could not be created null is returned.
		/// </summary>
		public static Restriction Create(XmlNode node) {
			return (Restriction)Serializer.Deserialize(new XmlNodeReader(node));
		}


		/// <summary>
		/// This method creates an instance of the Restriction class from the string.
		/// If the type could not be created null is returned.
		/// </summary>
		public static Restriction Create(string data) {
			return (Restriction)Serializer.Deserialize(new System.IO.StringReader(data));
		}

		#endregion Members of ISerializableAsXml

		public bool IsAllowed(string action) {
			if (AllowedAction != null) {
				for (int i = 0; i < AllowedAction.Length; i++) {
					// Each entry is a regular expression matched anywhere in the action name
					// unless anchored, e.g. "Send" also matches "ResendMail".
					Regex regex = new Regex(AllowedAction[i]);
					if (regex.IsMatch(action)) {
						return true;
					}
				}
			}
			// With no AllowedAction entries nothing is allowed, so VerifyAction rejects every
			// action.
			return false;
		}


		public bool IsForbidden(string action) {
			if (ForbiddenAction != null) {
				for (int i = 0; i < ForbiddenAction.Length; i++) {
					Regex regex = new Regex(ForbiddenAction[i]);
					if (regex.IsMatch(action)) {
						return true;
					}
				}
			}
			return false;
		}


		public void VerifyAction(string action) {
			// The allow list is checked first and the forbid list then overrides it: an action
			// matching both is still rejected.
			if (! IsAllowed(action)) {
				throw new ApplicationException("Die Aktion '" + action + "' ist aufgrund mangelnder Rechte nicht erlaubt.");
			}
			if (IsForbidden(action)) {
				throw new ApplicationException("Die Aktion '" + action + "' ist verboten.");
			}
		}


		public Guid MandatorGuid {
			get {
				try {
					// Any unparsable or null Mandator maps to Guid.Empty instead of throwing.
					return new Guid(Mandator);
				} catch (Exception) {
					return Guid.Empty;
				}
			}
		}


		public Int16 RoleId {
			get {
				try {
					// Null, non-numeric or out-of-range text such as "40000" yields -1.
					return Int16.Parse(Role);
				} catch (Exception) {
					return -1;
				}
			}
		}
	}
}
