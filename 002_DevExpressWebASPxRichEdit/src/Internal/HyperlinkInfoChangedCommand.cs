/*
 * Applies a client's change of hyperlink settings to the field whose end lies just before EndPos.
 * CanModifyModel requires the StartPos–EndPos range to be editable. PerformModifyModel finds that
 * field, then either drops its hyperlink info when a NoInfo key is present, or creates the info if
 * needed and overwrites its anchor, tooltip, visited flag and URI from the request parameters.
 */
using System;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Utils;

namespace DevExpress.Web.ASPxRichEdit.Internal {
    public class HyperlinkInfoChangedCommand : WebRichEditUpdateModelCommandBase {
        public HyperlinkInfoChangedCommand(CommandManager commandManager, System.Collections.Hashtable parameters)
            : base(commandManager, parameters) {
        }
        public override CommandType Type { get { return CommandType.HyperlinkInfoChanged; } }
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
            int endPos = ServerParameters.HtValue<int>(JSONFieldProperty.EndPos);
            FieldCollection fields = PieceTable.Fields;
            // EndPos is exclusive, so endPos - 1 is the field's last character; for example, a
            // field covering 10..20 with EndPos 20 ends at 19, and converting that position gives
            // the run that holds the field end.
            DocumentModelPosition pos = PositionConverter.ToDocumentModelPosition(PieceTable, new DocumentLogPosition(endPos - 1));
            RunIndex runIndex = pos.RunIndex;
            // Looks for the field whose last run index equals that run; a negative result means no
            // field ends there, and the command throws.
            int index = DevExpress.Utils.Algorithms.BinarySearchReverseOrder(fields, new DevExpress.XtraRichEdit.Model.FieldLastRunIndexComparable(runIndex));
            if(index < 0)
                throw new Exception("Field not found");
            Field field = fields[index];
            // Only the presence of the NoInfo key matters, not its value; the hyperlink info is
            // removed and no properties are set.
            if(ServerParameters.Contains(JSONImportHelper.StringKey(JSONFieldProperty.NoInfo))) {
                PieceTable.HyperlinkInfos.Remove(field.Index);
                return;
            }
            // A field without hyperlink info gets a new one with an empty target, so the indexer
            // read below always finds an entry.
            if(!PieceTable.HyperlinkInfos.IsHyperlink(field.Index)) {
                HyperlinkInfo info2 = new HyperlinkInfo();
                info2.Target = string.Empty;
                PieceTable.HyperlinkInfos[field.Index] = info2;
            }
            HyperlinkInfo info = PieceTable.HyperlinkInfos[field.Index];
            // All four properties are replaced from the parameters on every call.
            info.Anchor = ServerParameters.HtString(JSONFieldProperty.Anchor, true);
            info.ToolTip = ServerParameters.HtString(JSONFieldProperty.Tip, true);
            info.Visited = ServerParameters.HtBool(JSONFieldProperty.Visited);
            info.NavigateUri = ServerParameters.HtString(JSONFieldProperty.Uri, true);
        }
    }
}
