<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_History" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>历史战绩</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_DataArchive.aspx?cmd=add">添加战绩</a></p>
  <h1>历史战绩</h1>
  <asp:GridView ID="gv" runat="server" AutoGenerateColumns="False" DataKeyNames="HistoryID" OnRowDeleting="gv_RowDeleting">
    <Columns>
      <asp:BoundField DataField="HistoryID" HeaderText="编号" />
      <asp:BoundField DataField="H_Time" HeaderText="日期" />
      <asp:BoundField DataField="H_GpName" HeaderText="股票名称" />
      <asp:BoundField DataField="H_GpCode" HeaderText="股票代码" />
      <asp:BoundField DataField="H_Type" HeaderText="类型" />
      <asp:BoundField DataField="H_Goup" HeaderText="收益" />
      <asp:TemplateField HeaderText="操作">
        <ItemTemplate>
          <a href='Admin_DataArchive.aspx?cmd=look&amp;id=<%# Eval("HistoryID") %>'>查看</a>
          <a href='Admin_DataArchive.aspx?cmd=edit&amp;id=<%# Eval("HistoryID") %>'>编辑</a>
        </ItemTemplate>
      </asp:TemplateField>
      <asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
    </Columns>
  </asp:GridView>
  <webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
</form>
</body>
</html>
