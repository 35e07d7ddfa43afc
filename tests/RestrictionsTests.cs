/*
 * Reads restrictions from XML and checks that they survive writing and rereading. Also checks that
 * VerifyAction accepts an allowed action and refuses actions without rights or forbidden ones.
 */
using System;
using AlleLio.Processing;
using Xunit;

namespace AlleLio.Tests {
	public class RestrictionsTests {
		/// <summary>
		/// The second restriction holds a mandator that is no Guid and a role number, which the
		/// tests expect to read back as Guid.Empty and -1.
		/// </summary>
		const string Xml =
			"<Restrictions xmlns='http://schemas.allelio.com/Processing/Restriction.xsd'>" +
			"<Restriction><Mandator>0f8fad5b-d9cb-469f-a165-70867728950e</Mandator><Role>7</Role>" +
			"<AllowedAction>^Mail</AllowedAction><ForbiddenAction>Delete$</ForbiddenAction></Restriction>" +
			"<Restriction><Mandator>kein Mandant</Mandator><Role>40000</Role></Restriction>" +
			"</Restrictions>";

		[Fact]
		public void RestrictionsAreReadAndWrittenAndVerifyActions() {
			Restrictions restrictions = Restrictions.Create(Restrictions.Create(Xml).GetOuterXml());
			Restriction restriction = Restriction.Create(restrictions.Restriction[0].GetOuterXml());

			restriction.VerifyAction("MailSend");
			Assert.Equal(new Guid("0f8fad5b-d9cb-469f-a165-70867728950e"), restriction.MandatorGuid);
			Assert.Equal(7, restriction.RoleId);
			Assert.StartsWith("<Mandator", restriction.GetInnerXml());
			Assert.Equal(Guid.Empty, restrictions.Restriction[1].MandatorGuid);
			Assert.Equal(-1, restrictions.Restriction[1].RoleId);
		}

		[Fact]
		public void ActionsWithoutRightsOrForbiddenAreRefused() {
			Restrictions restrictions = Restrictions.Create(Xml);

			// Archive matches no AllowedAction pattern and is refused for lack of rights, while
			// MailDelete matches ^Mail but also Delete$ and is forbidden.
			ApplicationException refused = Assert.Throws<ApplicationException>(() => restrictions.Restriction[0].VerifyAction("Archive"));
			Assert.Equal("Die Aktion 'Archive' ist aufgrund mangelnder Rechte nicht erlaubt.", refused.Message);
			ApplicationException forbidden = Assert.Throws<ApplicationException>(() => restrictions.Restriction[0].VerifyAction("MailDelete"));
			Assert.Equal("Die Aktion 'MailDelete' ist verboten.", forbidden.Message);
			// A restriction without any allowed action refuses even MailSend.
			Assert.Throws<ApplicationException>(() => restrictions.Restriction[1].VerifyAction("MailSend"));
		}
	}
}
