<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_NewType" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>新闻分类</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_New.aspx">新闻管理</a></p>
  <h1>新闻分类</h1>
  <asp:GridView ID="gv" runat="server" AutoGenerateColumns="false" OnRowDeleting="gv_RowDeleting"
    OnRowEditing="gv_RowEditing" OnRowUpdating="gv_RowUpdating" OnRowCancelingEdit="gv_RowCancelingEdit" OnRowCommand="gv_RowCommand">
    <Columns>
      <asp:BoundField DataField="NewTypeID" HeaderText="ID" ReadOnly="true" />
      <asp:TemplateField HeaderText="名称">
        <ItemTemplate><%# Eval("T_Title") %></ItemTemplate>
        <EditItemTemplate><asp:TextBox ID="tbxName" runat="server" Text='<%# Eval("T_Title") %>' /></EditItemTemplate>
      </asp:TemplateField>
      <asp:TemplateField HeaderText="显示">
        <ItemTemplate><%# Convert.ToBoolean(Eval("IsShow")) ? "是" : "否" %></ItemTemplate>
        <EditItemTemplate><asp:CheckBox ID="cbxIsShow" runat="server" Checked='<%# Convert.ToBoolean(Eval("IsShow")) %>' /></EditItemTemplate>
      </asp:TemplateField>
      <asp:TemplateField HeaderText="采集规则">
        <ItemTemplate><%# Eval("P_Name") %></ItemTemplate>
        <EditItemTemplate><asp:DropDownList ID="ddlCollList" runat="server" /></EditItemTemplate>
      </asp:TemplateField>
      <asp:TemplateField HeaderText="排序">
        <ItemTemplate>
          <asp:LinkButton ID="lbtnUp" runat="server" CommandName="up" CommandArgument='<%# Eval("NewTypeID") + "|" + Eval("SortID") %>' Text="上移" />
          <asp:LinkButton ID="lbtnDown" runat="server" CommandName="down" CommandArgument='<%# Eval("NewTypeID") + "|" + Eval("SortID") %>' Text="下移" />
        </ItemTemplate>
      </asp:TemplateField>
      <asp:TemplateField HeaderText="采集">
        <ItemTemplate>
          <asp:LinkButton ID="lbtnColl" runat="server" CommandName="coll" CommandArgument='<%# Eval("NewTypeID") + "|" + Eval("PatternID") %>'
            Visible='<%# Convert.ToInt32(Eval("PatternID")) != 0 %>' Text="采集" />
        </ItemTemplate>
      </asp:TemplateField>
      <asp:CommandField ShowEditButton="true" EditText="编辑" UpdateText="更新" CancelText="取消" />
      <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
    </Columns>
  </asp:GridView>
  <webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
  <h2>添加分类</h2>
  <table>
    <tr>
      <td>名称</td>
      <td><asp:TextBox ID="tbxName" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbxName" ErrorMessage="请填写名称" ValidationGroup="add" /></td>
    </tr>
    <tr>
      <td>显示</td>
      <td><asp:RadioButtonList ID="rbtnIsShow" runat="server" RepeatDirection="Horizontal">
          <asp:ListItem Value="1" Selected="True">是</asp:ListItem>
          <asp:ListItem Value="0">否</asp:ListItem>
        </asp:RadioButtonList></td>
    </tr>
    <tr>
      <td>采集规则</td>
      <td><asp:DropDownList ID="ddlColl" runat="server" /></td>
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
