/*
 * Inserts a section break at a client position and then applies optional client section properties
 * to the section now found at that position. IsValidOperation requires SectionsAllowed, and
 * CanModifyModel checks CanEditSection on the section that contains the position before insertion.
 */
using System;
using System.Collections;
using DevExpress.Office.Utils;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Internal {
    public class InsertSectionCommand: WebRichEditUpdateModelCommandBase {
        public InsertSectionCommand(CommandManager commandManager, Hashtable parameters)
            : base(commandManager, parameters) {
        }
        public override CommandType Type { get { return CommandType.InsertSection; } }
        protected override bool IsEnabled() {
            return true;
        }
        protected override void PerformModifyModel() {
            DocumentLogPosition logPos = GetLogPosition();
            DocumentModel.InsertSection(logPos);
            // The position is looked up again after insertion, because the section containing it
            // may now be the new one; the properties go to that section.
            SectionIndex newSectionIndex = DocumentModel.FindSectionIndex(logPos);
            ApplySectionProperties(DocumentModel.Sections[newSectionIndex]);
        }
        protected override bool IsValidOperation() {
            return Manager.Client.DocumentCapabilitiesOptions.SectionsAllowed;
        }
        protected void ApplySectionProperties(Section section) {
            // The properties are optional; a missing or non-Hashtable value leaves the section as
            // the insertion created it.
            Hashtable sectionPropertiesHashtable = ServerParameters[JSONImportHelper.StringKey(JSONInsertSectionCommandProperty.SectionProperties)] as Hashtable;
            if(sectionPropertiesHashtable == null)
                return;
            SectionPropertiesExporter.FromHashtable(sectionPropertiesHashtable, section);
        }
        protected override bool CanModifyModel() {
            // This check uses the section that holds the position before the break exists.
            SectionIndex si = DocumentModel.FindSectionIndex(GetLogPosition());
            return DocumentModel.CanEditSection(DocumentModel.Sections[si]);
        }
        DocumentLogPosition GetLogPosition() {
            return new DocumentLogPosition(ServerParameters.HtValue<int>(JSONInsertSectionCommandProperty.Position));
        }
    }
}
