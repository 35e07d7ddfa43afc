/*
 * Checks three things about exceptions. An exception and its inner chain survive a round trip
 * through ExceptionXML's XML form. An exception type that cannot be rebuilt comes back as an
 * ApplicationException that names it. The filter exception types carry fixed messages.
 */
using System;
using System.Xml;
using AlleLio.Processing;
using Xunit;

namespace AlleLio.Tests {
	public class ExceptionXmlTests {
		[Fact]
		public void ExceptionWithInnerChainIsWrittenReadAndRebuilt() {
			ExceptionXML written = new ExceptionXML();
			// The outer exception wraps an inner one, so the written XML must carry both messages,
			// and the inner one is later read from a parsed element.
			written.ExceptionObject = new FilterException("außen", new InvalidOperationException("innen"));
			string xml = written.GetOuterXml();
			XmlDocument document = new XmlDocument();
			document.LoadXml(xml);

			ExceptionXML read = ExceptionXML.Create(xml);
			Exception rebuilt = read.ExceptionObject;
			Assert.IsType<FilterException>(rebuilt);
			Assert.Equal("außen", rebuilt.Message);
			Assert.Equal("innen", ExceptionXML.Create(document.DocumentElement).ExceptionStruct.InnerException.ExceptionMessage);
			// Contains finds the inner exception's type, so it searches the chain; with true a
			// part of the type name is not enough, with false it is.
			Assert.True(read.ExceptionStruct.Contains("System.InvalidOperationException", true));
			Assert.True(read.ExceptionStruct.Contains("OperationException", false));
			Assert.False(read.ExceptionStruct.Contains("OperationException", true));
		}

		[Fact]
		public void TypeThatCannotBeRebuiltGivesApplicationExceptionNamingIt() {
			Guid jobGuid = Guid.NewGuid();
			ExceptionXML written = new ExceptionXML();
			written.ExceptionObject = new JobNotFoundException(jobGuid);
			Exception rebuilt = ExceptionXML.Create(written.GetOuterXml()).ExceptionObject;

			// The expected message is the full type name, a colon and the original message.
			Assert.IsType<ApplicationException>(rebuilt);
			Assert.Equal("AlleLio.Processing.JobNotFoundException: Der Auftrag " + jobGuid + " befindet sich nicht (mehr) in der Datenbank.", rebuilt.Message);

			// After the struct's type name is changed, ExceptionObject no longer returns the
			// object that was set, so the getter builds its result from the struct.
			written.ExceptionStruct.AssemblyQualifiedName = "Unbekannt.Fehler, Unbekannt";
			Assert.IsType<ApplicationException>(written.ExceptionObject);
		}

		[Fact]
		public void FilterExceptionsGiveTheirMessages() {
			Assert.Equal("Der Arbeitsschritt 'Archiv' kann nicht ausgeführt werden. Es fehlt das zugehörige Programm - Modul.", new FilterNotAvailable("Archiv").Message);
			Assert.Equal("Der Arbeitsschritt 'Archiv' kann nicht ausgeführt werden.", new FilterArgumentsNotValid("Archiv").Message);
			Assert.Equal("Der Arbeitsschritt 'Archiv' kann nicht ausgeführt werden. Pfad fehlt.", new FilterArgumentsNotValid("Archiv", "Pfad fehlt.").Message);
			Assert.Equal("Der Arbeitsschritt 'Archiv' wurde nicht erfolgreich abgeschlossen.", new FilterProcessingFailed("Archiv").Message);
			Assert.Equal("Es ein Fehler bei der Bearbeitung des Filters aufgetreten.", new FilterException().Message);
			Assert.Equal("Requested action 'Senden' is not available.", new ActionNotAvailableException("Senden").Message);
			Assert.Equal("Struktur falsch", new XmlStructException("Struktur falsch").Message);
		}
	}
}
