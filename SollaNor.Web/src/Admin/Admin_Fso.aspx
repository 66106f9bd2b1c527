<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_Fso" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>文件管理</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_Templets.aspx">模板管理</a></p>
  <h1>文件管理</h1>
  <table>
    <tr>
      <td><asp:TreeView ID="tvList" runat="server" OnSelectedNodeChanged="tvList_SelectedNodeChanged" /></td>
      <td>
        <table>
          <tr id="idTr" runat="server">
            <td>文件</td>
            <td><asp:Label ID="lblPath" runat="server" /></td>
          </tr>
          <tr>
            <td>内容</td>
            <td><asp:TextBox ID="tbxConten" runat="server" TextMode="MultiLine" Rows="30" Columns="100" /></td>
          </tr>
          <tr>
            <td></td>
            <td><asp:Button ID="btnOk" runat="server" Text="保存" OnClick="btnOk_Click" Enabled="false" />
              <input id="btnRest" runat="server" type="reset" value="重置" /></td>
          </tr>
        </table>
      </td>
    </tr>
  </table>
</form>
</body>
</html>
