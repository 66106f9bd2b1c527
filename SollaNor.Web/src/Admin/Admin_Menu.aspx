<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_Menu" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>信息页面</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_MenuManager.aspx?cmd=add">添加页面</a></p>
  <h1>信息页面</h1>
  <asp:GridView ID="gv" runat="server" AutoGenerateColumns="false" OnRowDeleting="gv_RowDeleting">
    <Columns>
      <asp:BoundField DataField="MenuID" HeaderText="ID" />
      <asp:HyperLinkField DataTextField="M_Name" DataNavigateUrlFields="MenuID" DataNavigateUrlFormatString="Admin_MenuManager.aspx?cmd=look&amp;id={0}" HeaderText="名称" />
      <asp:HyperLinkField Text="前台" DataNavigateUrlFields="MenuID" DataNavigateUrlFormatString="/Info.aspx?id={0}" Target="_blank" />
      <asp:HyperLinkField Text="查看" DataNavigateUrlFields="MenuID" DataNavigateUrlFormatString="Admin_MenuManager.aspx?cmd=look&amp;id={0}" />
      <asp:HyperLinkField Text="编辑" DataNavigateUrlFields="MenuID" DataNavigateUrlFormatString="Admin_MenuManager.aspx?cmd=edit&amp;id={0}" />
      <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
    </Columns>
  </asp:GridView>
  <webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
</form>
</body>
</html>
