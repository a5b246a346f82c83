using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.Internal;
using DevExpress.Web.Office.Internal;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Internal;

namespace RichEditExample
{
    public static partial class Program
    {
        /// <summary>
        /// The callback a browser's editor sends: the request's fields (a JSON object: "c", the client's GUID, and
        /// "commands", the commands) go through CommandFactory.ExecuteCommands against a work session holding the
        /// text file's document (or an empty one); prints the response, the document's text and its JSON after.
        /// </summary>
        static int ExecuteRequestFile(string requestPath, string textPath)
        {
            var control = new ASPxRichEdit { WorkDirectory = Path.GetDirectoryName(Path.GetFullPath(requestPath)) };
            var workSession = control.CurrentSession;
            if (textPath != null)
            {
                workSession.RichEdit.LoadDocument(textPath, DocumentFormat.PlainText);
                workSession.CurrentFileName = Path.GetFullPath(textPath);
            }
            var request = new NameValueCollection();
            foreach (DictionaryEntry field in HtmlConvertor.FromJSON<Hashtable>(File.ReadAllText(requestPath)))
                request[(string)field.Key] = field.Value as string ?? HtmlConvertor.ToJSON(field.Value);
            DocumentHandlerResponse response = CommandFactory.ExecuteCommands(workSession, Guid.Parse(request["c"]), control, request);
            Console.WriteLine("Response (" + response.ContentType + "):");
            Console.WriteLine(response.ResponseResult);
            Console.WriteLine();
            Console.WriteLine("Document text after:");
            Console.WriteLine(InternalRichEditDocumentServer.GetText(workSession.RichEdit.DocumentModel.MainPieceTable));
            Console.WriteLine();
            Console.WriteLine("Document JSON after:");
            Console.WriteLine(ExportDocument(workSession.RichEdit.DocumentModel));
            return 0;
        }
    }
}
