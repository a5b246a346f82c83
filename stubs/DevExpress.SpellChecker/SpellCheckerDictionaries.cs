// Stand-in for the vendor's web spell checker dictionaries: the collection of dictionaries a page configures
// for a control (copied with Assign). The dictionaries themselves come with the spell-checking step.
namespace DevExpress.Web.ASPxSpellChecker {
	public abstract class SpellCheckerDictionaryBase {
	}
	public class SpellCheckerDictionaryCollection : DevExpress.Web.Collection<SpellCheckerDictionaryBase> {
	}
}
