<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_User" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>会员管理</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_UserType.aspx">会员类型</a> | <a href="Admin_UserManager.aspx?cmd=add">添加会员</a></p>
  <h1>会员管理</h1>
  <asp:GridView ID="gv" runat="server" AutoGenerateColumns="false" OnRowDeleting="gv_RowDeleting">
    <Columns>
      <asp:BoundField DataField="UserID" HeaderText="编号" />
      <asp:BoundField DataField="U_UserName" HeaderText="用户名" />
      <asp:BoundField DataField="U_TrueName" HeaderText="真实姓名" />
      <asp:BoundField DataField="U_TypeName" HeaderText="会员类型" />
      <asp:BoundField DataField="U_Tel" HeaderText="联系电话" />
      <asp:BoundField DataField="U_Money" HeaderText="资金" />
      <asp:BoundField DataField="U_JoinTime" HeaderText="注册时间" />
      <asp:TemplateField HeaderText="状态">
        <ItemTemplate><%# Eval("U_State").ToString() == "1" ? "已审核" : "未审核" %></ItemTemplate>
      </asp:TemplateField>
      <asp:TemplateField HeaderText="操作">
        <ItemTemplate>
          <a href="Admin_UserManager.aspx?cmd=look&amp;id=<%# Eval("UserID") %>">查看</a>
          <a href="Admin_UserManager.aspx?cmd=edit&amp;id=<%# Eval("UserID") %>">编辑</a>
          <a href="Admin_Contract.aspx?uid=<%# Eval("UserID") %>">合同</a>
          <asp:LinkButton ID="lbtnDel" runat="server" CommandName="Delete" Text="删除" />
        </ItemTemplate>
      </asp:TemplateField>
    </Columns>
  </asp:GridView>
  <webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
</form>
</body>
</html>
