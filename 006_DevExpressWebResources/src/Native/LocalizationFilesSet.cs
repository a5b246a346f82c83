/*
 * Builds the ordered list of resource bases that localization strings are read from: four built-in
 * bases from this assembly come first, then any caller-supplied ones. Each entry holds a resource
 * path, an assembly and an optional key prefix.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace DevExpress.Web.Resources.Native {
	using DevExpress.Web.Resources.Localization.DataAccess.UI;

	public class LocalizationFilesSet : IEnumerable<ResourceFileInfo> {
		private List<ResourceFileInfo> files;
		public LocalizationFilesSet(params ResourceFileInfo[] resFiles) {
			files = new List<ResourceFileInfo>();
			// Order matters: LocalizationGenerator.CreateLocalizationSet overwrites earlier keys
			// with later ones, so caller files appended last win over these defaults.
			files.Add(new ResourceFileInfo("DevExpress.Web.Resources.Localization.DataAccess.UI.LocalizationRes", Assembly.GetExecutingAssembly()));  // DataAccess.UI
			files.Add(new ResourceFileInfo("DevExpress.Web.Resources.Localization.XtraEditors.ExpressionEditorForm", Assembly.GetExecutingAssembly(), "XtraEditorsExpressionEditor."));
			files.Add(new ResourceFileInfo("DevExpress.Web.Resources.Localization.XtraEditors.LocalizationRes", Assembly.GetExecutingAssembly()));
			files.Add(new ResourceFileInfo("DevExpress.Web.Resources.Localization.LocalizationRes", Assembly.GetExecutingAssembly()));
			files.AddRange(resFiles);
		}
		public IEnumerator<ResourceFileInfo> GetEnumerator() {
			return files.GetEnumerator();
		}
		IEnumerator IEnumerable.GetEnumerator() {
			return files.GetEnumerator();
		}
	}
	public class ResourceFileInfo {
		public string Path { get; private set; }
		public Assembly Assembly { get; private set; }
		public string KeyPrefix { get; private set; }
		public ResourceFileInfo(string path, Assembly assembly, string keyPrefix = null) {
			Path = path;
			Assembly = assembly;
			KeyPrefix = keyPrefix;
		}
		/// <summary>
		/// A null or empty prefix leaves key unchanged. Otherwise, for example, prefix
		/// XtraEditorsExpressionEditor. and key Title give XtraEditorsExpressionEditor.Title, which
		/// keeps expression editor keys apart.
		/// </summary>
		public string GetKey(string key) {
			if(!string.IsNullOrEmpty(KeyPrefix))
				return KeyPrefix + key;
			return key;
		}
	}
}
