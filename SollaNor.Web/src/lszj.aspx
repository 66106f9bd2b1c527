<%@ Page Language="C#" Inherits="SollaNor.Web.Lszj" %>
<form id="form1" runat="server">
</form>
