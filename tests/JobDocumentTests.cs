/*
 * Writes a Job, an Action and an ActionNameList to XML and reads each back, both from the XML text
 * and from a parsed element, checking that the values survive.
 */
using System.Xml;
using AlleLio.Processing.Schemas;
using Xunit;

namespace AlleLio.Tests {
	public class JobDocumentTests {
		static XmlElement Load(string xml) {
			XmlDocument document = new XmlDocument();
			document.LoadXml(xml);
			return document.DocumentElement;
		}

		[Fact]
		public void JobAndActionsAreWrittenAndReadBack() {
			Job job = new Job();
			job.JobGuid = "3f2504e0-4f89-11d3-9a0c-0305e82c3301";
			job.Action = "MailSend";
			job.Config = new byte[] {0, 1, 254, 255};
			string xml = job.GetOuterXml();
			// The byte array is written as Base64 text, as XmlSerializer does for byte arrays.
			Assert.Contains("<Config>AAH+/w==</Config>", xml);
			Job read = Job.Create(Load(xml));
			Assert.Equal(job.JobGuid, read.JobGuid);
			Assert.Equal(job.Config, read.Config);

			Action action = new Action();
			action.ActionName = "MailSend";
			// The config is XML markup held as a string and must come back unchanged.
			action.Config = "<Server>localhost</Server>";
			Assert.Equal(action.Config, Action.Create(action.GetOuterXml()).Config);
			Assert.Equal("MailSend", Action.Create(Load(action.GetOuterXml())).ActionName);

			ActionNameList list = new ActionNameList();
			list.ActionNames = new string[] {"MailSend", "Archiv"};
			Assert.Equal(list.ActionNames, ActionNameList.Create(list.GetOuterXml()).ActionNames);
			Assert.Equal(list.ActionNames, ActionNameList.Create(Load(list.GetOuterXml())).ActionNames);
		}
	}
}
