<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_ValidateGp" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>公开验证股票</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_ValidateGpManager.aspx?cmd=add">添加验证股票</a> | <a href="Admin_Title.aspx">公开验证标题</a></p>
  <h1>公开验证股票</h1>
  <asp:GridView ID="gv" runat="server" AutoGenerateColumns="False" DataKeyNames="ValidateGpID" OnRowDeleting="gv_RowDeleting">
    <Columns>
      <asp:BoundField DataField="ValidateGpID" HeaderText="编号" />
      <asp:BoundField DataField="V_GpName" HeaderText="股票名称" />
      <asp:BoundField DataField="V_GpCode" HeaderText="股票代码" />
      <asp:BoundField DataField="V_Type" HeaderText="类型" />
      <asp:BoundField DataField="V_BuyTime" HeaderText="买入日期" />
      <asp:BoundField DataField="V_BuyMoney" HeaderText="买入价" />
      <asp:BoundField DataField="V_SellTime" HeaderText="卖出日期" />
      <asp:BoundField DataField="V_SellMoney" HeaderText="卖出价" />
      <asp:BoundField DataField="V_GetUp" HeaderText="涨幅" />
      <asp:TemplateField HeaderText="操作">
        <ItemTemplate>
          <a href='Admin_ValidateGpManager.aspx?cmd=look&amp;id=<%# Eval("ValidateGpID") %>'>查看</a>
          <a href='Admin_ValidateGpManager.aspx?cmd=edit&amp;id=<%# Eval("ValidateGpID") %>'>编辑</a>
        </ItemTemplate>
      </asp:TemplateField>
      <asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
    </Columns>
  </asp:GridView>
  <webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
</form>
</body>
</html>
