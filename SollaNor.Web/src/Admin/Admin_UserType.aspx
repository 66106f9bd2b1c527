<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_UserType" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>会员类型</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_User.aspx">会员管理</a></p>
  <h1>会员类型</h1>
  <asp:GridView ID="gv" runat="server" AutoGenerateColumns="false" OnRowDeleting="gv_RowDeleting" OnRowEditing="gv_RowEditing"
    OnRowUpdating="gv_RowUpdating" OnRowCancelingEdit="gv_RowCancelingEdit" OnRowCommand="gv_RowCommand">
    <Columns>
      <asp:BoundField DataField="UserTypeID" HeaderText="编号" ReadOnly="true" />
      <asp:TemplateField HeaderText="类型名称">
        <ItemTemplate><%# Eval("U_TypeName") %></ItemTemplate>
        <EditItemTemplate><asp:TextBox ID="tbxName" runat="server" Text='<%# Eval("U_TypeName") %>' /></EditItemTemplate>
      </asp:TemplateField>
      <asp:TemplateField HeaderText="荐股数">
        <ItemTemplate><%# Eval("U_GpCount") %></ItemTemplate>
        <EditItemTemplate><asp:TextBox ID="tbxGpCount" runat="server" Text='<%# Eval("U_GpCount") %>' /></EditItemTemplate>
      </asp:TemplateField>
      <asp:TemplateField HeaderText="收益">
        <ItemTemplate><%# Eval("U_Profit") %></ItemTemplate>
        <EditItemTemplate><asp:TextBox ID="tbxProfit" runat="server" Text='<%# Eval("U_Profit") %>' /></EditItemTemplate>
      </asp:TemplateField>
      <asp:TemplateField HeaderText="价格">
        <ItemTemplate><%# Eval("U_Price") %></ItemTemplate>
        <EditItemTemplate><asp:TextBox ID="tbxPrice" runat="server" Text='<%# Eval("U_Price") %>' /></EditItemTemplate>
      </asp:TemplateField>
      <asp:TemplateField HeaderText="排序">
        <ItemTemplate>
          <asp:LinkButton ID="lbtnUp" runat="server" CommandName="up" CommandArgument='<%# Eval("UserTypeID") + "|" + Eval("U_Level") %>' Text="上移" CausesValidation="false" />
          <asp:LinkButton ID="lbtnDown" runat="server" CommandName="down" CommandArgument='<%# Eval("UserTypeID") + "|" + Eval("U_Level") %>' Text="下移" CausesValidation="false" />
        </ItemTemplate>
      </asp:TemplateField>
      <asp:CommandField ShowEditButton="true" EditText="编辑" UpdateText="更新" CancelText="取消" CausesValidation="false" />
      <asp:CommandField ShowDeleteButton="true" DeleteText="删除" CausesValidation="false" />
    </Columns>
  </asp:GridView>
  <webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
  <h2>添加会员类型</h2>
  <table>
    <tr><td>类型名称：</td><td><asp:TextBox ID="tbxName" runat="server" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbxName" ErrorMessage="请输入类型名称" Display="Dynamic" /></td></tr>
    <tr><td>荐股数：</td><td><asp:TextBox ID="tbxGpCount" runat="server" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbxGpCount" ErrorMessage="请输入荐股数" Display="Dynamic" /></td></tr>
    <tr><td>收益：</td><td><asp:TextBox ID="tbxProfit" runat="server" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="tbxProfit" ErrorMessage="请输入收益" Display="Dynamic" /></td></tr>
    <tr id="ipTr" runat="server"><td>价格：</td><td><asp:TextBox ID="tbxMoney" runat="server" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="tbxMoney" ErrorMessage="请输入价格" Display="Dynamic" /></td></tr>
  </table>
  <p><asp:Button ID="btnOk" runat="server" Text="添加" OnClick="btnOk_Click" /> <input id="btnRest" type="reset" runat="server" value="重置" /></p>
</form>
</body>
</html>
