<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_CommGp" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>专家荐股</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_CommGpManager.aspx?cmd=add">添加推荐</a></p>
  <h1>专家荐股</h1>
  <asp:GridView ID="gv" runat="server" AutoGenerateColumns="False" DataKeyNames="CommendGpID" OnRowDeleting="gv_RowDeleting">
    <Columns>
      <asp:BoundField DataField="CommendGpID" HeaderText="编号" />
      <asp:BoundField DataField="C_Time" HeaderText="日期" />
      <asp:BoundField DataField="C_GpNameO" HeaderText="股票一" />
      <asp:BoundField DataField="C_TypeO" HeaderText="类型一" />
      <asp:BoundField DataField="C_GpNameT" HeaderText="股票二" />
      <asp:BoundField DataField="C_TypeT" HeaderText="类型二" />
      <asp:BoundField DataField="C_GpNameS" HeaderText="股票三" />
      <asp:BoundField DataField="C_TypeS" HeaderText="类型三" />
      <asp:BoundField DataField="C_Count" HeaderText="数量" />
      <asp:TemplateField HeaderText="操作">
        <ItemTemplate>
          <a href='Admin_CommGpManager.aspx?cmd=look&amp;id=<%# Eval("CommendGpID") %>'>查看</a>
          <a href='Admin_CommGpManager.aspx?cmd=edit&amp;id=<%# Eval("CommendGpID") %>'>编辑</a>
        </ItemTemplate>
      </asp:TemplateField>
      <asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
    </Columns>
  </asp:GridView>
  <webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
</form>
</body>
</html>
