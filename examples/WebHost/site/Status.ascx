<%@ Control Language="C#" Inherits="Ralvenor.VoyagerLibrary.WebForms.Base.UserControlBase" %>
<p>Status control on <%= Page.GetType().BaseType.Name %><asp:Literal ID="Inner" runat="server" /></p>
