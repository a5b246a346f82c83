/*
 * Builds dotted embedded-resource names for scripts, styles and markup from shared prefixes, and
 * attaches those resources to an ASP.NET page through ResourceManager or ScriptBlocksManager. Each
 * Register method first decides whether anything should be attached. Ace and Globalize use
 * ASPxWebControl.RequireClientLibrariesRegistering for this, and DevExtreme uses the configured
 * resource types. The method then registers a fixed list, or a theme-specific name built with
 * string.Format. GetHtmlResource reads a resource as text from a type's assembly; it serves both
 * the designer markup and the inlined Ace theme script. Shorter overloads forward to the full ones
 * with standard registration off.
 */
using System;
using System.IO;
using System.Web.UI;
using DevExpress.Web.Internal;
using System.Linq;

namespace DevExpress.Web.Resources {
	public class RegistrationUtils {
		/// <summary>
		/// Resource names for the Ace editor files. Both path constants hold the same prefix, so
		/// theme and mode files share the folder of ace.js, and snippet files sit one level deeper
		/// under snippets.
		/// </summary>
		protected internal class Ace {
			internal const string AceThemesResourcePath = "DevExpress.Web.Resources.Scripts.Ace.";
			internal const string AceScriptsResourcePath = "DevExpress.Web.Resources.Scripts.Ace.";
			internal const string AceSnippetsScriptResourcePath = "DevExpress.Web.Resources.Scripts.Ace.snippets.";
			protected internal const string AceScriptResourceName = AceScriptsResourcePath + "ace.js";
			protected internal const string AceExtLanguageToolsScriptResourceName = AceScriptsResourcePath + "ext-language_tools.js";
			protected internal const string AceModeCSharpScriptResourceName = AceScriptsResourcePath + "mode-csharp.js";
			protected internal const string AceModeVBScriptResourceName = AceScriptsResourcePath + "mode-vbscript.js";
			/// <summary>
			/// RegisterAceEditorTheme picks the dreamweaver file for light pages and the ambiance
			/// file for dark ones.
			/// </summary>
			protected internal const string AceThemeAmbianceScriptResourceName = AceScriptsResourcePath + "theme-ambiance.js";
			protected internal const string AceThemeDreamweaverScriptResourceName = AceScriptsResourcePath + "theme-dreamweaver.js";
			protected internal const string AceSnippetTextScriptResourceName = AceSnippetsScriptResourcePath + "text.js";
			protected internal const string AceSnippetCSharpScriptResourceName = AceSnippetsScriptResourcePath + "csharp.js";
			protected internal const string AceSnippetVBScriptScriptResourceName = AceSnippetsScriptResourcePath + "vbscript.js";
		}
		private const string ResourcePrefix = "DevExpress.Web.Resources.";
		/// <summary>
		/// Root of every Globalize, DevExtreme and designer name below. Each folder constant
		/// appends a folder and a trailing dot, so the file names join with no separator.
		/// </summary>
		private const string ResourceStreamPrefix = "DevExpress.Web.Resources.";

		#region Globalize
		protected internal const string GlobalizeScriptsResourcePath = ResourceStreamPrefix + "Scripts.Globalize.";
		protected internal const string GlobalizeScriptResourceName = GlobalizeScriptsResourcePath + "globalize.js";
		protected internal const string GlobalizeCurrencyScriptResourceName = GlobalizeScriptsResourcePath + "globalize.currency.js";
		protected internal const string GlobalizeDateScriptResourceName = GlobalizeScriptsResourcePath + "globalize.date.js";
		protected internal const string GlobalizeMessageScriptResourceName = GlobalizeScriptsResourcePath + "globalize.message.js";
		protected internal const string GlobalizeNumberScriptResourceName = GlobalizeScriptsResourcePath + "globalize.number.js";
		/// <summary>
		/// The cldr files share the Globalize folder with the globalize files.
		/// </summary>
		protected internal const string CldrScriptResourceName = GlobalizeScriptsResourcePath + "cldr.js";
		protected internal const string CldrEventScriptResourceName = GlobalizeScriptsResourcePath + "cldr.event.js";
		protected internal const string CldrSupplementalScriptResourceName = GlobalizeScriptsResourcePath + "cldr.supplemental.js";
		protected internal const string CldrUnresolvedScriptResourceName = GlobalizeScriptsResourcePath + "cldr.unresolved.js";
		#endregion

