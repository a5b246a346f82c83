using System;
using System.Collections;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	/// <summary>An interval of the sub-document and the value to set on it: [position, length, value].</summary>
	public class IntervalCommandState : ICommandState {
		public DocumentLogPosition Position { get; private set; }
		public int Length { get; private set; }
		public object Value { get; private set; }
		public virtual void Load(ArrayList state) {
			Position = new DocumentLogPosition(Convert.ToInt32(state[0]));
			Length = Convert.ToInt32(state[1]);
			Value = state[2];
		}
	}
	/// <summary>An interval, a value and whether the value is used: [position, length, value, useValue].</summary>
	public class IntervalWithUseCommandState : IntervalCommandState {
		public bool UseValue { get; private set; }
		public override void Load(ArrayList state) {
			base.Load(state);
			UseValue = Convert.ToBoolean(state[3]);
		}
	}
	/// <summary>A table, found by the position of its first paragraph and its nesting level, and a value: [position, level, value].</summary>
	public class TableState : ICommandState {
		public DocumentLogPosition TablePosition { get; private set; }
		public int TableNestedLevel { get; private set; }
		public object Value { get; private set; }
		public virtual void Load(ArrayList state) {
			TablePosition = new DocumentLogPosition(Convert.ToInt32(state[0]));
			TableNestedLevel = Convert.ToInt32(state[1]);
			Value = state[state.Count - 1];
		}
	}
	/// <summary>A row of a table and a value: [position, level, row, value].</summary>
	public class TableRowState : TableState {
		public int RowIndex { get; private set; }
		public override void Load(ArrayList state) {
			base.Load(state);
			RowIndex = Convert.ToInt32(state[2]);
		}
	}
	/// <summary>A row property, a value and whether it is used: [position, level, row, value, useValue].</summary>
	public class TableRowPropertyState : TableRowState {
		public bool UseValue { get; private set; }
		public override void Load(ArrayList state) {
			ArrayList head = state.GetRange(0, 4);
			base.Load(head);
			UseValue = Convert.ToBoolean(state[4]);
		}
	}
	/// <summary>A cell of a table and a value: [position, level, row, cell, value].</summary>
	public class TableCellState : TableRowState {
		public int CellIndex { get; private set; }
		public override void Load(ArrayList state) {
			base.Load(state);
			CellIndex = Convert.ToInt32(state[3]);
		}
	}
	/// <summary>A cell property, a value and whether it is used: [position, level, row, cell, value, useValue].</summary>
	public class TableCellPropertyState : TableCellState {
		public bool UseValue { get; private set; }
		public override void Load(ArrayList state) {
			base.Load(state.GetRange(0, 5));
			UseValue = Convert.ToBoolean(state[5]);
		}
	}
	/// <summary>The anchored object at a position and a value for one of its anchor properties: [position, value].</summary>
	public class AnchorInfoPropertyState : ICommandState {
		public DocumentLogPosition LogPosition { get; private set; }
		public object Value { get; private set; }
		public void Load(ArrayList state) {
			LogPosition = new DocumentLogPosition(Convert.ToInt32(state[0]));
			Value = state[1];
		}
	}
	/// <summary>[start, end, name].</summary>
	public class CreateBookmarkCommandState : ICommandState {
		public int start;
		public int end;
		public string name;
		public void Load(ArrayList state) {
			start = Convert.ToInt32(state[0]);
			end = Convert.ToInt32(state[1]);
			name = (string)state[2];
		}
	}
	/// <summary>[name].</summary>
	public class DeleteBookmarkCommandState : ICommandState {
		public string name;
		public void Load(ArrayList state) {
			name = (string)state[0];
		}
	}
}
