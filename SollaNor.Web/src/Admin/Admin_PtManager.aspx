<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_PtManager" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>采集规则</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_Pattern.aspx">规则列表</a> | <a href="Admin_PtManager.aspx?cmd=add">添加规则</a></p>
  <h1>采集规则</h1>
  <table>
    <tr id="idTr" runat="server">
      <td>ID</td>
      <td><asp:Label ID="lblID" runat="server" /></td>
    </tr>
    <tr>
      <td>名称</td>
      <td><asp:Label ID="lblName" runat="server" /><asp:TextBox ID="tbxName" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbxName" ErrorMessage="请填写名称" /></td>
    </tr>
    <tr>
      <td>地址</td>
      <td><asp:Label ID="lblUrl" runat="server" /><asp:TextBox ID="tbxUrl" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbxUrl" ErrorMessage="请填写地址" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="tbxUrl" ValidationExpression="https?://\S+" ErrorMessage="地址格式不正确" /></td>
    </tr>
    <tr>
      <td>条数</td>
      <td><asp:Label ID="lblCount" runat="server" /><asp:TextBox ID="tbxCount" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="tbxCount" ErrorMessage="请填写条数" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="tbxCount" ValidationExpression="\d+" ErrorMessage="条数须为数字" /></td>
    </tr>
    <tr>
      <td>请求方式</td>
      <td><asp:Label ID="lblType" runat="server" /><asp:DropDownList ID="ddlType" runat="server">
          <asp:ListItem Value="GET">GET</asp:ListItem>
          <asp:ListItem Value="POST">POST</asp:ListItem>
        </asp:DropDownList></td>
    </tr>
    <tr>
      <td>编码</td>
      <td><asp:Label ID="lblCode" runat="server" /><asp:TextBox ID="tbxCode" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="tbxCode" ErrorMessage="请填写编码" /></td>
    </tr>
    <tr>
      <td>去除链接</td>
      <td><asp:Label ID="lblIsDel" runat="server" /><asp:DropDownList ID="ddlIsDel" runat="server">
          <asp:ListItem Value="1">是</asp:ListItem>
          <asp:ListItem Value="0">否</asp:ListItem>
        </asp:DropDownList></td>
    </tr>
    <tr>
      <td>日期格式</td>
      <td><asp:Label ID="lbldateFormat" runat="server" /><asp:TextBox ID="tbxdateFormat" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="tbxdateFormat" ErrorMessage="请填写日期格式" /></td>
    </tr>
    <tr>
      <td>链接规则</td>
      <td><asp:Label ID="lblNewLink" runat="server" /><asp:TextBox ID="tbxNewLink" runat="server" TextMode="MultiLine" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="tbxNewLink" ErrorMessage="请填写链接规则" /></td>
    </tr>
    <tr>
      <td>标题规则</td>
      <td><asp:Label ID="lblNewTitle" runat="server" /><asp:TextBox ID="tbxNewTitle" runat="server" TextMode="MultiLine" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="tbxNewTitle" ErrorMessage="请填写标题规则" /></td>
    </tr>
    <tr>
      <td>内容规则</td>
      <td><asp:Label ID="lblNewContent" runat="server" /><asp:TextBox ID="tbxNewContent" runat="server" TextMode="MultiLine" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="tbxNewContent" ErrorMessage="请填写内容规则" /></td>
    </tr>
    <tr>
      <td></td>
      <td><asp:Button ID="btnOk" runat="server" Text="提交" OnClick="btnOk_Click" />
        <input id="btnRest" runat="server" type="reset" value="重置" /></td>
    </tr>
  </table>
</form>
</body>
</html>
