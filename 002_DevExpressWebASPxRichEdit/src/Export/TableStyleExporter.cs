/*
 * Converts a table style to and from the Hashtable form used in JSON exchange with the client.
 * ToHashtable starts from the base style fields. It then adds the whole-table formatting, the
 * conditional styles and, in remote state storage mode, a PNG preview. Import runs in two passes:
 * FromHashtable creates or updates a style by name and fills it through FromHashtableCore, and
 * FinishImportFromHashtable links the parent afterwards. FinishImportFromHashtable looks the style
 * up with First, so FromHashtable must already have handled that name, or First throws
 * InvalidOperationException.
 */
using System;
using System.Linq;
using System.Collections;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class TableStyleExporter {
		public static Hashtable ToHashtable(TableStyle from, WebCaches  webCaches) {
			Hashtable jsonTableStyle = StyleBaseExporter.ToHashtable(from);		   
			// The style is flagged default (1) only when its name is exactly "TableGrid"; every
			// other style gets 0.
			ExportHelper.HtAdd(jsonTableStyle, JSONStyleBaseProperty.IsDefault, ExportHelper.BoolToInt(from.StyleName == "TableGrid"));
			// The base conditional style holds the style's own character, paragraph, tab, table,
			// row and cell properties, the part not tied to any conditional formatting type.
			ExportHelper.HtAdd(jsonTableStyle, JSONTableStyleProperty.BaseConditionalStyle, TableConditionalStyleExporter.ToHashtable(from.CharacterProperties, from.ParagraphProperties, from.Tabs, from.TableProperties, from.TableRowProperties, from.TableCellProperties, webCaches));
			ExportHelper.HtAdd(jsonTableStyle, JSONTableStyleProperty.ConditionalStyles, TableBaseConditionalStylesExporter.ToHashtable(from.ConditionalStyleProperties, webCaches));

			// The preview is rendered and Base64 encoded only in remote state storage mode;
			// otherwise the image key is not written at all.
			if (Web.Office.Internal.ServiceManager.RemoteStateStorageModeOn) {
				string base64ImageString = Convert.ToBase64String(Internal.RichEditPresetStylesHelper.GetTableStyleImage(from).GetImageBytes(DevExpress.Office.Utils.OfficeImageFormat.Png));
				ExportHelper.HtString(jsonTableStyle, JSONStyleBaseProperty.Base64EncodedImage, base64ImageString);
			}

			return jsonTableStyle;
		}
		public static void FromHashtable(DocumentModel documentModel, Hashtable jsonTableStyle, WebCaches webCaches) {
			string styleName = JSONImportHelper.HtString(jsonTableStyle, JSONStyleBaseProperty.StyleName, true);
			TableStyle newTableStyle = null;
			// A style with the same name is updated in place and not added again, so importing one
			// name twice leaves a single style.
			if (documentModel.TableStyles.Any(ts => ts.StyleName == styleName)) {
				TableStyle tableStyle = documentModel.TableStyles.First(ts => ts.StyleName == styleName);
				FromHashtableCore(documentModel, jsonTableStyle, tableStyle, webCaches);
				return;
			}
			newTableStyle = new TableStyle(documentModel, null, styleName);		   
			FromHashtableCore(documentModel, jsonTableStyle, newTableStyle, webCaches);
		  
			// The new style joins TableStyles only after FromHashtableCore has filled it.
			documentModel.TableStyles.Add(newTableStyle);			  
		}
		public static void FinishImportFromHashtable(DocumentModel documentModel, Hashtable jsonTableStyle) {			
			string styleName = JSONImportHelper.HtString(jsonTableStyle, JSONStyleBaseProperty.StyleName, true);
			TableStyle tableStyle = documentModel.TableStyles.First(ts => ts.StyleName == styleName);
			string parentStyleName = JSONImportHelper.HtString(jsonTableStyle, JSONStyleBaseProperty.ParentStyleName, true);
			// An empty parent name means no parent. A name that matches no style is skipped, and
			// the current parent is left as it is.
			if (parentStyleName != string.Empty) {
				if (documentModel.TableStyles.Any(ts => ts.StyleName == parentStyleName)) {
					TableStyle parentTableStyle= documentModel.TableStyles.First(ts => ts.StyleName == parentStyleName);
					if (parentTableStyle != null)
						tableStyle.SetParentStyle(parentTableStyle);
				}
			}		   
		}
		static void FromHashtableCore(DocumentModel documentModel, Hashtable jsonTableStyle, TableStyle tableStyle, WebCaches webCaches) {
			Hashtable baseConditionaleStyle = JSONImportHelper.HtValue<Hashtable>(jsonTableStyle, JSONTableStyleProperty.BaseConditionalStyle);
			TableConditionalStyleExporter.FromHashtable(baseConditionaleStyle, tableStyle, webCaches, documentModel);
			ArrayList baseConditionalStyleTabs = JSONImportHelper.HtValue<ArrayList>(baseConditionaleStyle, JSONTableConditionalStyleProperty.Tabs);
			TabPropertiesExporter.FromHashtableList(baseConditionalStyleTabs, tableStyle.Tabs);

			Hashtable conditionalStyles = JSONImportHelper.HtValue<Hashtable>(jsonTableStyle, JSONTableStyleProperty.ConditionalStyles);		   
			// Each key is converted to an integer and cast to
			// ConditionalTableStyleFormattingTypes. Each value must be a Hashtable, or the cast
			// throws.
			foreach (DictionaryEntry de in conditionalStyles) {
				TableConditionalStyle conditionalStyle = new TableConditionalStyle(tableStyle, (ConditionalTableStyleFormattingTypes)Convert.ToInt32(de.Key));
				Hashtable conditionalStyleHashtable = (Hashtable)de.Value;
				TableConditionalStyleExporter.FromHashtable(conditionalStyleHashtable, conditionalStyle, webCaches, documentModel);
				ArrayList conditionalStyleTabs = JSONImportHelper.HtValue<ArrayList>(conditionalStyleHashtable, JSONTableConditionalStyleProperty.Tabs);
				TabPropertiesExporter.FromHashtableList(conditionalStyleTabs, tableStyle.Tabs);
				tableStyle.ConditionalStyleProperties.AddStyle(conditionalStyle);
			}			
			// The deleted, hidden and semihidden flags are set last, after all formatting and
			// conditional styles are loaded.
			tableStyle.DeletedCore = JSONImportHelper.HtBool(jsonTableStyle, JSONStyleBaseProperty.Deleted);
			tableStyle.HiddenCore = JSONImportHelper.HtBool(jsonTableStyle, JSONStyleBaseProperty.Hidden);
			tableStyle.SemihiddenCore = JSONImportHelper.HtBool(jsonTableStyle, JSONStyleBaseProperty.Semihidden);
		}
	}
}
