<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_New" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>新闻管理</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_NewType.aspx">新闻分类</a> | <a href="Admin_NewManager.aspx?cmd=add">添加新闻</a></p>
  <h1>新闻管理</h1>
  <asp:GridView ID="gv" runat="server" AutoGenerateColumns="false" OnRowDeleting="gv_RowDeleting">
    <Columns>
      <asp:BoundField DataField="NewID" HeaderText="ID" />
      <asp:BoundField DataField="N_Title" HeaderText="标题" />
      <asp:BoundField DataField="N_TypeName" HeaderText="分类" />
      <asp:BoundField DataField="N_Source" HeaderText="来源" />
      <asp:BoundField DataField="N_Hits" HeaderText="点击" />
      <asp:BoundField DataField="N_DateTime" HeaderText="时间" />
      <asp:HyperLinkField Text="查看" DataNavigateUrlFields="NewID" DataNavigateUrlFormatString="Admin_NewManager.aspx?cmd=look&amp;id={0}" />
      <asp:HyperLinkField Text="编辑" DataNavigateUrlFields="NewID" DataNavigateUrlFormatString="Admin_NewManager.aspx?cmd=edit&amp;id={0}" />
      <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
    </Columns>
  </asp:GridView>
  <webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
</form>
</body>
</html>
