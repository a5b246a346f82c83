/*
 * Builds download requests as the client would, each with a request type, the client's Guid and a
 * plain-text export format, and reads the file that the download manager returns. One session and
 * client serve every request, so settings changed between requests apply to the later ones.
 * Content and file name are checked for download and print, for disabled and hidden capabilities,
 * and for an unknown request type.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.Office.Internal;
using DevExpress.XtraRichEdit;
using Xunit;
using ExportFormat = DevExpress.Web.ASPxRichEdit.Export.DocumentFormat;

namespace Enterprise.Tests.RichEditTests
{
    /// <summary>
    /// The document downloaded and printed through the download manager (the document server stand-in writes
    /// plain text for both).
    /// </summary>
    public class DownloadTests
    {
        private static ResponseFileInfo Get(RichEditWorkSession workSession, Guid client, string type)
        {
            var request = new NameValueCollection
            {
                { "downloadRequestType", type },
                { "c", client.ToString() },
                { "parameters", "{\"documentFormat\":" + (int)ExportFormat.PlainText + "}" }
            };
            return ((AttachmentDocumentHandlerResponse)RichEditDownloadManager.GetResponse(workSession, request)).ResponseFile;
        }

        [Fact]
        public void Download_GivesTheDocumentAsAttachmentAndPrintInline()
        {
            var control = new ASPxRichEdit();
            var workSession = control.CurrentSession;
            workSession.RichEdit.Text = "Dear reader,\nthat is all.";
            var client = Guid.NewGuid();
            // Requests carry this Guid as "c", so the client is added before any request is made.
            workSession.AddClient(client, control);

            var file = Get(workSession, client, "DownloadCurrentDocument");
            Assert.Equal("Document1.txt", file.FileName);
            Assert.True(file.AsAttachment);
            // The "\n" in the text comes back as "\r\n" in the downloaded content.
            Assert.Equal("Dear reader,\r\nthat is all.", Encoding.UTF8.GetString(file.Content));

            workSession.RichEdit.DocumentModel.DocumentSaveOptions.CurrentFileName = "/letters/June.txt";
            workSession.RichEdit.DocumentModel.ToggleAllFieldCodes(true);
            file = Get(workSession, client, "PrintCurrentDocument");
            Assert.Equal("Print.pdf", file.FileName);
            Assert.False(file.AsAttachment);
            Assert.Equal("Dear reader,\r\nthat is all.", Encoding.UTF8.GetString(file.Content));
            // Field codes shown before printing are hidden again afterward.
            Assert.False(workSession.RichEdit.DocumentModel.FieldCodesShown);

            control.Settings.Behavior.Download = DocumentCapability.Disabled;
            control.Settings.Behavior.Printing = DocumentCapability.Hidden;
            file = Get(workSession, client, "DownloadMergedDocument");
            // With download disabled, the file keeps the name from the current path
            // "/letters/June.txt" but has no content. Printing set to hidden likewise gives empty
            // content.
            Assert.Equal("June.txt", file.FileName);
            Assert.Empty(file.Content);
            Assert.Empty(Get(workSession, client, "PrintCurrentDocument").Content);

            // A request type the manager does not know raises a plain Exception carrying this
            // message.
            Assert.Equal("Command Not Found", Assert.Throws<Exception>(() => Get(workSession, client, "7")).Message);
        }
    }
}