		#region DevExtreme
		protected internal const string DevExtremeScriptsResourcePath = ResourceStreamPrefix + "Scripts.DevExtreme.";
		protected internal const string DevExtremeAllResourceName = DevExtremeScriptsResourcePath + "dx.all.js";
		protected internal const string DevExtremeCoreScriptResourceName = DevExtremeScriptsResourcePath + "dx.module-core.js";
		protected internal const string DevExtremeWidgetsBaseScriptResourceName = DevExtremeScriptsResourcePath + "dx.module-widgets-base.js";
		protected internal const string DevExtremeWidgetsWebScriptResourceName = DevExtremeScriptsResourcePath + "dx.module-widgets-web.js";
		protected internal const string DevExtremeVizCoreScriptResourceName = DevExtremeScriptsResourcePath + "dx.module-viz-core.js";
		protected internal const string DevExtremeVizChartsScriptResourceName = DevExtremeScriptsResourcePath + "dx.module-viz-charts.js";
		protected internal const string DevExtremeVizGaugesScriptResourceName = DevExtremeScriptsResourcePath + "dx.module-viz-gauges.js";
		protected internal const string DevExtremeVizRangeSelectorScriptResourceName = DevExtremeScriptsResourcePath + "dx.module-viz-rangeselector.js";
		protected internal const string DevExtremeVizSparklinesScriptResourceName = DevExtremeScriptsResourcePath + "dx.module-viz-sparklines.js";
		protected internal const string DevExtremeVizVectorMapScriptResourceName = DevExtremeScriptsResourcePath + "dx.module-viz-vectormap.js";

		protected internal const string DevExtremeCssResourcePath = ResourceStreamPrefix + "Css.DevExtreme.";
		protected internal const string DevExtremeCommonCssResourceName = DevExtremeCssResourcePath + "dx.common.css";
		protected internal const string DevExtremeLightCssResourceName = DevExtremeCssResourcePath + "dx.light.css";
		protected internal const string DevExtremeDarkCssResourceName = DevExtremeCssResourcePath + "dx.dark.css";
		protected internal const string DevExtremeLightCompactCssResourceName = DevExtremeCssResourcePath + "dx.light.compact.css";
		protected internal const string DevExtremeDarkCompactCssResourceName = DevExtremeCssResourcePath + "dx.dark.compact.css";
		/// <summary>
		/// The format slot takes the theme name. For example, light.compact gives
		/// DevExpress.Web.Resources.Css.DevExtreme.dx.light.compact.css, the same name as
		/// DevExtremeLightCompactCssResourceName.
		/// </summary>
		protected internal const string DevExtremeThemeCssResourceFormat = DevExtremeCssResourcePath + "dx.{0}.css";
		/// <summary>
		/// RegisterDevExtremeCss registers this after the theme sheet, and
		/// RegisterCommonOverridesCss registers it on its own.
		/// </summary>
		protected internal const string DevExtremeCommonOverridesCssResourceName = DevExtremeCssResourcePath + "dx.common-overrides.css";
		#endregion

		#region DxDesigner
		protected internal const string DxDesignerScriptsResourcePath = ResourceStreamPrefix + "Scripts.DxDesigner.";
		protected internal const string DxDesignerCssResourcePath = ResourceStreamPrefix + "Css.DxDesigner.";
		protected internal const string DxDesignerHtmlResourcePath = ResourceStreamPrefix + "Html.DxDesigner.";
		protected internal const string DxDesignerScriptResourceName = DxDesignerScriptsResourcePath + "dx-designer.min.js";
		protected internal const string DxDesignerDarkCssResourceName = DxDesignerCssResourcePath + "dx-designer.dark.min.css";
		protected internal const string DxDesignerDarkCompactCssResourceName = DxDesignerCssResourcePath + "dx-designer.dark.compact.min.css";
		protected internal const string DxDesignerLightCssResourceName = DxDesignerCssResourcePath + "dx-designer.light.min.css";
		protected internal const string DxDesignerLightCompactCssResourceName = DxDesignerCssResourcePath + "dx-designer.light.compact.min.css";
		protected internal const string DxDesignerHtmlResourceName = DxDesignerHtmlResourcePath + "dx-designer.html";
		/// <summary>
		/// Concatenation happens at compile time. For example, dark yields
		/// DevExpress.Web.Resources.Css.DxDesigner.dx-designer.dark.min.css, which matches
		/// DxDesignerDarkCssResourceName; the theme string itself is not checked.
		/// </summary>
		protected internal const string DxDesignerCssResourcePattern = DxDesignerCssResourcePath + "dx-designer.{0}" + ".min.css";
		#endregion

