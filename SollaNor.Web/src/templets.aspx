<%@ Page Language="C#" Inherits="SollaNor.Web.templets" %>
<form id="form1" runat="server">
</form>
