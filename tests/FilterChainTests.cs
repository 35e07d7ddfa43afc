/*
 * Builds a configuration store from a temporary file with two sections. Checks how FilterSetting
 * names, sorts and marks settings and how a failed setting keeps the failure of its step. Also
 * checks that a configuration from the store creates a filter bound to it. The two configuration
 * classes here are what the store creates from each section's type attribute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using AlleLio.Base;
using AlleLio.Mail.Filter;
using AlleLio.Processing;
using Xunit;

namespace AlleLio.Tests {
	/// <summary>
	/// A caller's input filter configuration, built by the store from its section node.
	/// </summary>
	public class TestInputConfig : XiInputFilterConfig {
		public TestInputConfig(XmlNode node) : base(node) {
		}

		public override IFilter CreateFilter() {
			XiFilter filter = new XiFilter(this);
			filter.FilterName = UserUnderstandableName;
			return filter;
		}

		public override IView GetView() {
			return null;
		}
	}

	/// <summary>
	/// A caller's configuration that is no AbstractConfig.
	/// </summary>
	public class PlainConfig : IConfig {
		/// <summary>
		/// The store passes the section element as the only constructor argument, so this
		/// constructor must exist even though it ignores the node.
		/// </summary>
		public PlainConfig(XmlNode node) {
		}

		public Type ConfigSectionHandlerType {
			get {
				return typeof(PlainConfig);
			}
		}
	}

	public class FilterChainTests {
		static ConfigStore CreateStore() {
			string fileName = Path.GetTempFileName();
			// Each type attribute is an assembly qualified name that Type.GetType resolves; the
			// Plain section has no userUnderstandableName.
			File.WriteAllText(fileName,
				"<Configuration>" +
				"<Section name='MailIn' type='AlleLio.Tests.TestInputConfig, AlleLio.Tests' userUnderstandableName='Posteingang'><Server>localhost</Server></Section>" +
				"<Section name='Plain' type='AlleLio.Tests.PlainConfig, AlleLio.Tests'/>" +
				"</Configuration>");
			return new ConfigStore(fileName);
		}

		[Fact]
		public void SettingsFromTheStoreAreNamedAndSortedByPosition() {
			ConfigStore store = CreateStore();
			List<FilterSetting> chain = new List<FilterSetting> {
				new FilterSetting("MailIn", 2, store),
				new FilterSetting("Plain", 1, store),
				new FilterSetting("Archiv", 3, store)
			};
			chain.Sort();

			// Plain, which has no user name and is no AbstractConfig, is shown as unnamed; Archiv,
			// which the file lacks, is shown as an unknown filter with a null Config.
			Assert.Equal("Nicht benannter Filter (ID: Plain)", chain[0].ToString());
			Assert.Equal("Posteingang (ID: MailIn)", chain[1].ToString());
			Assert.Equal(typeof(TestInputConfig).AssemblyQualifiedName, chain[1].ConfigSectionHandler);
			Assert.Equal("Fehler: Unbekannter Filter (ID: Archiv)", chain[2].ToString());
			Assert.Null(chain[2].Config);
			chain[1].SetProcessed();
			Assert.True(chain[1].Processed);
			Assert.False(chain[0].Processed);
		}

		[Fact]
		public void FailedSettingKeepsTheFailureOfTheStep() {
			FilterSetting setting = new FilterSetting("MailIn", 4, CreateStore());
			Exception failure = new FilterProcessingFailed("Posteingang");
			// The failed setting takes over the position and section name of the setting it wraps,
			// but shows an error text in place of the name.
			FailedFilterSetting failed = new FailedFilterSetting(failure, setting);

			Assert.Same(failure, failed.Exception);
			Assert.Equal(4, failed.Position);
			Assert.Equal("!ERROR! (ID: MailIn)", failed.ToString());
			Assert.Throws<NullReferenceException>(() => failed.ConfigSectionHandler);
		}

		[Fact]
		public void ConfigurationFromTheStoreCreatesFilterBoundToIt() {
			IFilterConfig config = (IFilterConfig)CreateStore().GetConfig("MailIn");
			XiFilter filter = (XiFilter)config.CreateFilter();

			// CreateFilter hands the configuration itself to the filter, which then counts as
			// initialized and takes the user name as its filter name.
			Assert.Same(config, filter.Config);
			Assert.True(filter.Initialized);
			Assert.Equal("Posteingang", filter.FilterName);
		}
	}
}
