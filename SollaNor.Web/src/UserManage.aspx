<%@ Page Language="C#" Inherits="SollaNor.Web.UserManage" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>会员管理中心</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="/Default.aspx">首页</a> | <a href="/UserManage.aspx">会员中心</a> | <a href="/UserManage.aspx?Action=info">修改资料</a> |
    <asp:HyperLink ID="hlink" runat="server" /> | <a href="/UserManage.aspx?Action=exit">退出</a></p>
  <asp:PlaceHolder ID="PhDef" runat="server" Visible="false">
    <h1>会员管理中心</h1>
    <p>欢迎您，<%=ue.U_UserName %>！</p>
    <p>会员类型：<asp:Label ID="lblTypeName" runat="server" /></p>
  </asp:PlaceHolder>
  <asp:PlaceHolder ID="PhInfo" runat="server" Visible="false">
    <h1>修改资料</h1>
    <table>
      <tr><td>用户名：</td><td><asp:Label ID="lblUserName" runat="server" /></td></tr>
      <tr><td>真实姓名：</td><td><asp:TextBox ID="tbxName" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbxName" ErrorMessage="请输入真实姓名" Display="Dynamic" /></td></tr>
      <tr><td>新密码：</td><td><asp:TextBox ID="tbxPwd" runat="server" TextMode="Password" /> 不修改请留空
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="tbxPwd" ValidationExpression="^.{6,20}$" ErrorMessage="密码为6-20位" Display="Dynamic" /></td></tr>
      <tr><td>联系电话：</td><td><asp:TextBox ID="tbxTel" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbxTel" ErrorMessage="请输入联系电话" Display="Dynamic" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="tbxTel" ValidationExpression="^[\d\-]{7,20}$" ErrorMessage="电话号码格式不正确" Display="Dynamic" /></td></tr>
      <tr><td>电子邮箱：</td><td><asp:TextBox ID="tbxEmail" runat="server" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="tbxEmail" ValidationExpression="^[\w\.\-]+@[\w\-]+(\.[\w\-]+)+$" ErrorMessage="邮箱格式不正确" Display="Dynamic" /></td></tr>
      <tr><td>QQ：</td><td><asp:TextBox ID="tbxQQ" runat="server" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="tbxQQ" ValidationExpression="^\d{5,12}$" ErrorMessage="QQ号码格式不正确" Display="Dynamic" /></td></tr>
      <tr><td>地址：</td><td><asp:TextBox ID="tbxAddr" runat="server" /></td></tr>
      <tr><td>银行账号：</td><td><asp:TextBox ID="tbxBankNo" runat="server" /></td></tr>
      <tr><td>身份证号：</td><td><asp:TextBox ID="tbxIDCard" runat="server" /></td></tr>
      <tr><td>开户银行：</td><td><asp:TextBox ID="tbxBank" runat="server" /></td></tr>
      <tr><td>资金：</td><td><asp:TextBox ID="tbxMoney" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="tbxMoney" ErrorMessage="请输入资金" Display="Dynamic" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator5" runat="server" ControlToValidate="tbxMoney" ValidationExpression="^\d+(\.\d+)?$" ErrorMessage="资金须为数字" Display="Dynamic" /></td></tr>
    </table>
    <p><asp:Button ID="btnOk" runat="server" Text="保存" OnClick="btnOk_Click" /></p>
  </asp:PlaceHolder>
  <asp:PlaceHolder ID="phpack" runat="server" Visible="false">
    <h1><%=WebConfig.PackName %></h1>
    <pre><%=ue.U_Content %></pre>
    <p><a href="/UserManage.aspx?Action=packok">我已阅读并同意，签订合同</a></p>
  </asp:PlaceHolder>
  <asp:PlaceHolder ID="phSeePack" runat="server" Visible="false">
    <h1><%=WebConfig.PackName %></h1>
    <p>签订状态：<%=ue.U_IsSign ? "已签订" : "未签订" %>，<%=ue.U_IsCheck ? "官方已确认" : "官方未确认" %>，签订时间：<%=ue.U_Remart %></p>
    <pre><%=ue.U_Content %></pre>
  </asp:PlaceHolder>
</form>
</body>
</html>
