<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_UserManager" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>会员信息</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_User.aspx">会员管理</a></p>
  <h1>会员信息</h1>
  <table>
    <tr id="idTr" runat="server"><td>编号：</td><td><asp:Label ID="lblID" runat="server" /></td></tr>
    <tr><td>用户名：</td><td><asp:Label ID="lblName" runat="server" /><asp:TextBox ID="tbxName" runat="server" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbxName" ErrorMessage="请输入用户名" Display="Dynamic" /></td></tr>
    <tr><td>密码：</td><td><asp:Label ID="lblPwd" runat="server" /><asp:TextBox ID="tbxPwd" runat="server" TextMode="Password" />
      <asp:Literal ID="ltTips" runat="server" Text="不修改密码请留空" /></td></tr>
    <tr><td>会员类型：</td><td><asp:Label ID="lblType" runat="server" /><asp:DropDownList ID="ddlType" runat="server" /></td></tr>
    <tr><td>审核状态：</td><td><asp:Label ID="lblstate" runat="server" /><asp:DropDownList ID="ddlstate" runat="server">
      <asp:ListItem Value="0">未审核</asp:ListItem>
      <asp:ListItem Value="1">已审核</asp:ListItem>
    </asp:DropDownList></td></tr>
    <tr><td>资金：</td><td><asp:Label ID="lblMoney" runat="server" /><asp:TextBox ID="tbxMoney" runat="server" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbxMoney" ErrorMessage="请输入资金" Display="Dynamic" /></td></tr>
    <tr><td>到期时间：</td><td><asp:Label ID="lblDueTime" runat="server" /><asp:TextBox ID="tbxDueTime" runat="server" /></td></tr>
    <tr><td>登录次数：</td><td><asp:Label ID="lblCount" runat="server" /><asp:TextBox ID="tbxCount" runat="server" /></td></tr>
    <tr><td>真实姓名：</td><td><asp:Label ID="lblTrueName" runat="server" /><asp:TextBox ID="tbxTrueName" runat="server" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="tbxTrueName" ErrorMessage="请输入真实姓名" Display="Dynamic" /></td></tr>
    <tr><td>联系电话：</td><td><asp:Label ID="lblTel" runat="server" /><asp:TextBox ID="tbxTel" runat="server" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="tbxTel" ErrorMessage="请输入联系电话" Display="Dynamic" /></td></tr>
    <tr><td>性别：</td><td><asp:Label ID="lblSex" runat="server" /><asp:DropDownList ID="ddlSex" runat="server">
      <asp:ListItem Value="1">男</asp:ListItem>
      <asp:ListItem Value="0">女</asp:ListItem>
    </asp:DropDownList></td></tr>
    <tr><td>电子邮箱：</td><td><asp:Label ID="lblEmail" runat="server" /><asp:TextBox ID="tbxEmail" runat="server" /></td></tr>
    <tr><td>QQ：</td><td><asp:Label ID="lblQQ" runat="server" /><asp:TextBox ID="tbxQQ" runat="server" /></td></tr>
    <tr><td>邮编：</td><td><asp:Label ID="lblZipCode" runat="server" /><asp:TextBox ID="tbxZipCode" runat="server" /></td></tr>
    <tr><td>密码问题：</td><td><asp:Label ID="lblQues" runat="server" /><asp:TextBox ID="tbxQues" runat="server" /></td></tr>
    <tr><td>问题答案：</td><td><asp:Label ID="lblAnswer" runat="server" /><asp:TextBox ID="tbxAnswer" runat="server" /></td></tr>
    <tr><td>地址：</td><td><asp:Label ID="lblAddr" runat="server" /><asp:TextBox ID="tbxAddr" runat="server" /></td></tr>
    <tr><td>银行账号：</td><td><asp:Label ID="lblBankNo" runat="server" /><asp:TextBox ID="tbxBankNo" runat="server" /></td></tr>
    <tr><td>身份证号：</td><td><asp:Label ID="lblIDcard" runat="server" /><asp:TextBox ID="tbxIDCard" runat="server" /></td></tr>
    <tr><td>开户银行：</td><td><asp:Label ID="lblbank" runat="server" /><asp:TextBox ID="tbxbank" runat="server" /></td></tr>
    <tr id="ipTr" runat="server"><td>最后登录IP：</td><td><asp:Label ID="lblIp" runat="server" /></td></tr>
    <tr id="timeTr" runat="server"><td>最后登录时间：</td><td><asp:Label ID="lblLoginTime" runat="server" /></td></tr>
    <tr id="regtimeTr" runat="server"><td>注册时间：</td><td><asp:Label ID="lblJoinTime" runat="server" /></td></tr>
    <tr><td>备注：</td><td><asp:Label ID="lblMessage" runat="server" /><asp:TextBox ID="tbxMessage" runat="server" TextMode="MultiLine" /></td></tr>
  </table>
  <p><asp:Button ID="btnOk" runat="server" Text="提交" OnClick="btnOk_Click" /> <input id="btnRest" type="reset" runat="server" value="重置" /></p>
</form>
</body>
</html>
