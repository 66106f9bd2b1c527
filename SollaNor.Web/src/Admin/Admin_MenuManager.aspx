<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_MenuManager" ValidateRequest="false" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>信息页面</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_Menu.aspx">信息页面</a> | <a href="Admin_MenuManager.aspx?cmd=add">添加页面</a></p>
  <h1>信息页面</h1>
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
      <td>内容</td>
      <td><FCKeditorV2:FCKeditor ID="FckHtml" runat="server" /></td>
    </tr>
    <tr>
      <td></td>
      <td><asp:Button ID="btnOk" runat="server" Text="保存" OnClick="btnOk_Click" />
        <input id="btnRest" runat="server" type="reset" value="重置" /></td>
    </tr>
  </table>
</form>
</body>
</html>
