<%@ Page Language="C#" Inherits="Ralvenor.VoyagerLibrary.WebForms.Base.PageBase" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        ErrorText = "This page has no error text control.";
    }
</script>
<html><body><form runat="server"></form></body></html>
