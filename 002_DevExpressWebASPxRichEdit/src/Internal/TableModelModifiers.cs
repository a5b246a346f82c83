using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	/// <summary>The row properties the client sets through ChangeTableRowCommand and ChangeTableRowPropertyCommand.</summary>
	public enum JSONServerTableRowProperty {
		Height,
		GridBefore,
		GridAfter,
		WidthAfter,
		WidthBefore,
		CellSpacing,
		Header,
		HideCellMark,
		CantSplit,
		TableRowAlignment,
		DivId
	}
	/// <summary>
	/// Row modifiers whose value comes with a UseValue flag: the row is found as in TableRowPropertyModelModifierBase,
	/// and its options, with the flag set, replace the row's.
	/// </summary>
	internal abstract class TableRowPropertyWithUseModelModifierBase<T> : TableRowPropertyWithUseModelModifier<T> {
		protected TableRowPropertyWithUseModelModifierBase(PieceTable pieceTable) : base(pieceTable) { }
		protected abstract TableRowChangeType TableRowChangeType { get; }
		protected override void ModifyCore(DocumentLogPosition tablePosition, int tableNestedLevel, int rowIndex, T value, bool useValue) {
			ParagraphIndex paragraphIndex = PieceTable.FindParagraphIndex(tablePosition);
			Table table = PieceTable.TableCellsManager.GetCellByNestingLevel(paragraphIndex, tableNestedLevel).Table;
			TableRowProperties properties = table.Rows[rowIndex].Properties;
			TableRowPropertiesOptions options = properties.GetInfoForModification();
			ModifyTableCore(properties, options, value, useValue);
			properties.ReplaceInfo(options, DocumentModelChangeActions.Redraw);
		}
		protected abstract void ModifyTableCore(TableRowProperties properties, TableRowPropertiesOptions options, T value, bool useValue);
	}
	/// <summary>
	/// Base for cell modifiers: the state names the table by position and nesting level, the row and the cell.
	/// </summary>
	public abstract class TableCellPropertyModelModifier<T> : IModelModifier<TableCellState> {
		protected TableCellPropertyModelModifier(PieceTable pieceTable) {
			PieceTable = pieceTable;
		}
		protected PieceTable PieceTable { get; private set; }
		public void Modify(TableCellState stateObject) {
			ModifyCore(stateObject.TablePosition, stateObject.TableNestedLevel, stateObject.RowIndex, stateObject.CellIndex, GetNewValue(stateObject.Value));
		}
		public bool CanModify(TableCellState stateObject) {
			return PermissionChecker.CanModifyTableCell(PieceTable, stateObject.TablePosition, stateObject.TableNestedLevel, stateObject.RowIndex, stateObject.CellIndex);
		}
		protected abstract void ModifyCore(DocumentLogPosition tablePosition, int tableNestedLevel, int rowIndex, int cellIndex, T value);
		protected virtual T GetNewValue(object value) {
			return (T)value;
		}
	}
}
