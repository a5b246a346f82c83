<%@ Page Language="C#" Culture="auto" UICulture="auto" %>
<%@ Import Namespace="System.Data" %>
<%@ Register Assembly="DevExpress.Web.ASPxRichEdit" Namespace="DevExpress.Web.ASPxRichEdit" TagPrefix="dx" %>
<script runat="server">
    // Renders the rich edit's dialog named in ?form=NAME (Alert, FindReplace, InsertMergeField, InsertTableCells,
    // SplitTableCells, LayoutOptions, OpenFile, SelectFolder, Spelling) in its dialog popup, as the control loads it.
    protected void Page_Load(object sender, EventArgs e)
    {
        var fields = new DataTable();
        fields.Columns.Add("FirstName").Caption = "First Name";
        fields.Columns.Add("City");
        RichEdit.DataSource = fields;
        RichEdit.LoadDialogForm(Request.QueryString["form"]);
    }
</script>
<html>
<head runat="server"><title>Dialogs</title></head>
<body>
<form id="MainForm" runat="server">
<dx:ASPxRichEdit ID="RichEdit" runat="server" WorkDirectory="~/App_Data" />
</form>
</body>
</html>
