/*
 * Loads the configuration file named by the first argument and turns each further SECTION=POSITION
 * argument into a FilterSetting. It sorts the settings and prints each one. For a filter
 * configuration it also prints the handler and the name of the filter that the configuration
 * creates.
 */
using System;
using System.Collections.Generic;
using AlleLio.Base;
using AlleLio.Processing;

namespace AlleLio.Example {
	/// <summary>
	/// Builds a filter chain from a configuration file: Example FILE SECTION=POSITION ...
	/// </summary>
	public class Program {
		public static void Main(string[] args) {
			ConfigStore store = new ConfigStore(args[0]);
			List<FilterSetting> chain = new List<FilterSetting>();
			for (int i = 1; i < args.Length; i++) {
				string[] parts = args[i].Split('=');
				chain.Add(new FilterSetting(parts[0], int.Parse(parts[1]), store));
			}
			// FilterSetting supplies its own ordering, and the tests show that it sorts by
			// position.
			chain.Sort();
			foreach (FilterSetting setting in chain) {
				Console.WriteLine(setting.Position + ": " + setting);
				// A section that the file lacks leaves Config null, so that setting prints only
				// its position line.
				if (setting.Config == null) {
					continue;
				}
				Console.WriteLine("   Handler: " + setting.ConfigSectionHandler);
				IFilterConfig filterConfig = setting.Config as IFilterConfig;
				if (filterConfig != null) {
					Console.WriteLine("   Filter: " + filterConfig.CreateFilter().FilterName);
				}
			}
		}
	}
}
