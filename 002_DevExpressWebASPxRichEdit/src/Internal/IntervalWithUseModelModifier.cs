/*
 * Provides the base for modifiers whose state carries a value and a use flag. Modify passes
 * position, length, value and flag on to ModifyCore, and CanModify checks that the range can be
 * edited. RunCharacterPropertiesUseValueModifier turns a mask and a flag into a new in-use mask
 * for each run.
 */
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region IntervalWithUseModelModifier
	public abstract class IntervalWithUseModelModifier : IModelModifier<IntervalWithUseCommandState> {
		protected PieceTable PieceTable { get; private set; }
		public IntervalWithUseModelModifier(PieceTable pieceTable) {
			PieceTable = pieceTable;
		}
		public void Modify(IntervalWithUseCommandState stateObject) {
			ModifyCore(stateObject.Position, stateObject.Length, stateObject.Value, stateObject.UseValue);
		}
		public bool CanModify(IntervalWithUseCommandState stateObject) {
			return PieceTable.CanEditRange(stateObject.Position, stateObject.Length);
		}
		protected abstract void ModifyCore(DocumentLogPosition position, int length, object value, bool useValue);
	}
	#endregion
	#region RunCharacterPropertiesUseValueModifier
	internal class RunCharacterPropertiesUseValueModifier : RunCharacterPropertiesUseValueBaseModifier {
		bool useValue;
		public RunCharacterPropertiesUseValueModifier(DevExpress.XtraRichEdit.Model.CharacterFormattingOptions.Mask mask, bool useValue)
			: base(mask) {
			this.useValue = useValue;
		}
		/// <summary>
		/// With the flag set, the given bits are added to the old mask; otherwise they are cleared.
		/// For example, old 0110 and given 0011 give 0111 when adding and 0100 when clearing.
		/// </summary>
		protected override DevExpress.XtraRichEdit.Model.CharacterFormattingOptions.Mask GetNewMask(DevExpress.XtraRichEdit.Model.CharacterFormattingOptions.Mask oldMask) {
			if (this.useValue)
				return oldMask | NewValue;
			else
				return oldMask & ~NewValue;
		}
	}
	#endregion
}
