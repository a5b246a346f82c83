/*
 * Applies the client's table and table-cell edits to the document model. Each of the four commands
 * is enabled only while the document allows tables. Each passes the state the client sent to a
 * modifier: CanModify checks table or cell permissions and Modify changes the model. A single
 * property with a use flag goes through a round trip. The current properties are exported to a
 * hashtable, ClientPropertyHelper.WithProperty sets the one key and its mask bit, and the table is
 * read back into the same properties object. Applying a style looks the name up in the document
 * and copies a matching preset style into it when the name is missing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;
using TableMask = DevExpress.XtraRichEdit.Model.TablePropertiesOptions.Mask;
using CellMask = DevExpress.XtraRichEdit.Model.TableCellPropertiesOptions.Mask;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	/// <summary>A table property, a value and whether it is used: [position, level, value, useValue].</summary>
	public class TablePropertyState : TableState {
		/// <summary>
		/// Comes from the fourth entry of the state array. The modifiers pass it to
		/// ClientPropertyHelper.WithProperty, where true sets the property's mask bit and false
		/// clears it.
		/// </summary>
		public bool UseValue { get; private set; }
		public override void Load(ArrayList state) {
			// The first three entries (position, level, value) go to TableState.Load. The array
			// must have at least four entries, or GetRange or state[3] throws.
			base.Load(state.GetRange(0, 3));
			UseValue = Convert.ToBoolean(state[3]);
		}
	}
	#region ChangeTableCellCommand
	/// <summary>Sets a cell's column span, preferred width, vertical merging or whole cell properties.</summary>
	public class ChangeTableCellCommand : WebRichEditPropertyStateBasedCommand<TableCellState, JSONEnumTableCell> {
		/// <summary>
		/// One factory per property the client may send, shared by all instances of the command;
		/// each call builds a new modifier over the command's PieceTable.
		/// </summary>
		static Dictionary<JSONEnumTableCell, JSONPieceTableModifier<TableCellState>> modifiers = new Dictionary<JSONEnumTableCell, JSONPieceTableModifier<TableCellState>>() {
			{ JSONEnumTableCell.ColumnSpan, pieceTable => new TableCellPropertiesColumnSpanModifier(pieceTable) },
			{ JSONEnumTableCell.PreferredWidth, pieceTable => new TableCellPropertiesPreferredWidthModifier(pieceTable) },
			{ JSONEnumTableCell.VerticalMerging, pieceTable => new TableCellPropertiesVerticalMergingModifier(pieceTable) },
			{ JSONEnumTableCell.TableCellPropertiesIndex, pieceTable => new TableCellPropertiesModifier(pieceTable) },
		};
		public ChangeTableCellCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.ChangeTableCell; } }
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.TablesAllowed;
		}
		protected override IModelModifier<TableCellState> CreateModifier(JSONEnumTableCell property) {
			JSONPieceTableModifier<TableCellState> modifier;
			// A property with no entry in the map ends the command with an ArgumentException
			// instead of being skipped.
			if(!modifiers.TryGetValue(property, out modifier))
				throw new ArgumentException();
			return modifier(PieceTable);
		}
	}
	/// <summary>The whole cell properties sent as a table.</summary>
	internal class TableCellPropertiesModifier : TableCellPropertyModelModifierBase<Hashtable> {
		public TableCellPropertiesModifier(PieceTable pieceTable) : base(pieceTable) { }
		/// <summary>
		/// The hashtable carries the whole set of cell properties, and one FromHashtable call reads
		/// it into the cell.
		/// </summary>
		protected override void ModifyTableCore(TableCellProperties properties, Hashtable value) {
			TableCellPropertiesExporter.FromHashtable(value, properties);
		}
	}
	#endregion
	#region ChangeTableCellPropertyCommand
	/// <summary>Sets one cell property and whether it is used.</summary>
	public class ChangeTableCellPropertyCommand : WebRichEditPropertyStateBasedCommand<TableCellPropertyState, JSONEnumTableCellProperty> {
		public ChangeTableCellPropertyCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.ChangeTableCellProperty; } }
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.TablesAllowed;
		}
		protected override IModelModifier<TableCellPropertyState> CreateModifier(JSONEnumTableCellProperty property) {
			return new TableCellPropertyWithUseModifier(PieceTable, property);
		}
	}
	internal class TableCellPropertyWithUseModifier : IModelModifier<TableCellPropertyState> {
		readonly PieceTable pieceTable;
		readonly JSONEnumTableCellProperty property;
		public TableCellPropertyWithUseModifier(PieceTable pieceTable, JSONEnumTableCellProperty property) {
			this.pieceTable = pieceTable;
			this.property = property;
		}
		public bool CanModify(TableCellPropertyState stateObject) {
			// Table position, nesting level, row index and cell index name the cell. Modify
			// locates the cell from the same four values.
			return PermissionChecker.CanModifyTableCell(pieceTable, stateObject.TablePosition, stateObject.TableNestedLevel, stateObject.RowIndex, stateObject.CellIndex);
		}
		public void Modify(TableCellPropertyState stateObject) {
			// The table is found through the paragraph that holds its start position and the cell
			// at the given nesting level in it. Row and cell indexes are then taken within that
			// table and must be in range.
			Table table = pieceTable.TableCellsManager.GetCellByNestingLevel(pieceTable.FindParagraphIndex(stateObject.TablePosition), stateObject.TableNestedLevel).Table;
			TableCellProperties properties = table.Rows[stateObject.RowIndex].Cells[stateObject.CellIndex].Properties;
			// The cell's current properties are exported, only the one property and its use bit
			// are changed, and the whole table is read back, so every other property keeps its
			// value. Example: with a use mask of 0b0110 and a flag of 0b0001, useValue true stores
			// 0b0111.
			Hashtable values = ClientPropertyHelper.WithProperty(new TableCellPropertiesExporter(properties).ToHashtable(), property, stateObject.Value,
				JSONEnumTableCellProperty.UseValue, GetFlag(property), stateObject.UseValue);
			TableCellPropertiesExporter.FromHashtable(values, properties);
		}
		/// <summary>
		/// CellMargins and Borders each stand for several sides, so all of their flags are set or
		/// cleared together.
		/// </summary>
		static CellMask GetFlag(JSONEnumTableCellProperty property) {
			switch(property) {
				case JSONEnumTableCellProperty.CellMargins: return CellMask.UseLeftMargin | CellMask.UseRightMargin | CellMask.UseTopMargin | CellMask.UseBottomMargin;
				case JSONEnumTableCellProperty.Borders: return CellMask.UseLeftBorder | CellMask.UseRightBorder | CellMask.UseTopBorder | CellMask.UseBottomBorder | CellMask.UseInsideHorizontalBorder | CellMask.UseInsideVerticalBorder;
			}
			// Any other property maps to "Use" plus its name. A name without such a flag gives
			// zero, and a zero flag leaves the mask as it was (mask | 0 and mask & ~0 are both the
			// mask), so only the value changes.
			return ClientPropertyHelper.GetFlag<CellMask>(property.ToString());
		}
	}
	#endregion
	#region ChangeTablePropertyCommand
	/// <summary>Sets one table property and whether it is used.</summary>
	public class ChangeTablePropertyCommand : WebRichEditPropertyStateBasedCommand<TablePropertyState, JSONEnumTableProperty> {
		public ChangeTablePropertyCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.ChangeTableProperty; } }
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.TablesAllowed;
		}
		protected override IModelModifier<TablePropertyState> CreateModifier(JSONEnumTableProperty property) {
			return new TablePropertyWithUseModifier(PieceTable, property);
		}
	}
	internal class TablePropertyWithUseModifier : IModelModifier<TablePropertyState> {
		readonly PieceTable pieceTable;
		readonly JSONEnumTableProperty property;
		public TablePropertyWithUseModifier(PieceTable pieceTable, JSONEnumTableProperty property) {
			this.pieceTable = pieceTable;
			this.property = property;
		}
		public bool CanModify(TablePropertyState stateObject) {
			return PermissionChecker.CanModifyTable(pieceTable, stateObject.TablePosition, stateObject.TableNestedLevel);
		}
		public void Modify(TablePropertyState stateObject) {
			// The table is located as the cell's table is in the cell modifier, and its
			// table-level properties are changed by the same export, set and import round trip.
			TableProperties properties = pieceTable.TableCellsManager.GetCellByNestingLevel(pieceTable.FindParagraphIndex(stateObject.TablePosition), stateObject.TableNestedLevel).Table.TableProperties;
			Hashtable values = ClientPropertyHelper.WithProperty(TablePropertiesExporter.ToHashtable(properties), property, stateObject.Value,
				JSONEnumTableProperty.UseValue, GetFlag(property), stateObject.UseValue);
			TablePropertiesExporter.FromHashtable(values, properties);
		}
		/// <summary>
		/// These properties have mask flags that are not "Use" plus the property name, so they are
		/// mapped by hand. For example, Indent is tracked by UseTableIndent and TableRowAlignment
		/// by UseTableAlignment.
		/// </summary>
		static TableMask GetFlag(JSONEnumTableProperty property) {
			switch(property) {
				case JSONEnumTableProperty.CellMargins: return TableMask.UseLeftMargin | TableMask.UseRightMargin | TableMask.UseTopMargin | TableMask.UseBottomMargin;
				case JSONEnumTableProperty.Borders: return TableMask.UseLeftBorder | TableMask.UseRightBorder | TableMask.UseTopBorder | TableMask.UseBottomBorder | TableMask.UseInsideHorizontalBorder | TableMask.UseInsideVerticalBorder;
				case JSONEnumTableProperty.Indent: return TableMask.UseTableIndent;
				case JSONEnumTableProperty.LayoutType: return TableMask.UseTableLayout;
				case JSONEnumTableProperty.TableRowAlignment: return TableMask.UseTableAlignment;
				case JSONEnumTableProperty.TableStyleColBandSize: return TableMask.UseTableStyleColBandSize;
				case JSONEnumTableProperty.TableStyleRowBandSize: return TableMask.UseTableStyleRowBandSize;
			}
			TableMask flag = ClientPropertyHelper.GetFlag<TableMask>(property.ToString());
			// Any other name without a flag of its own is counted under UseFloatingPosition, so
			// setting it still sets or clears that bit rather than none.
			return flag != TableMask.UseNone ? flag : TableMask.UseFloatingPosition;
		}
	}
	#endregion
	#region ApplyTableStyleCommand
	/// <summary>Gives each table the style named, copied from the preset styles when the document lacks it.</summary>
	public class ApplyTableStyleCommand : WebRichEditStateBasedCommand<TableState> {
		public ApplyTableStyleCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.ApplyTableStyle; } }
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.TablesAllowed;
		}
		/// <summary>
		/// Checked apart from IsEnabled: tables may be allowed while table styles are not.
		/// </summary>
		protected override bool IsValidOperation() {
			return Client.DocumentCapabilitiesOptions.TableStyle.IsAllowed();
		}
		protected override void PerformModifyModelCore(TableState stateObject) {
			string styleName = (string)stateObject.Value;
			// A style already in the document is used by its index. A negative index means the
			// document has no style of that name.
			int styleIndex = DocumentModel.TableStyles.GetStyleIndexByName(styleName);
			if(styleIndex < 0) {
				TableStyle presetStyle = RichEditPresetStylesHelper.PresetTableStyles.FirstOrDefault(s => s.StyleName == styleName);
				if(presetStyle == null)
					throw new ArgumentException("There is no table style named '" + styleName + "'.");
				// Copy puts the preset style into this document model and returns the index the
				// table then takes. A name that is neither in the document nor among the presets
				// has already thrown above.
				styleIndex = presetStyle.Copy(DocumentModel);
			}
			// The table is found the same way as in GetTable's callers elsewhere, from the state's
			// position and nesting level.
			GetTable(stateObject).SetTableStyleIndexCore(styleIndex);
		}
		protected override bool CanModifyModel(TableState stateObject) {
			return PermissionChecker.CanModifyTable(PieceTable, stateObject.TablePosition, stateObject.TableNestedLevel);
		}
		Table GetTable(TableState stateObject) {
			return PieceTable.TableCellsManager.GetCellByNestingLevel(PieceTable.FindParagraphIndex(stateObject.TablePosition), stateObject.TableNestedLevel).Table;
		}
	}
	#endregion
}
