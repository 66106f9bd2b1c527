<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_NewManager" ValidateRequest="false" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>新闻管理</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_New.aspx">新闻列表</a> | <a href="Admin_NewManager.aspx?cmd=add">添加新闻</a></p>
  <h1>新闻</h1>
  <table>
    <tr id="idTr" runat="server">
      <td>ID</td>
      <td><asp:Label ID="lblID" runat="server" /></td>
    </tr>
    <tr>
      <td>标题</td>
      <td><asp:Label ID="lblTitle" runat="server" /><asp:TextBox ID="tbxTitle" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbxTitle" ErrorMessage="请填写标题" /></td>
    </tr>
    <tr>
      <td>分类</td>
      <td><asp:Label ID="lblType" runat="server" /><asp:DropDownList ID="ddlType" runat="server" /></td>
    </tr>
    <tr>
      <td>来源</td>
      <td><asp:Label ID="lblSource" runat="server" /><asp:TextBox ID="tbxSource" runat="server" /></td>
    </tr>
    <tr>
      <td>点击</td>
      <td><asp:Label ID="lblHits" runat="server" /><asp:TextBox ID="tbxHits" runat="server" Text="0" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbxHits" ErrorMessage="请填写点击数" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="tbxHits" ValidationExpression="\d+" ErrorMessage="点击数须为数字" /></td>
    </tr>
    <tr>
      <td>时间</td>
      <td><asp:Label ID="lblTime" runat="server" /></td>
    </tr>
    <tr>
      <td>内容</td>
      <td><FCKeditorV2:FCKeditor ID="fckInfo" runat="server" /></td>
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
