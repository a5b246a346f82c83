/*
 * Rebuilds a document model from the client's JSON session data and provides typed readers for its
 * hashtables. Keys are enum values written as decimal strings. ImportModelFromJSON restores the
 * caches first, then the document properties, then all sub-documents, then the section settings,
 * and finally the header and footer types. Sub-document piece tables are created empty before any
 * content is read, so every sub-document import gets the complete id-to-piece-table map. Headers
 * and footers are created with a placeholder type and only get their real type in the last step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Utils;
namespace DevExpress.Web.ASPxRichEdit.Export {
	public class JSONImportHelper {
		/// <summary>
		/// The enum is cast to int and printed, for example a member with value 3 becomes the key
		/// "3". The value must be a boxed int or an enum with int underlying type, or the cast
		/// throws.
		/// </summary>
		public static string StringKey(object enumValue) {
			return ((int)enumValue).ToString();
		}
		public static T HtValue<T>(Hashtable ht, object enumValue) {
			// A missing key gives null, which becomes null for reference types and throws when T
			// is a value type.
			return (T)ht[StringKey(enumValue)];
		}
		public static double HtDouble(Hashtable ht, object enumValue) {
			return Convert.ToDouble(ht[StringKey(enumValue)]);
		}
		public static bool HtBool(Hashtable ht, object enumValue) {
			// The stored value must be a boxed int. Any nonzero value reads as true.
			return (int)ht[StringKey(enumValue)] != 0;
		}
		/// <summary>
		/// Returns null for a missing or empty value, and otherwise decodes the string as Base64.
		/// </summary>
		public static byte[] HtBytes(Hashtable ht, object enumValue) {
			string data = (string)ht[StringKey(enumValue)];
			if(!String.IsNullOrEmpty(data))
				return Convert.FromBase64String((string)ht[StringKey(enumValue)]);
			return null;
		}
		/// <summary>
		/// A missing string becomes empty. With isRestore set, the text is also passed through
		/// ExportHelper.RestoreTextFromRequest.
		/// </summary>
		public static string HtString(Hashtable ht, object enumValue, bool isRestore) {
			string str = (string)ht[StringKey(enumValue)];
			if(str == null)
				return string.Empty;
			if(!isRestore)
				return str;
			return ExportHelper.RestoreTextFromRequest(str);
		}
		public static void ImportModelFromJSON(DocumentModel documentModel, string jsonAsString, WebCaches webCaches) {
			// A null JSON string leaves the model untouched.
			if(jsonAsString == null)
				return;
			Hashtable ht = DevExpress.Web.Internal.HtmlConvertor.FromJSON<Hashtable>(jsonAsString);
			Hashtable jsonDocumentModel = HtValue<Hashtable>(ht, JSONInitSessionProperty.Document);
			Guard.ArgumentNotNull(jsonDocumentModel, "jsonDocumentModel");
			Hashtable jsonCaches = HtValue<Hashtable>(ht, JSONInitSessionProperty.Caches);
			Guard.ArgumentNotNull(jsonCaches, "jsonCaches");
			Hashtable piecetables = HtValue<Hashtable>(jsonCaches, JSONCachesDataProperty.SubDocuments);
			Guard.ArgumentNotNull(piecetables, "jsonPiecetables");
			// Caches are restored before any content, because every later import step receives
			// webCaches.
			webCaches.FromHashtable(jsonCaches, webCaches, documentModel);
			DocumentModelExporter.ImportFromHashtable(documentModel, jsonDocumentModel, webCaches);
			// The section list is passed along so the sub-document import can use it, and the
			// section settings are applied after the content exists.
			ImportPiecetables(documentModel, piecetables, HtValue<ArrayList>(jsonDocumentModel, JSONDocumentModelProperty.Sections), webCaches);
			// This runs after the piece tables are imported, because it finds each header or
			// footer by the piece table id assigned during that import.
			ImportHeaderFooter<SectionHeader, HeaderIndex>(documentModel, documentModel.Headers, HtValue<ArrayList>(jsonDocumentModel, JSONDocumentModelProperty.Headers));
			ImportHeaderFooter<SectionFooter, FooterIndex>(documentModel, documentModel.Footers, HtValue<ArrayList>(jsonDocumentModel, JSONDocumentModelProperty.Footers));
		}
		/// <summary>
		/// For each JSON entry, the container whose piece table id matches is found and must exist.
		/// Its placeholder type is then replaced with the sent type.
		/// </summary>
		static void ImportHeaderFooter<T, U>(DocumentModel documentModel, HeaderFooterCollectionBase<T, U> collection, ArrayList jsonHeaders) where T: SectionHeaderFooterBase where U: struct, IConvertToInt<U> {
			foreach(Hashtable header in jsonHeaders) {
			   HeaderFooterType type = HtValue<HeaderFooterType>(header, JSONHeaderFooterInfoProperty.Type);
			   int id = HtValue<int>(header, JSONHeaderFooterInfoProperty.SubDocumentId);
			   T pieceTableContainer = collection.Find(obj => obj.PieceTable.Id == id);
			   Guard.ArgumentNotNull(pieceTableContainer, "piece table for header/footer");
			   pieceTableContainer.OverrideType(type);
			}
		}
		static void ImportPiecetables(DocumentModel documentModel, Hashtable jsonPieceTables, ArrayList jsonSections, WebCaches webCaches) {
			// All piece tables are created before any are filled, so content that refers to
			// another sub-document by id can resolve it through the map.
			Dictionary<int, PieceTable> addedEmptyPieceTables = AddEmptyPieceTables(documentModel, jsonPieceTables);
			foreach(DictionaryEntry piecetable in jsonPieceTables) {
				 Hashtable pieceTableInfo = HtValue<Hashtable>((Hashtable)piecetable.Value, JSONPieceTableInfo.Info);
				 // JSON object keys arrive as strings, so they are converted to int to index the
				 // map.
				 PieceTable pieceTable = addedEmptyPieceTables[Convert.ToInt32(piecetable.Key)];
				 PieceTableExporter.FromHashtable(documentModel, pieceTable, pieceTableInfo, webCaches, jsonSections, addedEmptyPieceTables);
			}
			foreach(Hashtable section in jsonSections) {
				int startPos = HtValue<int>(section, JSONSection.StartPos);
				// The section is located by its start position in the rebuilt main text, for
				// example start position 0 selects the first section.
				SectionIndex index = documentModel.FindSectionIndex(new DocumentLogPosition(startPos));
				Section originalSection = documentModel.Sections[index];
				ApplySectionProperties(originalSection, section);
			}
		}
		static void ApplySectionProperties(Section section, Hashtable jsonSection) {
			SectionPropertiesExporter.FromHashtable(HtValue<Hashtable>(jsonSection, JSONSection.Properties), section);
			SetHeaderFooterObjectsIndex<SectionHeader, HeaderIndex>(HtValue<Hashtable>(jsonSection, JSONSection.Headers), section.Headers, (ind) => new HeaderIndex(ind));
			SetHeaderFooterObjectsIndex<SectionFooter, FooterIndex>(HtValue<Hashtable>(jsonSection, JSONSection.Footers), section.Footers, (ind) => new FooterIndex(ind));
		}
		static void SetHeaderFooterObjectsIndex<TObject, TIndex>(Hashtable jsonObjects, SectionHeadersFooters<TObject, TIndex> collection, Function<TIndex, int> createIndex)
			where TObject: SectionHeaderFooterBase
			where TIndex: struct, IConvertToInt<TIndex> {
			// Keys are header/footer type numbers as strings, and values are indices into the
			// document's header or footer collection.
			foreach(DictionaryEntry obj in jsonObjects)
				collection.SetObjectIndex((HeaderFooterType)Convert.ToInt32(obj.Key), createIndex.Invoke((int)obj.Value));
		}
		/// <summary>
		/// Precondition: sub-document keys run from "0" to Count-1 without gaps, because each index
		/// is read directly. A gap yields a null table and the type read throws.
		/// </summary>
		static Dictionary<int, PieceTable> AddEmptyPieceTables(DocumentModel documentModel, Hashtable jsonPieceTables) {
			Dictionary<int, PieceTable> pieceTables = new Dictionary<int, PieceTable>();
			for(int i = 0; i < jsonPieceTables.Count; i++) {
				Hashtable jsonPieceTable = HtValue<Hashtable>(jsonPieceTables, i);
				SubDocumentInfoType type = HtValue<SubDocumentInfoType>(jsonPieceTable, JSONPieceTableInfo.Type);
				PieceTable pieceTable = null;
				switch(type) {
					case SubDocumentInfoType.Main:
						// The main sub-document reuses the model's existing main piece table
						// instead of creating one.
						pieceTable = documentModel.MainPieceTable;
						break;
					case SubDocumentInfoType.Header: {
							// Odd is only a placeholder. ImportHeaderFooter sets the real type
							// once the content is loaded.
							SectionHeader header = new SectionHeader(documentModel, HeaderFooterType.Odd);
							pieceTable = header.PieceTable;
							documentModel.Headers.Add(header);
						}
						break;
					case SubDocumentInfoType.Footer: {
							SectionFooter header = new SectionFooter(documentModel, HeaderFooterType.Odd);
							pieceTable = header.PieceTable;
							documentModel.Footers.Add(header);
						}
						break;
					case SubDocumentInfoType.TextBox: {
							// The text box content is created only to get its piece table, and it
							// is not added to any document collection here.
							TextBoxContentType textBox = new TextBoxContentType(documentModel);
							pieceTable = textBox.PieceTable;
						}
						break;
				}
				pieceTables[i] = pieceTable;
			}
			return pieceTables;
		}
	}
}
