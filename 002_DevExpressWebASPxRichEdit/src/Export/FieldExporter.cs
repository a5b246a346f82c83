/*
 * Converts fields between the piece table and hashtables of positions, plus optional hyperlink
 * data. Export records the log positions of the first code run and the last code run, and one past
 * the last result run, with a NoInfo flag that tells whether hyperlink details follow. Import maps
 * those positions back to run indexes and builds the code and result intervals. It then finds the
 * field's parent among the nested fields, moves enclosed fields under it, inserts it at its sorted
 * index and attaches any hyperlink info under that index.
 */
using System;
using System.Collections;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Utils;

namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class FieldExporter {
		#region ToHashtable
		public static Hashtable ToHashtable(Field field) {
			Hashtable result = new Hashtable();
			result.Add((int)JSONFieldProperty.StartPos, field.PieceTable.GetRunLogPosition(field.Code.Start).ToInt());
			// SeparatorPos is the position of the run that ends the code; on import the result is
			// taken to start at the next run.
			result.Add((int)JSONFieldProperty.SeparatorPos, field.PieceTable.GetRunLogPosition(field.Code.End).ToInt());
			// EndPos is exclusive, one past the last result run, which FromHashtable undoes by
			// converting endPos - 1.
			result.Add((int)JSONFieldProperty.EndPos, field.PieceTable.GetRunLogPosition(field.Result.End).ToInt() + 1);
			HyperlinkInfoCollection infos = field.PieceTable.HyperlinkInfos;
			if (infos.IsHyperlink(field.Index)) {
				HyperlinkInfo info = infos[field.Index];
				result.Add((int)JSONFieldProperty.Uri, info.NavigateUri);
				result.Add((int)JSONFieldProperty.Anchor, info.Anchor);
				result.Add((int)JSONFieldProperty.Tip, info.ToolTip);
				ExportHelper.HtBool(result, JSONFieldProperty.Visited, info.Visited);
				ExportHelper.HtBool(result, JSONFieldProperty.NoInfo, false);
			} else {
				ExportHelper.HtBool(result, JSONFieldProperty.NoInfo, true);
			}
			return result;
		}
		#endregion
		public static void FromHashtable(Hashtable hashtable, PieceTable pieceTable) {
			int startPos = JSONImportHelper.HtValue<int>(hashtable, JSONFieldProperty.StartPos); 
			int separatorPos = JSONImportHelper.HtValue<int>(hashtable, JSONFieldProperty.SeparatorPos);
			int endPos = JSONImportHelper.HtValue<int>(hashtable, JSONFieldProperty.EndPos);
			bool noInfo = JSONImportHelper.HtBool(hashtable, JSONFieldProperty.NoInfo);

			Field field = new Field(pieceTable);

			RunIndex fieldFirstRunIndex = PositionConverter.ToDocumentModelPosition(pieceTable, new DocumentLogPosition(startPos)).RunIndex;
			RunIndex fieldCodeEndRunIndex = PositionConverter.ToDocumentModelPosition(pieceTable, new DocumentLogPosition(separatorPos)).RunIndex;
			RunIndex fieldResultEndRunIndex = PositionConverter.ToDocumentModelPosition(pieceTable, new DocumentLogPosition(endPos - 1)).RunIndex;

			field.Code.SetInterval(fieldFirstRunIndex, fieldCodeEndRunIndex);
			// The result interval starts at the run after the code end, so the code and the result
			// never share a run.
			field.Result.SetInterval(fieldCodeEndRunIndex + 1, fieldResultEndRunIndex);

			// The code treats a non-negative result as the index of an existing field, which
			// becomes the parent, and a negative result as the bitwise complement of the insertion
			// point.
			int index = pieceTable.GetInsertIndex(field);
			FieldCollection fields = pieceTable.Fields;
			if (index >= 0) {
				field.Parent = fields[index];
			}
			else {
				// For example, a result of -4 gives index 3. The field at 3 and then its ancestors
				// are checked, and the first one that strictly encloses the new field by run
				// indexes becomes the parent, or null if none does.
				index = ~index;
				if (index < fields.Count) {
					Field parent = fields[index];
					while (parent != null) {
						if (parent.FirstRunIndex < field.FirstRunIndex && parent.LastRunIndex > field.LastRunIndex)
							break;
						parent = parent.Parent;
					}
					field.Parent = parent;
				}
			}
			// Enclosed fields are moved under the new field first. Then, if it has children, it is
			// inserted right after its last child rather than at the search index.
			SetAsParentForAllChildren(field, pieceTable);
			int[] fieldIndexes = pieceTable.GetChildFieldIndexes(field);
			// For example, children at indexes 3 and 4 place the new field at 5.
			if (fieldIndexes.Length > 0)
				index = fieldIndexes[fieldIndexes.Length - 1] + 1;
			field.Index = index;
			fields.Insert(index, field);

			// Hyperlink info is keyed by the field's final index, so it is added only after the
			// insertion has fixed that index.
			if (!noInfo) {
				HyperlinkInfo info = new HyperlinkInfo();
				info.Anchor = JSONImportHelper.HtString(hashtable, JSONFieldProperty.Anchor, true);
				info.NavigateUri = JSONImportHelper.HtString(hashtable, JSONFieldProperty.Uri, true);
				info.ToolTip = JSONImportHelper.HtString(hashtable, JSONFieldProperty.Tip, true);
				info.Visited = JSONImportHelper.HtBool(hashtable, JSONFieldProperty.Visited);
				pieceTable.HyperlinkInfos.Add(field.Index, info);
			}
		}
		static void SetAsParentForAllChildren(Field field, PieceTable pieceTable) {
			FieldCollection fields = pieceTable.Fields;
			int[] fieldIndexes = pieceTable.GetChildFieldIndexes(field);
			if (fieldIndexes.Length > 0) {
				foreach(int fieldIndex in fieldIndexes) {
					// Only children that share the new field's parent are moved under it; children
					// nested deeper keep their own parent.
					if (fields[fieldIndex].Parent == field.Parent)
						fields[fieldIndex].Parent = field;
					}
				}
			}
		}
	}
