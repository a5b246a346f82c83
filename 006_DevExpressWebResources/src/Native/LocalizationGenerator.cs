/*
 * Merges the string resources of several resource bases for one culture into a single key-to-text
 * dictionary, stripping mnemonic and underline markup from the values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

namespace DevExpress.Web.Resources.Native {
	public class LocalizationGenerator {
		public static Dictionary<string, string> CreateLocalizationSet(IEnumerable<ResourceFileInfo> localizationFilesInfo, CultureInfo culture, Func<DictionaryEntry, ResourceFileInfo, bool> addCondition = null) {
			Dictionary<string, string> row = new Dictionary<string, string>();
			foreach(ResourceFileInfo file in localizationFilesInfo) {
				ResourceManager resourceManager = new ResourceManager(file.Path, file.Assembly);
				// With both flags true, the set is loaded if it is not already, and lookup falls
				// back to parent cultures.
				ResourceSet set = resourceManager.GetResourceSet(culture, true, true);
				foreach (DictionaryEntry resource in set) {
					if(!(resource.Value is string))
						continue;
					// For example, &Save becomes Save and <u>O</u>pen becomes Open. The condition
					// sees the raw entry, and a repeated key keeps the value from the last file.
					string value = ((string)resource.Value).Replace("&", string.Empty).Replace("<u>", string.Empty).Replace("</u>", string.Empty);
					if(addCondition == null || addCondition(resource, file))
						row[file.GetKey((string)resource.Key)] = value;
				}
			}
			return row;
		}
	}
}
