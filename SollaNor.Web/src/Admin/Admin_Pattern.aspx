<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_Pattern" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>采集规则</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_PtManager.aspx?cmd=add">添加规则</a></p>
  <h1>采集规则</h1>
  <asp:GridView ID="gv" runat="server" AutoGenerateColumns="false" OnRowDeleting="gv_RowDeleting">
    <Columns>
      <asp:BoundField DataField="patternID" HeaderText="ID" />
      <asp:HyperLinkField DataTextField="P_Name" DataNavigateUrlFields="patternID" DataNavigateUrlFormatString="Admin_PtManager.aspx?cmd=look&amp;id={0}" HeaderText="名称" />
      <asp:BoundField DataField="P_Url" HeaderText="地址" />
      <asp:BoundField DataField="P_Count" HeaderText="条数" />
      <asp:BoundField DataField="P_ReqType" HeaderText="请求方式" />
      <asp:BoundField DataField="P_Encode" HeaderText="编码" />
      <asp:HyperLinkField Text="查看" DataNavigateUrlFields="patternID" DataNavigateUrlFormatString="Admin_PtManager.aspx?cmd=look&amp;id={0}" />
      <asp:HyperLinkField Text="编辑" DataNavigateUrlFields="patternID" DataNavigateUrlFormatString="Admin_PtManager.aspx?cmd=edit&amp;id={0}" />
      <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
    </Columns>
  </asp:GridView>
  <webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
</form>
</body>
</html>
