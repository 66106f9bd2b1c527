<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_Title" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>公开验证标题</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_ValidateGp.aspx">公开验证股票</a></p>
  <h1>公开验证标题</h1>
  <asp:GridView ID="gv" runat="server" AutoGenerateColumns="False" DataKeyNames="TitleID"
    OnRowDeleting="gv_RowDeleting" OnRowEditing="gv_RowEditing" OnRowUpdating="gv_RowUpdating" OnRowCancelingEdit="gv_RowCancelingEdit">
    <Columns>
      <asp:BoundField DataField="TitleID" HeaderText="编号" ReadOnly="True" />
      <asp:TemplateField HeaderText="日期">
        <ItemTemplate><%# Eval("T_DateTime") %></ItemTemplate>
        <EditItemTemplate><asp:TextBox ID="tbxDate" runat="server" Text='<%# Eval("T_DateTime") %>' /></EditItemTemplate>
      </asp:TemplateField>
      <asp:TemplateField HeaderText="标题">
        <ItemTemplate><%# Eval("T_Content") %></ItemTemplate>
        <EditItemTemplate><asp:TextBox ID="tbxContent" runat="server" Text='<%# Eval("T_Content") %>' /></EditItemTemplate>
      </asp:TemplateField>
      <asp:CommandField ShowEditButton="True" EditText="编辑" UpdateText="更新" CancelText="取消" CausesValidation="False" />
      <asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
    </Columns>
  </asp:GridView>
  <webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
  <h2>添加标题</h2>
  <p>日期：<asp:TextBox ID="tbxDate" runat="server" /> （如 xx月xx日）</p>
  <p>标题：<asp:TextBox ID="tbxTitle" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbxTitle" ErrorMessage="请输入标题" Display="Dynamic" /></p>
  <p><asp:Button ID="btnOk" runat="server" Text="添加" OnClick="btnOk_Click" /> <input type="reset" id="btnRest" runat="server" value="重置" /></p>
</form>
</body>
</html>
