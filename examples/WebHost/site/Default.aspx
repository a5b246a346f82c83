<%@ Page Language="C#" Inherits="Ralvenor.VoyagerLibrary.WebForms.Base.PageBase" %>
<%@ Register TagPrefix="uc" TagName="Status" Src="~/Status.ascx" %>
<script runat="server">
    protected void Page_PreRender(object sender, EventArgs e)
    {
        Culture.Text = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
        Date.Text = new DateTime(2026, 12, 13, 14, 30, 0).ToString("D");
        Tilde.Text = ReplaceTilde("~/Status.ascx");
        Complete.Text = ReplaceTildeComplete("~/Status.ascx");
        TildeUrl.Text = MakeTildeUrl("/Default.aspx");
        Self.Text = Myself;
        Found.Text = FindControlExtended("Inner") == null ? "no" : "yes";
        Shallow.Text = FindControlExtended("Inner", Ralvenor.VoyagerLibrary.WebForms.Base.FindControlMode.Shallow) == null ? "no" : "yes";
        if (Request.QueryString["error"] != null)
            ErrorText = Request.QueryString["error"];
        if (Request.QueryString["controlerror"] != null)
            StatusControl.ErrorText = Request.QueryString["controlerror"];
    }
</script>
<html>
<body>
<form id="MainForm" runat="server">
<div id="ErrorTextControl" runat="server" visible="false"></div>
<p>Culture: <asp:Literal ID="Culture" runat="server" /></p>
<p>Date: <asp:Literal ID="Date" runat="server" /></p>
<p>Tilde: <asp:Literal ID="Tilde" runat="server" /></p>
<p>Complete: <asp:Literal ID="Complete" runat="server" /></p>
<p>TildeUrl: <asp:Literal ID="TildeUrl" runat="server" /></p>
<p>Myself: <asp:Literal ID="Self" runat="server" /></p>
<p>Found Inner: <asp:Literal ID="Found" runat="server" /></p>
<p>Shallow Inner: <asp:Literal ID="Shallow" runat="server" /></p>
<uc:Status ID="StatusControl" runat="server" />
</form>
</body>
</html>
