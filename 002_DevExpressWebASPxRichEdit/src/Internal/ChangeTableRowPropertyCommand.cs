/*
 * Handles a client request to change one table row property. The command runs only when tables are
 * allowed. It looks up the requested property in a static table of factories and builds a modifier
 * bound to the current piece table. Each row modifier writes the value into TableRowProperties and
 * sets the matching Use option from the request's flag, so a value can be applied or left unused
 * as an override. A separate abstract generic modifier unpacks a TableRowPropertyState (table
 * position, nesting level, row index, value and use flag) and checks table edit permission.
 */
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Commands.Indexed;
using DevExpress.XtraRichEdit.Model;
using System;
using System.Collections;
using System.Collections.Generic;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region ChangeTableRowPropertyCommand
	public class ChangeTableRowPropertyCommand : WebRichEditPropertyStateBasedCommand<TableRowPropertyState, JSONServerTableRowProperty> {
		public ChangeTableRowPropertyCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.ChangeTableRowProperty; } }
		protected override bool IsEnabled() {
			return this.Client.DocumentCapabilitiesOptions.TablesAllowed;
		}
		/// <summary>
		/// A property that has no entry in the map throws an ArgumentException. Each call creates a
		/// new modifier for the current PieceTable.
		/// </summary>
		protected override IModelModifier<TableRowPropertyState> CreateModifier(JSONServerTableRowProperty property) {
			JSONPieceTableModifier<TableRowPropertyState> modifier;
			if(!modifiers.TryGetValue(property, out modifier)) {
				throw new ArgumentException();
			}
			return modifier(PieceTable);
		}
		/// <summary>
		/// Static and shared by every instance; it maps each of the six supported properties to a
		/// factory. A new row property needs an entry here, or CreateModifier rejects it.
		/// </summary>
		static Dictionary<JSONServerTableRowProperty, JSONPieceTableModifier<TableRowPropertyState>> modifiers = new Dictionary<JSONServerTableRowProperty, JSONPieceTableModifier<TableRowPropertyState>>() {
			{ JSONServerTableRowProperty.CantSplit, (pieceTable) =>new TableRowPropertiesCantSplitModifier(pieceTable) },
			{ JSONServerTableRowProperty.CellSpacing, (pieceTable) =>new TableRowPropertiesCellSpacingModifier(pieceTable) },
			{ JSONServerTableRowProperty.Header, (pieceTable) =>new TableRowPropertiesHeaderModifier(pieceTable) },
			{ JSONServerTableRowProperty.HideCellMark, (pieceTable) =>new TableRowPropertiesHideCellMarkModifier(pieceTable) },
			{ JSONServerTableRowProperty.TableRowAlignment, (pieceTable) =>new TableRowPropertiesTableRowAlignmentModifier(pieceTable) },
			{ JSONServerTableRowProperty.DivId, (pieceTable) =>new TableRowPropertiesTableRowDivIdModifier(pieceTable) },
		};
	}
	#endregion
	#region TableRowPropertyWithUseModelModifier<T>
	/// <summary>
	/// Unpacks the state object and hands the typed value to ModifyCore. Subclasses supply only the
	/// change itself.
	/// </summary>
	public abstract class TableRowPropertyWithUseModelModifier<T> : IModelModifier<TableRowPropertyState> {
		public TableRowPropertyWithUseModelModifier(PieceTable pieceTable) {
			this.PieceTable = pieceTable;
		}
		protected PieceTable PieceTable { get; private set; }
		public void Modify(TableRowPropertyState stateObject) {
			this.ModifyCore(stateObject.TablePosition, stateObject.TableNestedLevel, stateObject.RowIndex, GetNewValue(stateObject.Value), stateObject.UseValue);
		}
		/// <summary>
		/// Permission is checked against the table located by position and nesting level; the row
		/// index is not used here.
		/// </summary>
		public bool CanModify(TableRowPropertyState stateObject) {
			return PermissionChecker.CanModifyTable(PieceTable, stateObject.TablePosition, stateObject.TableNestedLevel);
		}
		protected abstract void ModifyCore(DocumentLogPosition tablePosition, int tableNestedLevel, int rowIndex, T value, bool useValue);
		/// <summary>
		/// The default is a plain cast. Unboxing throws InvalidCastException unless the boxed value
		/// is a T, so subclasses that receive other shapes must override this.
		/// </summary>
		protected virtual T GetNewValue(object value) {
			return (T)value;
		}
	}
	#endregion
	#region TableRowPropertiesCantSplitModifier
	/// <summary>
	/// Each concrete modifier names its TableRowChangeType and, in ModifyTableCore, writes one
	/// property and its Use flag.
	/// </summary>
	class TableRowPropertiesCantSplitModifier : TableRowPropertyWithUseModelModifierBase<bool> {
		public TableRowPropertiesCantSplitModifier(PieceTable pieceTable) : base(pieceTable) { }
		protected override TableRowChangeType TableRowChangeType { get { return TableRowChangeType.CantSplit; } }
		protected override void ModifyTableCore(TableRowProperties properties, TableRowPropertiesOptions options, bool value, bool useValue) {
			properties.CantSplit = value;
			options.UseCantSplit = useValue;
		}
	}
	#endregion
	#region TableRowPropertiesCellSpacingModifier
	class TableRowPropertiesCellSpacingModifier : TableRowPropertyWithUseModelModifierBase<ArrayList> {
		public TableRowPropertiesCellSpacingModifier(PieceTable pieceTable) : base(pieceTable) { }
		protected override TableRowChangeType TableRowChangeType { get { return TableRowChangeType.CellSpacingType; } }
		protected override void ModifyTableCore(TableRowProperties properties, TableRowPropertiesOptions options, ArrayList value, bool useValue) {
			// The value is a two-element list, [unit type, amount]. A shorter list makes the
			// ArrayList indexer throw ArgumentOutOfRangeException.
			properties.CellSpacing.Type = (WidthUnitType)value[0];
			properties.CellSpacing.Value = (int)value[1];
			options.UseCellSpacing = useValue;
		}
	}
	#endregion
	#region TableRowPropertiesHeaderModifier
	class TableRowPropertiesHeaderModifier : TableRowPropertyWithUseModelModifierBase<bool> {
		public TableRowPropertiesHeaderModifier(PieceTable pieceTable) : base(pieceTable) { }
		protected override TableRowChangeType TableRowChangeType { get { return TableRowChangeType.Header; } }
		protected override void ModifyTableCore(TableRowProperties properties, TableRowPropertiesOptions options, bool value, bool useValue) {
			properties.Header = value;
			options.UseHeader = useValue;
		}
	}
	#endregion
	#region TableRowPropertiesHideCellMarkModifier
	class TableRowPropertiesHideCellMarkModifier : TableRowPropertyWithUseModelModifierBase<bool> {
		public TableRowPropertiesHideCellMarkModifier(PieceTable pieceTable) : base(pieceTable) { }
		protected override TableRowChangeType TableRowChangeType { get { return TableRowChangeType.HideCellMark; } }
		protected override void ModifyTableCore(TableRowProperties properties, TableRowPropertiesOptions options, bool value, bool useValue) {
			properties.HideCellMark = value;
			options.UseHideCellMark = useValue;
		}
	}
	#endregion
	#region TableRowPropertiesTableRowAlignmentModifier
	class TableRowPropertiesTableRowAlignmentModifier : TableRowPropertyWithUseModelModifierBase<TableRowAlignment> {
		public TableRowPropertiesTableRowAlignmentModifier(PieceTable pieceTable) : base(pieceTable) { }
		protected override TableRowChangeType TableRowChangeType { get { return TableRowChangeType.TableRowAlignment; } }
		protected override void ModifyTableCore(TableRowProperties properties, TableRowPropertiesOptions options, TableRowAlignment value, bool useValue) {
			properties.TableRowAlignment = value;
			options.UseTableRowAlignment = useValue;
		}
	}
	#endregion
	#region TableRowPropertiesTableRowDivIdModifier
	/// <summary>
	/// Sets the row's DivId as an int, with UseDivId taken from the request's flag.
	/// </summary>
	class TableRowPropertiesTableRowDivIdModifier : TableRowPropertyWithUseModelModifierBase<int> {
		public TableRowPropertiesTableRowDivIdModifier(PieceTable pieceTable) : base(pieceTable) { }
		protected override TableRowChangeType TableRowChangeType { get { return TableRowChangeType.TableRowDivId; } }
		protected override void ModifyTableCore(TableRowProperties properties, TableRowPropertiesOptions options, int value, bool useValue) {
			properties.DivId = value;
			options.UseDivId = useValue;
		}
	}
	#endregion
}
