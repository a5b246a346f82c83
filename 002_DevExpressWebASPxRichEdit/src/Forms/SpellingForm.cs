/*
 * Builds the server-side layout of the spelling dialog as a two-column grid. One row pairs a
 * read-only memo with the ignore and add-to-dictionary buttons, and a second row pairs a
 * suggestions list box with the delete and change buttons. Full-width label rows sit above each
 * pair. The bottom row holds a hidden options button and a cancel button. PopulateButtonList reads
 * the button properties that PopulateContentGroup assigns, so it yields the six buttons only after
 * the content group has been populated.
 */
#region Using Directives

using System.Collections.Generic;

using DevExpress.Utils;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.ASPxRichEdit.Localization;
using RuntimeHelpers = DevExpress.Web.FormLayout.Internal.RuntimeHelpers;
#endregion #SpellingFormUsings
#region #SpellingFormClass
namespace DevExpress.Web.ASPxRichEdit.Forms {
    public class SpellingForm : RichEditDialogBase {
        #region #cssClasses
        /// <summary>
        /// Shared CSS classes: the first goes on all six action buttons, the others on the memo and
        /// the suggestions list box.
        /// </summary>
        const string buttonCssClass = "dxreDlgSB";
        const string memoCssClass = "dxreDlgSM";
        const string listBoxCssClass = "dxreDlgSS";
        #endregion #cssClasses
        #region #SpellingFormProperties
        /// <summary>
        /// Assigned only in PopulateContentGroup; the private setters let subclasses read these
        /// controls but not replace them.
        /// </summary>
        protected ASPxButton IgnoreOnceButton { get; private set; }
        protected ASPxButton IgnoreAllButton { get; private set; }
        protected ASPxButton AddToDictionaryButton { get; private set; }
        protected ASPxMemo MisspelledMemo { get; private set; }
        protected ASPxButton DeleteButton { get; private set; }
        protected ASPxButton ChangeButton { get; private set; }
        protected ASPxButton ChangeAllButton { get; private set; }
        protected ASPxListBox SuggestionsListBox { get; private set; }
        #endregion #SpellingFormProperties
        #region #SpellingFormMethods
        protected override void PopulateContentGroup(LayoutGroup group) {
            // Each editor row puts an editor at 60% width beside a button stack at 40%. Label rows
            // use ColSpan 2 to fill a row alone.
            group.ColCount = 2;

            #region #SpellingFormMisspelledWords
            // Both messages, for a word missing from the dictionary and for a repeated word, are
            // rendered with their own client instance names, so client code can address each label
            // separately.
            ASPxLabel lblNotInDictionary = new ASPxLabel();
            lblNotInDictionary.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Spelling_NotInDictionary);
            lblNotInDictionary.ClientInstanceName = GetClientInstanceName("LblNotInDictionary");
            ASPxLabel lblRepeatedWord = new ASPxLabel();
            lblRepeatedWord.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Spelling_RepeatedWord);
            lblRepeatedWord.ClientInstanceName = GetClientInstanceName("LblRepeatedWord");

            // The empty caption and ShowCaption False leave the item holding only the two labels.
            LayoutItem lblMessageItem = RuntimeHelpers.DialogsHelper.CreateItem(group.Items, "", new System.Web.UI.Control[] { lblNotInDictionary, lblRepeatedWord });
            lblMessageItem.ShowCaption = DefaultBoolean.False;
            lblMessageItem.ColSpan = 2;
            lblMessageItem.Width = System.Web.UI.WebControls.Unit.Percentage(100);

            // The name "MisspelledMemo" given here is also the key used two lines below to find
            // its layout item.
            MisspelledMemo = RuntimeHelpers.DialogsHelper.CreateEditor<ASPxMemo>(group.Items, "MisspelledMemo", memoCssClass, LayoutItemCaptionLocation.NotSet, 1, true, false, Editors);
            MisspelledMemo.ReadOnly = true;
            // The width is set on the layout item found by name, not on the memo control itself.
            MainFormLayout.FindItemOrGroupByName("MisspelledMemo").Width = System.Web.UI.WebControls.Unit.Percentage(60);

            IgnoreOnceButton = CreateDialogButton("BtnIgnoreOnce", ASPxRichEditStringId.Spelling_IgnoreOnce);
            IgnoreOnceButton.CssClass = buttonCssClass;
            IgnoreAllButton = CreateDialogButton("BtnIgnoreAll", ASPxRichEditStringId.Spelling_IgnoreAll);
            IgnoreAllButton.CssClass = buttonCssClass;
            AddToDictionaryButton = CreateDialogButton("BtnAddToDictionary", ASPxRichEditStringId.Spelling_AddToDictionary);
            AddToDictionaryButton.CssClass = buttonCssClass;

