/*
 * Creates a field in the model from three client positions: the start, the code/result separator
 * and the end. CanModifyModel checks that start..end is editable. PerformModifyModel converts each
 * log position to a run index and hands them to an AddFieldHistoryItem, which builds the field.
 */
using System;
using System.Collections;
using DevExpress.Office.History;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Model.History;
using DevExpress.XtraRichEdit.Utils;

namespace DevExpress.Web.ASPxRichEdit.Internal {
    public class InsertFieldCommand : WebRichEditUpdateModelCommandBase {
        public InsertFieldCommand(CommandManager commandManager, Hashtable parameters)
            : base(commandManager, parameters) {
        }
        public override CommandType Type { get { return CommandType.InsertField; } }
        protected override bool CanModifyModel() {
            return PieceTable.CanEditRange(
                new DocumentLogPosition(ServerParameters.HtValue<int>(JSONFieldProperty.StartPos)),
                new DocumentLogPosition(ServerParameters.HtValue<int>(JSONFieldProperty.EndPos))
            );
        }
        protected override bool IsEnabled() {
            return true;
        }
        protected override void PerformModifyModel() {
            int startPos = ServerParameters.HtValue<int>(JSONFieldProperty.StartPos);
            int separatorPos = ServerParameters.HtValue<int>(JSONFieldProperty.SeparatorPos);
            int endPos = ServerParameters.HtValue<int>(JSONFieldProperty.EndPos);
            // The history item works with run indices rather than log positions, so each position
            // is converted before Execute.
            AddFieldHistoryItem item = new AddFieldHistoryItem(PieceTable);
            item.CodeStartRunIndex = PositionConverter.ToDocumentModelPosition(
                PieceTable,
                new DocumentLogPosition(startPos)
            ).RunIndex;
            // The separator position marks where the code part ends; its run becomes
            // CodeEndRunIndex.
            item.CodeEndRunIndex = PositionConverter.ToDocumentModelPosition(
                PieceTable,
                new DocumentLogPosition(separatorPos)
            ).RunIndex;
            // EndPos is one past the field, so endPos - 1 names its last character; for example,
            // EndPos 25 gives the run holding position 24.
            item.ResultEndRunIndex = PositionConverter.ToDocumentModelPosition(
                PieceTable,
                new DocumentLogPosition(endPos - 1)
            ).RunIndex;
            // Execute applies the field, and the item is disposed in this method immediately
            // afterwards.
            item.Execute();
            item.Dispose();
        }
    }
}
