/*
 * Builds a retry scheme whose retries are out of order. Checks ordering, renumbering, finding the
 * next retry and recording a failure on the retry that ran. Also checks inserting retries,
 * including into an empty scheme, and recording a failure on a single retry.
 */
using System;
using System.Xml;
using AlleLio.Processing;
using AlleLio.Processing.Schemas;
using Xunit;

namespace AlleLio.Tests {
	public class RetrySchemeTests {
		static RetryScheme CreateScheme() {
			XmlDocument document = new XmlDocument();
			document.LoadXml(
				"<RetryScheme xmlns='http://schemas.allelio.com/XiEngine'>" +
				"<Retry><Number>9</Number><StartInMinutes>60</StartInMinutes></Retry>" +
				"<Retry><Number>2</Number><StartInMinutes>0</StartInMinutes></Retry>" +
				"<Retry><Number>5</Number><StartInMinutes>10</StartInMinutes></Retry>" +
				"</RetryScheme>");
			return RetryScheme.Create(document.DocumentElement);
		}

		[Fact]
		public void SchemeIsOrderedRenumberedAndFindsNextRetryRecordingTheFailure() {
			RetryScheme scheme = CreateScheme();
			// GetOrderedRetries gives the numbers 2, 5, 9; SortRetries then reorders the array
			// itself and renumbers it 0, 1, 2.
			Assert.Equal(new short[] {2, 5, 9}, Array.ConvertAll(scheme.GetOrderedRetries(), r => r.Number));
			scheme.SortRetries();
			Assert.Equal(new short[] {0, 1, 2}, Array.ConvertAll(scheme.Retry, r => r.Number));

			scheme.Retry[0].StartedSpecified = true;
			// With the first retry started, the next one starts at 10 minutes. The failure goes
			// only on the started retry: messages joined by a line break, the type, and a stop
			// mark.
			Retry next = scheme.GetNextRetryAndFillException(new FilterException("außen", new Exception("innen")));
			Assert.Equal(10.0, next.StartInMinutes);
			Assert.Equal("außen" + Environment.NewLine + "innen", scheme.Retry[0].ErrorMessage);
			Assert.Equal(typeof(FilterException).FullName, scheme.Retry[0].ErrorType);
			Assert.True(scheme.Retry[0].StoppedSpecified);
			Assert.Null(next.ErrorMessage);

			XmlDocument document = new XmlDocument();
			document.LoadXml(new FilterProcessingFailed("Archiv", scheme).RetryScheme.GetOuterXml());
			RetryScheme read = RetryScheme.Create(document.DocumentElement);
			Assert.Equal(scheme.Retry[0].ErrorMessage, read.Retry[0].ErrorMessage);
			// The recorded first retry survives the round trip through FilterProcessingFailed's
			// scheme, so GetNextRetry again returns the second.
			Assert.Same(read.Retry[1], read.GetNextRetry());
		}

		[Fact]
		public void RetriesAreInsertedAppendedAndRemoved() {
			RetryScheme scheme = CreateScheme();
			scheme.SortRetries();
			scheme.InsertNewRetryAt(1);
			// Inserting at 1 adds a retry starting at 0 before the old second one and renumbers
			// every retry; inserting at the array's length appends.
			Assert.Equal(new double[] {0, 0, 10, 60}, Array.ConvertAll(scheme.Retry, r => r.StartInMinutes));
			Assert.Equal(new short[] {0, 1, 2, 3}, Array.ConvertAll(scheme.Retry, r => r.Number));

			scheme.InsertNewRetryAt(4);
			Assert.Equal(4, scheme.Retry[4].Number);
			scheme.SortRetries();

			scheme.RemoveRetry(3);
			scheme.RemoveRetry(0);
			Assert.Equal(new double[] {0, 0, 10, 0}, Array.ConvertAll(scheme.Retry, r => r.StartInMinutes));

			RetryScheme empty = new RetryScheme();
			empty.InsertNewRetryAt(1);
			// An empty scheme accepts an insert at 1 and then holds two retries, numbered 0 and 1.
			Assert.Equal(new short[] {0, 1}, Array.ConvertAll(empty.GetOrderedRetries(), r => r.Number));
		}

		[Fact]
		public void RetryRecordsTheFailureWithItsInnerMessage() {
			Retry retry = new Retry();
			retry.SetException(new FilterProcessingFailed("Archiv", new InvalidOperationException("Laufwerk voll")));

			// SetException joins the outer and inner messages by a line break and stores the full
			// type name.
			Assert.Equal("Der Arbeitsschritt 'Archiv' wurde nicht erfolgreich abgeschlossen." + Environment.NewLine + "Laufwerk voll", retry.ErrorMessage);
			Assert.Equal(typeof(FilterProcessingFailed).FullName, retry.ErrorType);
			Assert.True(retry.StoppedSpecified);
		}
	}
}
