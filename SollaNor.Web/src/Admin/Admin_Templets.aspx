<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_Templets" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>模板管理</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_TempletsHelp.aspx">模板标签说明</a> | <a href="Admin_Config.aspx?cmd=look">网站设置</a></p>
  <h1>模板管理</h1>
  <asp:GridView ID="gv" runat="server" AutoGenerateColumns="false" OnRowDeleting="gv_RowDeleting"
    OnRowEditing="gv_RowEditing" OnRowUpdating="gv_RowUpdating" OnRowCancelingEdit="gv_RowCancelingEdit">
    <Columns>
      <asp:BoundField DataField="TempletsID" HeaderText="ID" ReadOnly="true" />
      <asp:TemplateField HeaderText="名称">
        <ItemTemplate><%# Eval("T_Name") %></ItemTemplate>
        <EditItemTemplate><asp:TextBox ID="tbxName" runat="server" Text='<%# Eval("T_Name") %>' /></EditItemTemplate>
      </asp:TemplateField>
      <asp:TemplateField HeaderText="目录">
        <ItemTemplate><%# Eval("T_Path") %></ItemTemplate>
        <EditItemTemplate><asp:TextBox ID="tbxPath" runat="server" Text='<%# Eval("T_Path") %>' /></EditItemTemplate>
      </asp:TemplateField>
      <asp:TemplateField HeaderText="启用">
        <ItemTemplate><%# Convert.ToBoolean(Eval("T_IsOpen")) ? "是" : "否" %></ItemTemplate>
        <EditItemTemplate><asp:CheckBox ID="cbxIsOpen" runat="server" Checked='<%# Convert.ToBoolean(Eval("T_IsOpen")) %>' /></EditItemTemplate>
      </asp:TemplateField>
      <asp:CommandField ShowEditButton="true" EditText="编辑" UpdateText="更新" CancelText="取消" />
      <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
    </Columns>
  </asp:GridView>
  <webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
  <h2>添加模板</h2>
  <table>
    <tr>
      <td>名称</td>
      <td><asp:TextBox ID="tbxName" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbxName" ErrorMessage="请填写名称" ValidationGroup="add" /></td>
    </tr>
    <tr>
      <td>目录（templets/ 下）</td>
      <td><asp:DropDownList ID="ddlTemplist" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="ddlTemplist" ErrorMessage="请选择目录" ValidationGroup="add" /></td>
    </tr>
    <tr>
      <td>启用</td>
      <td><asp:RadioButtonList ID="rbtnlist" runat="server" RepeatDirection="Horizontal">
          <asp:ListItem Value="1">是</asp:ListItem>
          <asp:ListItem Value="0" Selected="True">否</asp:ListItem>
        </asp:RadioButtonList></td>
    </tr>
    <tr>
      <td>说明</td>
      <td><asp:TextBox ID="tbxinfo" runat="server" /></td>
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
