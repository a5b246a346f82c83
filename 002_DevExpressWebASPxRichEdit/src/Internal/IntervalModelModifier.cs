/*
 * Holds two interval modifiers that each change one inline picture run: one sets its aspect ratio
 * lock, the other sets its scale. Both require an interval of length exactly one and act on the
 * run found at the interval's start.
 */
using System;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region InlineObjectPropertiesLockAspectRatioModifier
	public class InlineObjectPropertiesLockAspectRatioModifier : IntervalModelModifier<bool> {
		public InlineObjectPropertiesLockAspectRatioModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override void ModifyCore(DocumentLogPosition position, int length, bool value) {
			if (length != 1)
				DevExpress.Office.Utils.Exceptions.ThrowArgumentException("length", length);
			// The run at the interval's start is cast to InlinePictureRun. A run of any other type
			// makes the cast throw.
			RunIndex runIndex = PieceTable.FindRunInfo(position, length).Start.RunIndex;
			InlinePictureRun pictureRun = (InlinePictureRun)(PieceTable.Runs[runIndex]);
			pictureRun.LockAspectRatio = value;
		}
	}
	#endregion
	#region InlineObjectPropertiesScaleRatesModifier
	public class InlineObjectPropertiesScaleRatesModifier : IntervalModelModifier<System.Collections.ArrayList> {
		public InlineObjectPropertiesScaleRatesModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override void ModifyCore(DocumentLogPosition position, int length, System.Collections.ArrayList value) {
			if (length != 1)
				DevExpress.Office.Utils.Exceptions.ThrowArgumentException("length", length);
			RunIndex runIndex = PieceTable.FindRunInfo(position, length).Start.RunIndex;
			InlinePictureRun pictureRun = (InlinePictureRun)(PieceTable.Runs[runIndex]);
			// The list holds X and then Y as percentages, converted to factors: 150 becomes 1.5
			// and 100 becomes 1.
			float scaleX = Convert.ToSingle(value[0]) / 100;
			float scaleY = Convert.ToSingle(value[1]) / 100;
			ScalableObjectUtilss.UpdateScale(pictureRun, scaleX, scaleY);
		}
	}
	#endregion
}