		#region DxQueryBuilder
		/// <summary>
		/// Query builder resources live in the designer's Scripts, Css and Html folders, so they
		/// reuse the DxDesigner path constants.
		/// </summary>
		protected internal const string DxQueryBuilderScriptResourceName = DxDesignerScriptsResourcePath + "dx-querybuilder.min.js";
		protected internal const string DxQueryBuilderCommonCssResourceName = DxDesignerCssResourcePath + "dx-querybuilder.common.min.css";
		protected internal const string DxQueryBuilderDarkCssResourceName = DxDesignerCssResourcePath + "dx-querybuilder.dark.min.css";
		protected internal const string DxQueryBuilderDarkCompactCssResourceName = DxDesignerCssResourcePath + "dx-querybuilder.dark.compact.min.css";
		protected internal const string DxQueryBuilderLightCssResourceName = DxDesignerCssResourcePath + "dx-querybuilder.light.min.css";
		protected internal const string DxQueryBuilderLightCompactCssResourceName = DxDesignerCssResourcePath + "dx-querybuilder.light.compact.min.css";
		protected internal const string DxQueryBuilderHtmlResourceName = DxDesignerHtmlResourcePath + "dx-querybuilder.html";
		/// <summary>
		/// The theme slot works as in DxDesignerCssResourcePattern, so light gives
		/// dx-querybuilder.light.min.css. The common sheet is registered separately.
		/// </summary>
		protected internal const string DxQueryBuilderCssResourcePattern = DxDesignerCssResourcePath + "dx-querybuilder.{0}" + ".min.css";
		#endregion

		/// <summary>
		/// Reads the whole manifest resource from the assembly of type as text, so resourceName
		/// must be the full dotted name. If no resource matches, GetManifestResourceStream returns
		/// null and the StreamReader constructor throws ArgumentNullException. Disposing the reader
		/// closes the stream.
		/// </summary>
		public static string GetHtmlResource(Type type, string resourceName) {
			using(var reader = new StreamReader(type.Assembly.GetManifestResourceStream(resourceName))) {
				return reader.ReadToEnd();
			}
		}
		/// <summary>
		/// Does nothing when ASPxWebControl.RequireClientLibrariesRegistering returns false.
		/// Otherwise it registers ace.js and then the language tools extension, both with standard
		/// registration off.
		/// </summary>
		public static void RegisterAceEditorScript(Page page) {
			if(!ASPxWebControl.RequireClientLibrariesRegistering())
				return;

			var useStandardRegistration = false;
			ResourceManager.RegisterScriptResource(page, typeof(RegistrationUtils), RegistrationUtils.Ace.AceScriptResourceName, useStandardRegistration);
			ResourceManager.RegisterScriptResource(page, typeof(RegistrationUtils), RegistrationUtils.Ace.AceExtLanguageToolsScriptResourceName, useStandardRegistration);
		}
		/// <summary>
		/// Unlike the core Ace scripts, the theme script is read as text and placed inline in a
		/// script block under the key AceTheme rather than registered as a resource. isLight true
		/// picks dreamweaver and false picks ambiance.
		/// </summary>
		public static void RegisterAceEditorTheme(Page page, bool isLight) {
			if(!ASPxWebControl.RequireClientLibrariesRegistering())
				return;

			if(isLight)
				ScriptBlocksManager.RegisterScriptBlock(page, "AceTheme", GetHtmlResource(typeof(RegistrationUtils), RegistrationUtils.Ace.AceThemeDreamweaverScriptResourceName));
			else
				ScriptBlocksManager.RegisterScriptBlock(page, "AceTheme", GetHtmlResource(typeof(RegistrationUtils), RegistrationUtils.Ace.AceThemeAmbianceScriptResourceName));
		}

