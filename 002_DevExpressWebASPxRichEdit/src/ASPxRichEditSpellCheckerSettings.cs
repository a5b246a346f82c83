/*
 * Holds the rich editor's spell-checking configuration. The simple values (enabled flag,
 * edit-distance limit, suggestion count and culture) live in the base class's keyed property
 * store, which returns each one's default when nothing has been set. The dictionary collection and
 * the spelling options are separate objects, created once in the constructor and exposed without
 * setters. Assign copies everything from another instance inside one BeginUpdate/EndUpdate
 * bracket. GetStateManagedObjects gives the base those two nested objects so their view state is
 * handled along with this object's own values.
 */
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Utils;

namespace DevExpress.Web.ASPxRichEdit {
	public class ASPxRichEditSpellCheckerSettings : ASPxRichEditSettingsBase {
		/// <summary>
		/// Created in the constructor and never reassigned, so Assign and markup parsing fill this
		/// same instance rather than replacing it.
		/// </summary>
		DevExpress.Web.ASPxSpellChecker.SpellCheckerDictionaryCollection dictionaries;
		ASPxRichEditOptionsSpelling optionsSpelling;
		public ASPxRichEditSpellCheckerSettings() {
			this.dictionaries = new DevExpress.Web.ASPxSpellChecker.SpellCheckerDictionaryCollection();
			this.optionsSpelling = new ASPxRichEditOptionsSpelling();
		}
		[
		DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditSpellCheckerSettingsEnabled"),
		AutoFormatDisable,
		DefaultValue(false),
		NotifyParentProperty(true)
		]
		public bool Enabled {
			// The key string and the default must match in the getter and setter, or a set value
			// would be read back under a different key or default.
			get { return GetBoolProperty("Enabled", false); }
			set { SetBoolProperty("Enabled", false, value); }
		}
		[
		DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditSpellCheckerSettingsLevenshteinDistance"),
		AutoFormatDisable,
		DefaultValue(4),
		NotifyParentProperty(true)
		]
		public int LevenshteinDistance {
			get { return GetIntProperty("LevenshteinDistance", 4); }
			set {
				// Validation runs before the store, with the value widened to double. Unlike
				// SuggestionCount, this uses the negative check, not the negative-or-zero one, so
				// 0 is handled differently here.
				CommonUtils.CheckNegativeValue((double)value, "LevenshteinDistance");
				SetIntProperty("LevenshteinDistance", 4, value);
			}
		}
		[
		DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditSpellCheckerSettingsSuggestionCount"),
		AutoFormatDisable,
		DefaultValue(5), NotifyParentProperty(true)
		]
		public int SuggestionCount {
			get { return GetIntProperty("SuggestionCount", 5); }
			set {
				// The negative-or-zero check is applied before storing, so SuggestionCount is held
				// to a stricter rule than LevenshteinDistance.
				CommonUtils.CheckNegativeOrZeroValue((double)value, "SuggestionCount");
				SetIntProperty("SuggestionCount", 5, value);
			}
		}
		[
		DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditSpellCheckerSettingsCulture"),
		AutoFormatDisable,
		DefaultValue(null), NotifyParentProperty(true)
		]
		public CultureInfo Culture {
			// The stored object is cast back to CultureInfo; null is both the default and the
			// "nothing set" result.
			get { return (CultureInfo)GetObjectProperty("Culture", null); }
			set { SetObjectProperty("Culture", null, value); }
		}
		[
		DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditSpellCheckerSettingsDictionaries"),
		AutoFormatDisable,
		PersistenceMode(PersistenceMode.InnerProperty), MergableProperty(false),
		NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public DevExpress.Web.ASPxSpellChecker.SpellCheckerDictionaryCollection Dictionaries {
			// Read-only: with InnerProperty persistence and Content serialization, markup and the
			// designer fill the existing collection's contents instead of assigning a new one.
			get { return dictionaries; }
		}
		[
		DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditSpellCheckerSettingsOptionsSpelling"),
		AutoFormatDisable,
		PersistenceMode(PersistenceMode.InnerProperty), MergableProperty(false),
		NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public ASPxRichEditOptionsSpelling OptionsSpelling { get { return optionsSpelling; } }
		public override void Assign(PropertiesBase source) {
			BeginUpdate();
			// EndUpdate sits in finally so the update bracket closes even if a validating setter
			// below throws partway through the copy.
			try {
				base.Assign(source);
				ASPxRichEditSpellCheckerSettings src = source as ASPxRichEditSpellCheckerSettings;
				// When the source is some other PropertiesBase, only the base part is copied and
				// these values stay unchanged.
				if(src != null) {
					Enabled = src.Enabled;
					SuggestionCount = src.SuggestionCount;
					LevenshteinDistance = src.LevenshteinDistance;
					Culture = src.Culture;
					// Copied into the existing collection and options objects, keeping the
					// references that GetStateManagedObjects returns valid.
					this.Dictionaries.Assign((IAssignableCollection)src.Dictionaries);
					this.OptionsSpelling.Assign(src.OptionsSpelling);
				}
			}
			finally {
				EndUpdate();
			}
		}
		protected override IStateManager[] GetStateManagedObjects() {
			// The order of this array is the order the base uses for the nested objects' state, so
			// saved and loaded state must agree on it.
			return new IStateManager[] { this.OptionsSpelling, this.Dictionaries };
		}
	}
}
