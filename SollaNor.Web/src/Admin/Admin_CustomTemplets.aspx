<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_CustomTemplets" ValidateRequest="false" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>自定义标签</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_CustomTemplets.aspx">添加标签</a> | <a href="Admin_TempletsHelp.aspx">模板标签说明</a></p>
  <h1>自定义标签</h1>
  <asp:GridView ID="gv" runat="server" AutoGenerateColumns="false" OnRowDeleting="gv_RowDeleting">
    <Columns>
      <asp:BoundField DataField="TempID" HeaderText="ID" />
      <asp:BoundField DataField="T_FieldName" HeaderText="名称" />
      <asp:BoundField DataField="T_Info" HeaderText="说明" />
      <asp:HyperLinkField Text="编辑" DataNavigateUrlFields="TempID" DataNavigateUrlFormatString="Admin_CustomTemplets.aspx?cmd=edit&amp;id={0}" />
      <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
    </Columns>
  </asp:GridView>
  <webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
  <h2>标签</h2>
  <p>模板中写 {GP:Config,fieldname="名称"/} 即输出该标签的内容。</p>
  <table>
    <tr>
      <td>名称</td>
      <td><asp:TextBox ID="tbxName" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbxName" ErrorMessage="请填写名称" /></td>
    </tr>
    <tr>
      <td>内容</td>
      <td><asp:TextBox ID="tbxValue" runat="server" TextMode="MultiLine" /></td>
    </tr>
    <tr>
      <td>说明</td>
      <td><asp:TextBox ID="tbxInfo" runat="server" /></td>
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
