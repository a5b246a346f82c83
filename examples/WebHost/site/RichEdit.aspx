<%@ Page Language="C#" %>
<%@ Register Assembly="DevExpress.Web.ASPxRichEdit" Namespace="DevExpress.Web.ASPxRichEdit" TagPrefix="dx" %>
<%-- The rich edit with its child controls: the document view, the quick search panel, the popup menu and the
     loading panel (?dir=rtl lays the control out right to left). --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["dir"] != null)
            RichEdit.Attributes["dir"] = Request.QueryString["dir"];
    }
</script>
<html>
<head runat="server"><title>Rich edit</title></head>
<body>
<form id="MainForm" runat="server">
<dx:ASPxRichEdit ID="RichEdit" runat="server" />
</form>
</body>
</html>
