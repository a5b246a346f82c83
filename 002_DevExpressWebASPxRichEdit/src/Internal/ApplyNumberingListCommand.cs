using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;
using System.Collections;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region ApplyNumberingListCommand
	public class ApplyNumberingListCommand : WebRichEditStateBasedCommand<IntervalCommandState> {
		public ApplyNumberingListCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.ApplyNumberingList; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModelCore(IntervalCommandState stateObject) {
			ArrayList li = (ArrayList)stateObject.Value;
			NumberingListIndex numberingIndex = new NumberingListIndex(System.Convert.ToInt32(li[0]));
			int value = System.Convert.ToInt32(li[1]);
			ParagraphIndex paragraphIndex = PieceTable.FindParagraphIndex(stateObject.Position);
			DocumentLogPosition paragraphEnd = stateObject.Position + stateObject.Length;
			while(true) {
				Paragraph paragraph = PieceTable.Paragraphs[paragraphIndex];
				if(paragraph.IsInList())
					PieceTable.RemoveNumberingFromParagraph(paragraph);
				if(numberingIndex != NumberingListIndex.ListIndexNotSetted && numberingIndex != NumberingListIndex.NoNumberingList)
					PieceTable.AddNumberingListToParagraph(paragraph, numberingIndex, value);
				if(paragraph.LogPosition + paragraph.Length >= paragraphEnd)
					break;
				paragraphIndex++;
			}
		}
#if !SL
		protected override bool IsValidOperation() {
			return Manager.Client.DocumentCapabilitiesOptions.Numbering.BulletedAllowed || Manager.Client.DocumentCapabilitiesOptions.Numbering.MultiLevelAllowed || Manager.Client.DocumentCapabilitiesOptions.Numbering.SimpleAllowed;
		}
#endif
		protected override bool CanModifyModel(IntervalCommandState stateObject) {
			return PieceTable.CanEditRange(stateObject.Position, stateObject.Length);
		}
	}
	#endregion
}
