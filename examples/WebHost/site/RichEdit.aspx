<%@ Page Language="C#" Culture="auto" UICulture="auto" %>
<%@ Import Namespace="DevExpress.Web.Internal" %>
<%@ Register Assembly="DevExpress.Web.ASPxRichEdit" Namespace="DevExpress.Web.ASPxRichEdit" TagPrefix="dx" %>
<script runat="server">
    // The rich edit with its child controls: the document view, the quick search panel, the popup menu and the
    // loading panel (?dir=rtl lays the control out right to left). ?resource=NAME serves the custom web resource
    // NAME as the control's client asks for it (ImageLoadingUrl, RichEditDefaultFonts, RichEditPresetStyles,
    // RichEditLocalization), 404 for an unknown name.
    protected void Page_Load(object sender, EventArgs e)
    {
        string name = Request.QueryString["resource"];
        if (name != null)
        {
            string text = CustomWebResourceHandlers.GetResource(name, Request.QueryString["parameter"]);
            Response.ContentType = "text/plain";
            if (text == null)
                Response.StatusCode = 404;
            Response.Write(text ?? "There is no web resource named '" + name + "'.");
            Response.End();
        }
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