		public static void RegisterGlobalizeScript(Page page) {
			// A null force value leaves the decision to RequireClientLibrariesRegistering.
			RegisterGlobalizeScript(page, null);
		}
		public static void RegisterGlobalizeScript(Page page, bool? forceEmbedRequiredClientLibraries) {
			RegisterGlobalizeScript(page, false, forceEmbedRequiredClientLibraries, false);
		}
		/// <summary>
		/// Registers when alwaysRegisterGlobalizeScript is true, or when
		/// forceEmbedRequiredClientLibraries is true, or otherwise when
		/// RequireClientLibrariesRegistering returns true, so a null or false force value behaves
		/// the same. For example, (false, false, ...) with that check returning false registers
		/// nothing, while (false, true, ...) registers regardless of the check.
		/// </summary>
		public static void RegisterGlobalizeScript(Page page, bool alwaysRegisterGlobalizeScript, bool? forceEmbedRequiredClientLibraries, bool useStandardRegistration) {
			if(alwaysRegisterGlobalizeScript || ((!(forceEmbedRequiredClientLibraries != null) && ASPxWebControl.RequireClientLibrariesRegistering()) || (forceEmbedRequiredClientLibraries != null && ((bool)forceEmbedRequiredClientLibraries || ASPxWebControl.RequireClientLibrariesRegistering())))) {
				// The call sequence is fixed: the four cldr files are passed before the globalize
				// files, and globalize.js comes before its message, number, currency and date
				// modules.
				ResourceManager.RegisterScriptResource(page, typeof(RegistrationUtils), RegistrationUtils.CldrScriptResourceName, useStandardRegistration);
				ResourceManager.RegisterScriptResource(page, typeof(RegistrationUtils), RegistrationUtils.CldrEventScriptResourceName, useStandardRegistration);
				ResourceManager.RegisterScriptResource(page, typeof(RegistrationUtils), RegistrationUtils.CldrSupplementalScriptResourceName, useStandardRegistration);
				ResourceManager.RegisterScriptResource(page, typeof(RegistrationUtils), RegistrationUtils.CldrUnresolvedScriptResourceName, useStandardRegistration);
				ResourceManager.RegisterScriptResource(page, typeof(RegistrationUtils), RegistrationUtils.GlobalizeScriptResourceName, useStandardRegistration);
				ResourceManager.RegisterScriptResource(page, typeof(RegistrationUtils), RegistrationUtils.GlobalizeMessageScriptResourceName, useStandardRegistration);
				ResourceManager.RegisterScriptResource(page, typeof(RegistrationUtils), RegistrationUtils.GlobalizeNumberScriptResourceName, useStandardRegistration);
				ResourceManager.RegisterScriptResource(page, typeof(RegistrationUtils), RegistrationUtils.GlobalizeCurrencyScriptResourceName, useStandardRegistration);
				ResourceManager.RegisterScriptResource(page, typeof(RegistrationUtils), RegistrationUtils.GlobalizeDateScriptResourceName, useStandardRegistration);
			}
		}

		/// <summary>
		/// Decides whether DevExtreme files are attached, based on ConfigurationSettings.Resources.
		/// When no list is configured the result is true, and a list containing DevExtreme also
		/// gives true. A list with neither DevExtreme nor ThirdParty gives false, leaving the page
		/// to supply the files. A list with ThirdParty but not DevExtreme throws ArgumentException
		/// naming controlType, so every caller fails early on that setting.
		/// </summary>
		private static bool RequireDevExtremeLibrariesRegistering(Type controlType) {
			if(ConfigurationSettings.Resources != null) {
				var require = ConfigurationSettings.Resources.Any(l => l == ResourcesType.DevExtreme);
				if(!require) {
					if(ConfigurationSettings.Resources.Any(l => l == ResourcesType.ThirdParty)) {
						throw new System.ArgumentException(string.Format("The {0} control relies on the DevExtreme client resources (scripts and CSS) which in turn require third-party client libraries (such as jQuery) to be attached to the HTML page. Do one of the following to solve the issue:\r\n- Enable both DevExtreme and ThirdParty options in the devExpress resources section in web.config to automatically attach all the required client resources;\r\n- Disable both DevExtreme and ThirdParty options and manually attach DevExtreme resources and the required external libraries (such as jQuery, Globalize, etc.) to the HTML page.", controlType.Name));
					}
				}
				return require;
			}
			return true;
		}
		public static void RegisterDevExtremeBaseScript(Page page, Type controlType) {
			// Forwards with standard registration off.
			RegisterDevExtremeBaseScript(page, controlType, false);
		}
		/// <summary>
		/// Registers only the combined dx.all.js bundle, not the per-module files named above.
		/// </summary>
		public static void RegisterDevExtremeBaseScript(Page page, Type controlType, bool useStandardRegistration) {
			if(RequireDevExtremeLibrariesRegistering(controlType)) {
				ResourceManager.RegisterScriptResource(page, typeof(RegistrationUtils), DevExtremeAllResourceName, useStandardRegistration);
			}
		}
		public static void RegisterDevExtremeWebWidgetsScript(Page page, Type controlType) {
			RegisterDevExtremeWebWidgetsScript(page, controlType, false);
		}
		/// <summary>
		/// Registers nothing itself. Its only effect is the configuration check, which throws for a
		/// ThirdParty-without-DevExtreme setting.
		/// </summary>
		public static void RegisterDevExtremeWebWidgetsScript(Page page, Type controlType, bool useStandardRegistration) {
			RequireDevExtremeLibrariesRegistering(controlType);
		}
		public static void RegisterDevExtremeVizWidgetsScript(Page page, Type controlType) {
			RegisterDevExtremeVizWidgetsScript(page, controlType, false);
		}
		/// <summary>
		/// Like the web widgets variant, only the configuration check runs.
		/// </summary>
		public static void RegisterDevExtremeVizWidgetsScript(Page page, Type controlType, bool useStandardRegistration) {
			RequireDevExtremeLibrariesRegistering(controlType);
		}
		/// <summary>
		/// The parameter order here is controlType before themeName, the reverse of the full
		/// overload, so the call swaps them when forwarding.
		/// </summary>
		public static void RegisterDevExtremeCss(Page page, Type controlType, string themeName) {
			RegisterDevExtremeCss(page, themeName, controlType, false);
		}
		/// <summary>
		/// Registers dx.common.css, then the theme sheet from DevExtremeThemeCssResourceFormat,
		/// then the common overrides. For example, themeName dark adds dx.dark.css. Nothing is
		/// registered when the configuration check returns false.
		/// </summary>
		public static void RegisterDevExtremeCss(Page page, string themeName, Type controlType, bool useStandardRegistration) {
			if(RequireDevExtremeLibrariesRegistering(controlType)) {
				ResourceManager.RegisterCssResource(page, typeof(RegistrationUtils), DevExtremeCommonCssResourceName, useStandardRegistration);
				ResourceManager.RegisterCssResource(page, typeof(RegistrationUtils), string.Format(DevExtremeThemeCssResourceFormat, themeName), useStandardRegistration);
				RegisterCommonOverridesCss(page, useStandardRegistration);
			}
		}

