<%@ Page Language="C#" Inherits="SollaNor.Web.UserReg" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>用户注册</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="/Default.aspx">首页</a> | <a href="/UserLogin.aspx">会员登录</a></p>
  <h1>用户注册</h1>
  <table>
    <tr><td>用户名：</td><td><asp:TextBox ID="tbxname" runat="server" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbxname" ErrorMessage="请输入用户名" Display="Dynamic" />
      <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="tbxname" ValidationExpression="^\w{3,20}$" ErrorMessage="用户名为3-20位字母、数字或下划线" Display="Dynamic" /></td></tr>
    <tr><td>密码：</td><td><asp:TextBox ID="tbxpwd" runat="server" TextMode="Password" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbxpwd" ErrorMessage="请输入密码" Display="Dynamic" />
      <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="tbxpwd" ValidationExpression="^.{6,20}$" ErrorMessage="密码为6-20位" Display="Dynamic" /></td></tr>
    <tr><td>确认密码：</td><td><asp:TextBox ID="tbxConpwd" runat="server" TextMode="Password" />
      <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbxConpwd" ControlToCompare="tbxpwd" ErrorMessage="两次密码输入不一样" Display="Dynamic" /></td></tr>
    <tr><td>密码问题：</td><td><asp:DropDownList ID="ddlQues" runat="server">
      <asp:ListItem>我的出生地是？</asp:ListItem>
      <asp:ListItem>我母亲的名字是？</asp:ListItem>
      <asp:ListItem>我的小学是？</asp:ListItem>
    </asp:DropDownList></td></tr>
    <tr><td>问题答案：</td><td><asp:TextBox ID="tbxAnswer" runat="server" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="tbxAnswer" ErrorMessage="请输入问题答案" Display="Dynamic" /></td></tr>
    <tr><td>真实姓名：</td><td><asp:TextBox ID="tbxTName" runat="server" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="tbxTName" ErrorMessage="请输入真实姓名" Display="Dynamic" /></td></tr>
    <tr><td>会员类型：</td><td><asp:DropDownList ID="ddlType" runat="server" /></td></tr>
    <tr><td>性别：</td><td><asp:DropDownList ID="ddlSex" runat="server">
      <asp:ListItem Value="1">男</asp:ListItem>
      <asp:ListItem Value="0">女</asp:ListItem>
    </asp:DropDownList></td></tr>
    <tr><td>联系电话：</td><td><asp:TextBox ID="tbxTel" runat="server" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="tbxTel" ErrorMessage="请输入联系电话" Display="Dynamic" />
      <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="tbxTel" ValidationExpression="^[\d\-]{7,20}$" ErrorMessage="电话号码格式不正确" Display="Dynamic" /></td></tr>
    <tr><td>邮编：</td><td><asp:TextBox ID="tbxZipCode" runat="server" /></td></tr>
    <tr><td>电子邮箱：</td><td><asp:TextBox ID="tbxEmail" runat="server" /></td></tr>
    <tr><td>QQ：</td><td><asp:TextBox ID="tbxQQ" runat="server" /></td></tr>
    <tr><td>资金：</td><td><asp:TextBox ID="tbxMoney" runat="server" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="tbxMoney" ErrorMessage="请输入资金" Display="Dynamic" />
      <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="tbxMoney" ValidationExpression="^\d+(\.\d+)?$" ErrorMessage="资金须为数字" Display="Dynamic" /></td></tr>
    <tr><td>地址：</td><td><asp:TextBox ID="tbxAddr" runat="server" /></td></tr>
    <tr><td>银行账号：</td><td><asp:TextBox ID="tbxBankNo" runat="server" /></td></tr>
    <tr><td>开户银行：</td><td><asp:TextBox ID="tbxBank" runat="server" /></td></tr>
    <tr><td>身份证号：</td><td><asp:TextBox ID="tbxIdCard" runat="server" /></td></tr>
    <tr><td>备注：</td><td><asp:TextBox ID="tbxMsg" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td>用户协议：</td><td><textarea rows="8" cols="60" readonly="readonly"><%=yhxy %></textarea></td></tr>
  </table>
  <p><asp:Button ID="btnLogin" runat="server" Text="同意协议并注册" OnClick="btnLogin_Click" /></p>
</form>
</body>
</html>
