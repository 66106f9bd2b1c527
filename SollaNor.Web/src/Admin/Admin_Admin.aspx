<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_Admin" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>管理员</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a></p>
  <h1>管理员</h1>
  <asp:GridView ID="gv" runat="server" AutoGenerateColumns="false" OnRowDeleting="gv_RowDeleting"
    OnRowEditing="gv_RowEditing" OnRowUpdating="gv_RowUpdating" OnRowCancelingEdit="gv_RowCancelingEdit">
    <Columns>
      <asp:BoundField DataField="AdminID" HeaderText="ID" ReadOnly="true" />
      <asp:TemplateField HeaderText="账号">
        <ItemTemplate><%# Eval("A_UserName") %></ItemTemplate>
        <EditItemTemplate><asp:TextBox ID="tbxUser" runat="server" Text='<%# Eval("A_UserName") %>' /></EditItemTemplate>
      </asp:TemplateField>
      <asp:TemplateField HeaderText="密码">
        <ItemTemplate>******</ItemTemplate>
        <EditItemTemplate><asp:TextBox ID="tbxPwd" runat="server" Text='<%# Eval("A_PassWord") %>' /></EditItemTemplate>
      </asp:TemplateField>
      <asp:CommandField ShowEditButton="true" EditText="编辑" UpdateText="更新" CancelText="取消" />
      <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
    </Columns>
  </asp:GridView>
  <webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
  <h2>添加管理员</h2>
  <table>
    <tr>
      <td>账号</td>
      <td><asp:TextBox ID="tbxUser" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbxUser" ErrorMessage="请填写账号" ValidationGroup="add" /></td>
    </tr>
    <tr>
      <td>密码</td>
      <td><asp:TextBox ID="tbxPwd" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbxPwd" ErrorMessage="请填写密码" ValidationGroup="add" /></td>
    </tr>
    <tr>
      <td>确认密码</td>
      <td><asp:TextBox ID="tbxConPwd" runat="server" TextMode="Password" />
        <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbxConPwd" ControlToCompare="tbxPwd" ErrorMessage="两次密码不一致" ValidationGroup="add" /></td>
    </tr>
    <tr>
      <td></td>
      <td><asp:Button ID="btnOk" runat="server" Text="添加" OnClick="btnOk_Click" ValidationGroup="add" />
        <input id="btnRest" runat="server" type="reset" value="重置" /></td>
    </tr>
  </table>
</form>
</body>
</html>
