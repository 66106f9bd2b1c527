<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_Actual" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>会员实盘</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_ActualManager.aspx?cmd=add">添加实盘</a></p>
  <h1>会员实盘</h1>
  <asp:GridView ID="gv" runat="server" AutoGenerateColumns="False" DataKeyNames="ActualID" OnRowDeleting="gv_RowDeleting">
    <Columns>
      <asp:BoundField DataField="ActualID" HeaderText="编号" />
      <asp:BoundField DataField="A_BuyTime" HeaderText="介入日期" />
      <asp:BoundField DataField="A_GpName" HeaderText="股票名称" />
      <asp:BoundField DataField="A_GpCode" HeaderText="股票代码" />
      <asp:BoundField DataField="A_CountDay" HeaderText="持有天数" />
      <asp:BoundField DataField="A_Profit" HeaderText="收益" />
      <asp:TemplateField HeaderText="操作">
        <ItemTemplate>
          <a href='Admin_ActualManager.aspx?cmd=look&amp;id=<%# Eval("ActualID") %>'>查看</a>
          <a href='Admin_ActualManager.aspx?cmd=edit&amp;id=<%# Eval("ActualID") %>'>编辑</a>
        </ItemTemplate>
      </asp:TemplateField>
      <asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
    </Columns>
  </asp:GridView>
  <webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
</form>
</body>
</html>
