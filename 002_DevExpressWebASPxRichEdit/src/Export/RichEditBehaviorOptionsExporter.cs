/*
 * Serializes the rich edit behavior settings to a flat Hashtable for the client and rebuilds a
 * settings object from such a table. Enum options go out as their integer values, flags through
 * the helper's boolean writer and the tab marker as a string. Each entry is keyed by a
 * JSONRichEditBehaviorOptionsProperty member. The maximum zoom factor alone has two encodings: a
 * number normally, and the string "Inf" when it is infinite, which FromHashtable checks for before
 * converting. The methods share no state and must agree on keys and encodings for a round trip to
 * restore the same settings.
 */
using DevExpress.XtraRichEdit;

namespace DevExpress.Web.ASPxRichEdit.Export {
    public static class RichEditBehaviorOptionsExporter {
        /// <summary>
        /// Null options throw NullReferenceException at the first property read, since nothing
        /// checks for null.
        /// </summary>
        public static System.Collections.Hashtable ToHashtable(ASPxRichEditBehaviorSettings options) {
            System.Collections.Hashtable hashTable = new System.Collections.Hashtable();
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.Copy, (int)options.Copy);
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.CreateNew, (int)options.CreateNew);
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.Cut, (int)options.Cut);
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.Drag, (int)options.Drag);
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.Drop, (int)options.Drop);
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.FontSource, (int)options.FontSource);
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.ForeColorSource, (int)options.ForeColorSource);
            // float.IsInfinity is true for both positive and negative infinity, so both are
            // written as "Inf", because JSON numbers have no form for infinity. On import "Inf"
            // becomes PositiveInfinity, so a negative infinity comes back positive.
            if(float.IsInfinity(options.MaxZoomFactor)) {
                ExportHelper.HtString(hashTable, JSONRichEditBehaviorOptionsProperty.MaxZoomFactor, "Inf");
            } else {
                // Finite values go through HtFloat as numbers. NaN also lands here, because
                // IsInfinity is false for it.
                ExportHelper.HtFloat(hashTable, JSONRichEditBehaviorOptionsProperty.MaxZoomFactor, options.MaxZoomFactor);
            }
            // MinZoomFactor has no infinity branch and is always written through HtFloat.
            ExportHelper.HtFloat(hashTable, JSONRichEditBehaviorOptionsProperty.MinZoomFactor, options.MinZoomFactor);
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.OfficeScrolling, (int)options.OfficeScrolling);
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.Open, (int)options.Open);
            ExportHelper.HtBool(hashTable, JSONRichEditBehaviorOptionsProperty.OvertypeAllowed, options.OvertypeAllowed);
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.PageBreakInsertMode, (int)options.PageBreakInsertMode);
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.Paste, (int)options.Paste);
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.PasteLineBreakSubstitution, (int)options.PasteLineBreakSubstitution);
            ExportHelper.HtBool(hashTable, JSONRichEditBehaviorOptionsProperty.PasteSingleCellAsText, options.PasteSingleCellAsText);
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.Printing, (int)options.Printing);
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.Save, (int)options.Save);
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.SaveAs, (int)options.SaveAs);
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.ShowPopupMenu, (int)options.ShowPopupMenu);
            ExportHelper.HtString(hashTable, JSONRichEditBehaviorOptionsProperty.TabMarker, options.TabMarker);
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.Touch, (int)options.Touch);
            ExportHelper.HtBool(hashTable, JSONRichEditBehaviorOptionsProperty.UseFontSubstitution, options.UseFontSubstitution);
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.Zooming, (int)options.Zooming);
            ExportHelper.HtBool(hashTable, JSONRichEditBehaviorOptionsProperty.DocumentPropertiesAutoUpdate, options.DocumentPropertiesAutoUpdate);
            ExportHelper.HtBool(hashTable, JSONRichEditBehaviorOptionsProperty.KeepTextHighlightingOnClearFormatting, options.KeepTextHighlightingOnClearFormatting);
            // Download and FullScreen appear in the opposite order in FromHashtable. Lookups are
            // by key, so the order in either method has no effect.
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.Download, (int)options.Download);
            ExportHelper.HtBool(hashTable, JSONRichEditBehaviorOptionsProperty.AcceptsTab, options.AcceptsTab);
            ExportHelper.HtAdd(hashTable, JSONRichEditBehaviorOptionsProperty.FullScreen, (int)options.FullScreen);
            ExportHelper.HtBool(hashTable, JSONRichEditBehaviorOptionsProperty.RaiseClientEventsOnModificationsViaAPI, options.RaiseClientEventsOnModificationsViaAPI);
            return hashTable;
        }
        /// <summary>
        /// The two zoom factors are read with the Hashtable indexer rather than through
        /// JSONImportHelper, because MaxZoomFactor may hold either a string or a number. A missing
        /// key makes the indexer return null, and Convert.ToSingle(null) returns 0. An absent
        /// MaxZoomFactor or MinZoomFactor therefore becomes 0 rather than an error.
        /// </summary>
        public static ASPxRichEditBehaviorSettings FromHashtable(System.Collections.Hashtable source) {
            object maxZoomFactor = source[JSONImportHelper.StringKey(JSONRichEditBehaviorOptionsProperty.MaxZoomFactor)];
            // Records whether the value is a string, so that the cast to string below runs only
            // for strings. A numeric value never reaches that cast and cannot cause an
            // InvalidCastException.
            bool useStrings = maxZoomFactor is string;
            // The MaxZoomFactor expression groups as (useStrings && value == "Inf") ?
            // PositiveInfinity : Convert.ToSingle(value), because ?: binds looser than &&. Traces:
            // "Inf" gives PositiveInfinity, and a boxed 2.5 gives 2.5f. A string such as "3" is
            // parsed by Convert.ToSingle with the current culture's number format into 3f, and a
            // non-numeric string throws FormatException.
            return new ASPxRichEditBehaviorSettings() {
                Copy = JSONImportHelper.HtValue<DocumentCapability>(source, JSONRichEditBehaviorOptionsProperty.Copy),
                CreateNew = JSONImportHelper.HtValue<DocumentCapability>(source, JSONRichEditBehaviorOptionsProperty.CreateNew),
                Cut = JSONImportHelper.HtValue<DocumentCapability>(source, JSONRichEditBehaviorOptionsProperty.Cut),
                Drag = JSONImportHelper.HtValue<DocumentCapability>(source, JSONRichEditBehaviorOptionsProperty.Drag),
                Drop = JSONImportHelper.HtValue<DocumentCapability>(source, JSONRichEditBehaviorOptionsProperty.Drop),
                FontSource = JSONImportHelper.HtValue<RichEditBaseValueSource>(source, JSONRichEditBehaviorOptionsProperty.FontSource),
                ForeColorSource = JSONImportHelper.HtValue<RichEditBaseValueSource>(source, JSONRichEditBehaviorOptionsProperty.ForeColorSource),
                MaxZoomFactor = useStrings && (string)maxZoomFactor == "Inf" ? float.PositiveInfinity : System.Convert.ToSingle(maxZoomFactor),
                MinZoomFactor = System.Convert.ToSingle(source[JSONImportHelper.StringKey(JSONRichEditBehaviorOptionsProperty.MinZoomFactor)]),
                OfficeScrolling = JSONImportHelper.HtValue<DocumentCapability>(source, JSONRichEditBehaviorOptionsProperty.OfficeScrolling),
                Open = JSONImportHelper.HtValue<DocumentCapability>(source, JSONRichEditBehaviorOptionsProperty.Open),
                OvertypeAllowed = JSONImportHelper.HtBool(source, JSONRichEditBehaviorOptionsProperty.OvertypeAllowed),
                PageBreakInsertMode = JSONImportHelper.HtValue<DevExpress.XtraRichEdit.PageBreakInsertMode>(source, JSONRichEditBehaviorOptionsProperty.PageBreakInsertMode),
                Paste = JSONImportHelper.HtValue<DocumentCapability>(source, JSONRichEditBehaviorOptionsProperty.Paste),
                PasteLineBreakSubstitution = JSONImportHelper.HtValue<DevExpress.XtraRichEdit.LineBreakSubstitute>(source, JSONRichEditBehaviorOptionsProperty.PasteLineBreakSubstitution),
                PasteSingleCellAsText = JSONImportHelper.HtBool(source, JSONRichEditBehaviorOptionsProperty.PasteSingleCellAsText),
                Printing = JSONImportHelper.HtValue<DocumentCapability>(source, JSONRichEditBehaviorOptionsProperty.Printing),
                Save = JSONImportHelper.HtValue<DocumentCapability>(source, JSONRichEditBehaviorOptionsProperty.Save),
                SaveAs = JSONImportHelper.HtValue<DocumentCapability>(source, JSONRichEditBehaviorOptionsProperty.SaveAs),
                ShowPopupMenu = JSONImportHelper.HtValue<DocumentCapability>(source, JSONRichEditBehaviorOptionsProperty.ShowPopupMenu),
                TabMarker = JSONImportHelper.HtString(source, JSONRichEditBehaviorOptionsProperty.TabMarker, true),
                Touch = JSONImportHelper.HtValue<DocumentCapability>(source, JSONRichEditBehaviorOptionsProperty.Touch),
                UseFontSubstitution = JSONImportHelper.HtBool(source, JSONRichEditBehaviorOptionsProperty.UseFontSubstitution),
                Zooming = JSONImportHelper.HtValue<DocumentCapability>(source, JSONRichEditBehaviorOptionsProperty.Zooming),
                DocumentPropertiesAutoUpdate = JSONImportHelper.HtBool(source, JSONRichEditBehaviorOptionsProperty.DocumentPropertiesAutoUpdate),
                KeepTextHighlightingOnClearFormatting = JSONImportHelper.HtBool(source, JSONRichEditBehaviorOptionsProperty.KeepTextHighlightingOnClearFormatting),
                FullScreen = JSONImportHelper.HtValue<DocumentCapability>(source, JSONRichEditBehaviorOptionsProperty.FullScreen),
                Download = JSONImportHelper.HtValue<DocumentCapability>(source, JSONRichEditBehaviorOptionsProperty.Download),
                AcceptsTab = JSONImportHelper.HtBool(source, JSONRichEditBehaviorOptionsProperty.AcceptsTab),
                RaiseClientEventsOnModificationsViaAPI = JSONImportHelper.HtBool(source, JSONRichEditBehaviorOptionsProperty.RaiseClientEventsOnModificationsViaAPI)
            };
        }
    }
}
