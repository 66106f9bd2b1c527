<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_CommGpManager" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>专家荐股</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_CommGp.aspx">专家荐股列表</a></p>
  <table>
    <tr id="idTr" runat="server"><td>编号：</td><td><asp:Label ID="lblID" runat="server" /></td></tr>
    <tr><td>日期：</td><td><asp:Label ID="lblTime" runat="server" /><asp:TextBox ID="tbxTime" runat="server" /></td></tr>
    <tr><td>股票一：</td><td><asp:Label ID="lblCommO" runat="server" /><asp:TextBox ID="tbxCommO" runat="server" /></td></tr>
    <tr><td>类型一：</td><td><asp:Label ID="lblTypeO" runat="server" />
      <asp:DropDownList ID="ddlTypeO" runat="server">
        <asp:ListItem Value="短线">短线</asp:ListItem>
        <asp:ListItem Value="中线">中线</asp:ListItem>
        <asp:ListItem Value="长线">长线</asp:ListItem>
      </asp:DropDownList></td></tr>
    <tr><td>股票二：</td><td><asp:Label ID="lblCommT" runat="server" /><asp:TextBox ID="tbxCommT" runat="server" /></td></tr>
    <tr><td>类型二：</td><td><asp:Label ID="lblTypeT" runat="server" />
      <asp:DropDownList ID="ddlTypeT" runat="server">
        <asp:ListItem Value="短线">短线</asp:ListItem>
        <asp:ListItem Value="中线">中线</asp:ListItem>
        <asp:ListItem Value="长线">长线</asp:ListItem>
      </asp:DropDownList></td></tr>
    <tr><td>股票三：</td><td><asp:Label ID="lblCommS" runat="server" /><asp:TextBox ID="tbxCommS" runat="server" /></td></tr>
    <tr><td>类型三：</td><td><asp:Label ID="lblTypeS" runat="server" />
      <asp:DropDownList ID="ddlTypeS" runat="server">
        <asp:ListItem Value="短线">短线</asp:ListItem>
        <asp:ListItem Value="中线">中线</asp:ListItem>
        <asp:ListItem Value="长线">长线</asp:ListItem>
      </asp:DropDownList></td></tr>
    <tr><td>数量：</td><td><asp:Label ID="lblCount" runat="server" /><asp:TextBox ID="tbxCount" runat="server" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbxCount" ErrorMessage="请输入数量" Display="Dynamic" />
      <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="tbxCount" ValidationExpression="\d+" ErrorMessage="数量须为数字" Display="Dynamic" /></td></tr>
    <tr><td></td><td><asp:Button ID="btnOk" runat="server" Text="确定" OnClick="btnOk_Click" /> <input type="reset" id="btnRest" runat="server" value="重置" /></td></tr>
  </table>
</form>
</body>
</html>
