<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_CustomPageManager" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>自定义页面</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_CustomPageManager.aspx?cmd=add">添加页面</a></p>
  <h1>自定义页面</h1>
  <table>
    <tr id="idTr" runat="server">
      <td>ID</td>
      <td><asp:Label ID="lblID" runat="server" /></td>
    </tr>
    <tr>
      <td>文件路径</td>
      <td><asp:TextBox ID="tbxPath" runat="server" /> 如 /about/a.htm</td>
    </tr>
    <tr>
      <td>使用模板</td>
      <td><asp:CheckBox ID="cbxIstemp" runat="server" /> <asp:DropDownList ID="ddlType" runat="server" /></td>
    </tr>
    <tr>
      <td>标题</td>
      <td><asp:TextBox ID="tbxTitle" runat="server" /></td>
    </tr>
    <tr>
      <td>关键字</td>
      <td><asp:TextBox ID="tbxKeyword" runat="server" /></td>
    </tr>
    <tr>
      <td>描述</td>
      <td><asp:TextBox ID="tbxDesc" runat="server" /></td>
    </tr>
    <tr>
      <td>内容</td>
      <td><asp:TextBox ID="tbxContent" runat="server" TextMode="MultiLine" Rows="20" Columns="80" /></td>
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
