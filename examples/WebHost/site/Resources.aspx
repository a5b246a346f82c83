<%@ Page Language="C#" %>
<%@ Import Namespace="DevExpress.Web.Resources" %>
<script runat="server">
    // Registers the client files as a control would: ?theme=dark, ?globalize=true|false (forceEmbedRequiredClientLibraries),
    // ?globalize=always (alwaysRegisterGlobalizeScript).
    protected void Page_Load(object sender, EventArgs e)
    {
        var globalize = Request.QueryString["globalize"];
        RegistrationUtils.RegisterAceEditorScript(this);
        RegistrationUtils.RegisterAceEditorTheme(this, Request.QueryString["theme"] != "dark");
        if (globalize == "always")
            RegistrationUtils.RegisterGlobalizeScript(this, true, null, false);
        else
            RegistrationUtils.RegisterGlobalizeScript(this, globalize == null ? (bool?)null : bool.Parse(globalize));
        RegistrationUtils.RegisterDevExtremeBaseScript(this, GetType());
        RegistrationUtils.RegisterDevExtremeWebWidgetsScript(this, GetType());
        RegistrationUtils.RegisterDevExtremeCss(this, GetType(), "light");
        RegistrationUtils.RegisterDxDesignerScripts(this);
        RegistrationUtils.RegisterDxDesignerCss(this, "light");
        RegistrationUtils.RegisterDxQueryBuilderScripts(this);
        RegistrationUtils.RegisterDxQueryBuilderCss(this, "light");
        Designer.Text = RegistrationUtils.GetDxDesignerHtml();
        QueryBuilder.Text = RegistrationUtils.GetDxQueryBuilderHtml();
    }
</script>
<html>
<head runat="server"><title>Resources</title></head>
<body>
<form id="MainForm" runat="server">
<asp:Literal ID="Designer" runat="server" />
<asp:Literal ID="QueryBuilder" runat="server" />
</form>
</body>
</html>
