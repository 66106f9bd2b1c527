<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_Log" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>登录日志</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a></p>
  <h1>登录日志</h1>
  <asp:GridView ID="gv" runat="server" AutoGenerateColumns="false">
    <Columns>
      <asp:BoundField DataField="L_Time" HeaderText="时间" />
      <asp:BoundField DataField="L_IP" HeaderText="IP" />
      <asp:BoundField DataField="A_UserName" HeaderText="管理员" />
    </Columns>
  </asp:GridView>
  <webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
</form>
</body>
</html>
