/*
 * Wraps an exception in an XML-serializable record. The ExceptionObject setter stores the
 * exception's ToString text and an ExceptionStruct chain that mirrors its InnerException chain.
 * The getter rebuilds an exception by creating the recorded type by name with the recorded
 * message, and falls back to ApplicationException when that fails. One serializer instance is
 * created lazily and shared by every GetOuterXml and Create call.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using AlleLio.Xml;

namespace AlleLio.Processing {
	/// <remarks/>
	[XmlTypeAttribute(Namespace="http://schemas.allelio.com/ExceptionXML.xsd")]
	[XmlRootAttribute(Namespace="http://schemas.allelio.com/ExceptionXML.xsd", IsNullable=false)]
	public class ExceptionXML {
		/// <remarks/>
		public string ExceptionToString;

		/// <remarks/>
		public ExceptionStruct ExceptionStruct;

		/// <remarks/>
		public string SerializationXML;

		/// <remarks/>
		public string SerializationBinary;

		#region Members of ISerializableAsXml

		/// <summary>
		/// Built on first use and reused afterwards, because constructing an XmlSerializer for a
		/// type is expensive.
		/// </summary>
		static XmlSerializer s_XmlSerializer;
		static private XmlSerializer Serializer {
			get {
				if (s_XmlSerializer == null) {
					s_XmlSerializer = new XmlSerializer(typeof(ExceptionXML));
				}
				return s_XmlSerializer;
			}
		}

		public string GetOuterXml() {
			return AlleLio.Xml.Serializer.GetOuterXml(this, Serializer);
		}


		/// <summary>
		/// This method creates an instance of the ExceptionXML class from the outer Xml of the node.
		/// If the type could not be created null is returned.
		/// </summary>
		public static ExceptionXML Create(XmlNode node) {
			return (ExceptionXML)Serializer.Deserialize(new XmlNodeReader(node));
		}


		/// <summary>
		/// This method creates an instance of the ExceptionXML class from the string.
		/// If the type could not be created null is returned.
		/// </summary>
		public static ExceptionXML Create(string data) {
			return (ExceptionXML)Serializer.Deserialize(new System.IO.StringReader(data));
		}

		#endregion Members of ISerializableAsXml

		[XmlIgnore]
		public Exception ExceptionObject {
			get {
				// Both the type name and the message are needed for the fallback text, so a record
				// missing either one gives null.
				if (ExceptionStruct == null || ExceptionStruct.ExceptionType == null || ExceptionStruct.ExceptionMessage == null) {
					return null;
				}
				Exception e;
				try {
					// Only a name that resolves in this process to an Exception subtype is handed
					// to UniversalFactory, along with the message. Any failure during creation is
					// swallowed and ends in the fallback below.
					if (IsExceptionType(ExceptionStruct.AssemblyQualifiedName)) {
						e = (Exception)AlleLio.Base.UniversalFactory.CreateObject(ExceptionStruct.AssemblyQualifiedName, ExceptionStruct.ExceptionMessage);
					} else {
						e = null;
					}
				} catch (Exception) {
					e = null;
				}
				if (e == null) {
					// For example, an unresolvable type "System.IO.IOException" with message "disk
					// full" yields an ApplicationException with the message
					// "System.IO.IOException: disk full". Inner exceptions are not rebuilt; only
					// the top-level fields are read.
					e = new ApplicationException(ExceptionStruct.ExceptionType + ": " + ExceptionStruct.ExceptionMessage);
				}
				return e;
			}
			set {
				// Assigning null leaves the stored fields unchanged.
				if (value != null) {
					this.ExceptionToString = value.ToString();
					this.ExceptionStruct = ExceptionStruct.CreateExceptionStruct(value);
				}
			}
		}

		private static bool IsExceptionType(string assemblyQualifiedName) {
			if (assemblyQualifiedName == null) {
				return false;
			}
			// With throwOnError set to false, an unknown name gives null instead of an exception.
			Type type = Type.GetType(assemblyQualifiedName, false);
			return type != null && typeof(Exception).IsAssignableFrom(type);
		}
	}

	/// <remarks/>
	[XmlTypeAttribute(Namespace="http://schemas.allelio.com/ExceptionXML.xsd")]
	public class ExceptionStruct {
		/// <remarks/>
		public string ExceptionType;

		/// <remarks/>
		public string AssemblyQualifiedName;

		/// <remarks/>
		public string ExceptionMessage;

		/// <remarks/>
		public ExceptionStruct InnerException;


		/// <summary>
		/// Recurses through InnerException, so the depth of the chain equals the number of nested
		/// exceptions. A null argument returns null, which ends the recursion.
		/// </summary>
		public static ExceptionStruct CreateExceptionStruct(Exception ex) {
			if (ex == null) {
				return null;
			}

			return new ExceptionStruct {
					ExceptionMessage=ex.Message,
					ExceptionType = ex.GetType().FullName,
					AssemblyQualifiedName = ex.GetType().AssemblyQualifiedName,
					InnerException=CreateExceptionStruct(ex.InnerException)
			};
		}


		/// <summary>
		/// When IsFullName is true, full type names must match exactly. Otherwise a suffix match is
		/// used: "IOException" matches "System.IO.IOException", and so does any other name ending
		/// in those characters. The inner chain is searched depth-first, and the first match
		/// returns true.
		/// </summary>
		public bool Contains(string Name, bool IsFullName) {
			if (IsFullName) {
				if (ExceptionType == Name) {
					return true;
				}
			} else {
				if (ExceptionType.EndsWith(Name)) {
					return true;
				}
			}
			if (InnerException == null) {
				return false;
			}
			return InnerException.Contains(Name, IsFullName);
		}
	}
}
