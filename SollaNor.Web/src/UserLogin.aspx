<%@ Page Language="C#" Inherits="SollaNor.Web.UserLogin" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>用户登录</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="/Default.aspx">首页</a> | <a href="/UserReg.aspx">注册会员</a></p>
  <h1>用户登录</h1>
  <p>用户名：<asp:TextBox ID="tbxUser" runat="server" /></p>
  <p>密码：<asp:TextBox ID="tbxPwd" runat="server" TextMode="Password" /></p>
  <p><asp:CheckBox ID="cbxAuto" runat="server" Text="自动登录" /></p>
  <p><asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click" /></p>
</form>
</body>
</html>
