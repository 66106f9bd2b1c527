<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_Contract" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>会员合同</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_User.aspx">会员管理</a></p>
  <h1>会员合同</h1>
  <table>
    <tr id="idTr" runat="server"><td>会员：</td><td><asp:Label ID="lblUser" runat="server" /></td></tr>
    <tr><td>是否签订：</td><td><asp:DropDownList ID="ddlSign" runat="server">
      <asp:ListItem Value="0">未签订</asp:ListItem>
      <asp:ListItem Value="1">已签订</asp:ListItem>
    </asp:DropDownList></td></tr>
    <tr><td>签订时间：</td><td><asp:TextBox ID="tbxTime" runat="server" /></td></tr>
    <tr><td>合同内容：</td><td><asp:LinkButton ID="LinkButton1" runat="server" Text="从合同模板读取" OnClick="LinkButton1_Click" /><br />
      <asp:TextBox ID="tbxContent" runat="server" TextMode="MultiLine" Rows="15" Columns="80" /></td></tr>
    <tr><td>官方确认：</td><td><asp:DropDownList ID="ddlCheck" runat="server">
      <asp:ListItem Value="0">未确认</asp:ListItem>
      <asp:ListItem Value="1">已确认</asp:ListItem>
    </asp:DropDownList></td></tr>
  </table>
  <p><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" /></p>
</form>
</body>
</html>
