using System;
using System.Collections;
using System.Collections.Specialized;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.Internal;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;

namespace Enterprise.Tests.RichEditTests
{
    /// <summary>
    /// A browser's editor in the tests: its control and work session, and the callback requests it sends, built
    /// as the client's JSON and run through CommandFactory.ExecuteCommands.
    /// </summary>
    internal sealed class CommandEditor
    {
        private readonly Guid client = Guid.NewGuid();
        private int incrementalId;
        private int editId;

        public CommandEditor(string text = "")
        {
            Control = new ASPxRichEdit();
            Session = Control.CurrentSession;
            Session.RichEdit.Text = text;
        }

        public ASPxRichEdit Control { get; private set; }
        public RichEditWorkSession Session { get; private set; }
        public DocumentModel Model { get { return Session.RichEdit.DocumentModel; } }
        public PieceTable Main { get { return Model.MainPieceTable; } }
        public string Text { get { return InternalRichEditDocumentServer.GetText(Main); } }

        /// <summary>An edit with the next edit id.</summary>
        public Hashtable Edit(CommandType type, Hashtable serverParams, int subDocumentId = 0)
        {
            return Command(type, serverParams, ++editId, subDocumentId);
        }

        public Hashtable Command(CommandType type, Hashtable serverParams, int? editIncrementalId = null, int subDocumentId = 0)
        {
            var command = P(JSONCommandParametersProperty.CommandType, (int)type, JSONCommandParametersProperty.IncId, ++incrementalId,
                JSONCommandParametersProperty.SubDocumentId, subDocumentId, JSONCommandParametersProperty.ServerParams, serverParams);
            if (editIncrementalId.HasValue)
                command[JSONImportHelper.StringKey(JSONCommandParametersProperty.EditIncId)] = editIncrementalId.Value;
            return command;
        }

        /// <summary>Sends the commands as one request; gives each command's result.</summary>
        public ArrayList Send(params Hashtable[] commands)
        {
            var request = new NameValueCollection { { "c", client.ToString() }, { CommandManager.CommandsParameterName, HtmlConvertor.ToJSON(new ArrayList(commands)) } };
            var response = HtmlConvertor.FromJSON<Hashtable>(CommandFactory.ExecuteCommands(Session, client, Control, request).ResponseResult);
            return JSONImportHelper.HtValue<ArrayList>(response, JSONResponceLevelProperty.CommandsResults);
        }

        /// <summary>One edit; gives its result's server params.</summary>
        public Hashtable Run(CommandType type, Hashtable serverParams)
        {
            return JSONImportHelper.HtValue<Hashtable>((Hashtable)Send(Edit(type, serverParams))[0], JSONCommandParametersProperty.ServerParams);
        }

        /// <summary>A table of the client's: enum keys as number strings.</summary>
        public static Hashtable P(params object[] keysAndValues)
        {
            var result = new Hashtable();
            for (int i = 0; i < keysAndValues.Length; i += 2)
                result[keysAndValues[i] is string ? (string)keysAndValues[i] : JSONImportHelper.StringKey(keysAndValues[i])] = keysAndValues[i + 1];
            return result;
        }

        /// <summary>The server params of a state-based command: its states and, for a property command, the property.</summary>
        public static Hashtable States(object property, params object[][] states)
        {
            var list = new ArrayList();
            foreach (var state in states)
                list.Add(new ArrayList(state));
            var result = P(JSONPropertyStateBasedCommand.State, list);
            if (property != null)
                result[JSONImportHelper.StringKey(JSONPropertyStateBasedCommand.Property)] = Convert.ToInt32(property);
            return result;
        }
    }
}