		public static void RegisterCommonOverridesCss(Page page) {
			RegisterCommonOverridesCss(page, false);
		}
		/// <summary>
		/// Has neither the configuration check nor the RequireClientLibrariesRegistering test, so
		/// direct callers get the overrides sheet unconditionally.
		/// </summary>
		public static void RegisterCommonOverridesCss(Page page, bool useStandardRegistration) {
			ResourceManager.RegisterCssResource(page, typeof(RegistrationUtils), DevExtremeCommonOverridesCssResourceName, useStandardRegistration);
		}

		/// <summary>
		/// The designer and query builder methods use ResourceManager overloads without a
		/// registration flag, and they run no RequireClientLibrariesRegistering or configuration
		/// check.
		/// </summary>
		public static void RegisterDxDesignerScripts(Page page) {
			ResourceManager.RegisterScriptResource(page, typeof(RegistrationUtils), DxDesignerScriptResourceName);
		}
		/// <summary>
		/// themeName fills DxDesignerCssResourcePattern, so light.compact gives
		/// dx-designer.light.compact.min.css. Any string is passed on as is.
		/// </summary>
		public static void RegisterDxDesignerCss(Page page, string themeName) {
			ResourceManager.RegisterCssResource(page, typeof(RegistrationUtils), string.Format(DxDesignerCssResourcePattern, themeName));
		}
		/// <summary>
		/// Reads the designer markup from this class's assembly on every call; nothing is cached.
		/// </summary>
		public static string GetDxDesignerHtml() {
			return GetHtmlResource(typeof(RegistrationUtils), DxDesignerHtmlResourceName);
		}

		public static void RegisterDxQueryBuilderScripts(Page page) {
			ResourceManager.RegisterScriptResource(page, typeof(RegistrationUtils), DxQueryBuilderScriptResourceName);
		}
		/// <summary>
		/// The common sheet is registered before the theme sheet. For example, dark registers
		/// dx-querybuilder.common.min.css, then dx-querybuilder.dark.min.css.
		/// </summary>
		public static void RegisterDxQueryBuilderCss(Page page, string themeName) {
			ResourceManager.RegisterCssResource(page, typeof(RegistrationUtils), DxQueryBuilderCommonCssResourceName);
			ResourceManager.RegisterCssResource(page, typeof(RegistrationUtils), string.Format(DxQueryBuilderCssResourcePattern, themeName));
		}
		public static string GetDxQueryBuilderHtml() {
			// Reads the query builder markup the same way GetDxDesignerHtml reads the designer
			// markup.
			return GetHtmlResource(typeof(RegistrationUtils), DxQueryBuilderHtmlResourceName);
		}
	}
}