            // All three buttons share one layout item, which forms the second column beside the
            // memo.
            LayoutItem ignoreItem = RuntimeHelpers.DialogsHelper.CreateItem(group.Items, "", new System.Web.UI.Control[] {
                IgnoreOnceButton,
                IgnoreAllButton,
                AddToDictionaryButton
            });

            // Top alignment keeps the button stack level with the top of the memo rather than
            // centred beside it.
            ignoreItem.VerticalAlign = FormLayoutVerticalAlign.Top;
            ignoreItem.Width = System.Web.UI.WebControls.Unit.Percentage(40);
            ignoreItem.ShowCaption = DefaultBoolean.False;
            #endregion #SpellingFormMisspelledWords

            #region #SpellingFormSuggestions
            ASPxLabel labelSuggestions = new ASPxLabel();
            labelSuggestions.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Spelling_Suggestions);

            LayoutItem suggestionsItem = RuntimeHelpers.DialogsHelper.CreateItem(group.Items, "", new System.Web.UI.Control[] { labelSuggestions });
            suggestionsItem.ShowCaption = DefaultBoolean.False;
            suggestionsItem.ColSpan = 2;
            suggestionsItem.Width = System.Web.UI.WebControls.Unit.Percentage(100);

            // Unlike the memo, this editor is created with null in place of Editors.
            SuggestionsListBox = RuntimeHelpers.DialogsHelper.CreateEditor<ASPxListBox>(group.Items, "SuggestionsListBox", listBoxCssClass, LayoutItemCaptionLocation.NotSet, 1, true, false, null);
            // As with the memo, the item name must match the one passed to CreateEditor, or the
            // lookup finds nothing to size.
            MainFormLayout.FindItemOrGroupByName("SuggestionsListBox").Width = System.Web.UI.WebControls.Unit.Percentage(60);

            DeleteButton = CreateDialogButton("BtnDelete", ASPxRichEditStringId.Spelling_Delete);
            DeleteButton.CssClass = buttonCssClass;
            ChangeButton = CreateDialogButton("BtnChange", ASPxRichEditStringId.Spelling_Change);
            ChangeButton.CssClass = buttonCssClass;
            ChangeAllButton = CreateDialogButton("BtnChangeAll", ASPxRichEditStringId.Spelling_ChangeAll);
            ChangeAllButton.CssClass = buttonCssClass;

            // Mirrors the first button stack, placed in the second column beside the suggestions
            // list box.
            LayoutItem changeItem = RuntimeHelpers.DialogsHelper.CreateItem(group.Items, "", new System.Web.UI.Control[] {
                DeleteButton,
                ChangeButton,
                ChangeAllButton,
            });

            changeItem.VerticalAlign = FormLayoutVerticalAlign.Top;
            changeItem.Width = System.Web.UI.WebControls.Unit.Percentage(40);
            changeItem.ShowCaption = DefaultBoolean.False;
            #endregion #SpellingFormSuggestions
        }
        protected override void PopulateBottomItemControls(List<System.Web.UI.Control> controls) {
            // This button is hidden on the client; its localized text shows only if client code
            // makes it visible.
            ASPxButton optionsButton = CreateDialogButton("BtnOptions", ASPxRichEditStringId.Options);
            optionsButton.ClientVisible = false;
            controls.Add(optionsButton);

            // The cancel button is added after the hidden options button, so it follows it in the
            // controls list.
            ASPxButton cancelButton = CreateDialogButton("BtnCancel", ASPxRichEditStringId.CancelButton);
            controls.Add(cancelButton);
        }
        /// <summary>
        /// Collects exactly the six action buttons; the bottom-row options and cancel buttons are
        /// not added here. Before PopulateContentGroup runs, every entry would be null.
        /// </summary>
        protected override void PopulateButtonList(List<ASPxButton> list) {
            list.Add(IgnoreOnceButton);
            list.Add(IgnoreAllButton);
            list.Add(AddToDictionaryButton);
            list.Add(DeleteButton);
            list.Add(ChangeButton);
            list.Add(ChangeAllButton);
        }
        /// <summary>
        /// Root CSS class for this dialog, distinct from the per-control classes above.
        /// </summary>
        protected override string GetDialogCssClassName() {
            return "dxreDlgSpellingForm";
        }
        #endregion #SpellingFormMethods
    }
}
#endregion #SpellingFormClass
