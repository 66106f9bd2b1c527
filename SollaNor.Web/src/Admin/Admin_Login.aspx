<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_Login" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>管理员登录</title></head>
<body>
<form id="form1" runat="server">
  <h1>管理员登录</h1>
  <p>账号：<asp:TextBox ID="tbxUid" runat="server" />
    <asp:RequiredFieldValidator ID="afv" runat="server" ControlToValidate="tbxUid" ErrorMessage="请输入账号" /></p>
  <p>密码：<asp:TextBox ID="tbxPwd" runat="server" TextMode="Password" />
    <asp:RequiredFieldValidator ID="rfv" runat="server" ControlToValidate="tbxPwd" ErrorMessage="请输入密码" /></p>
  <p><asp:ImageButton ID="ibtnLogin" runat="server" ImageUrl="~/images/login.gif" AlternateText="登录" OnClick="ibtnLogin_Click" /></p>
</form>
</body>
</html>
