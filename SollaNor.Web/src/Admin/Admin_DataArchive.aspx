<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_HistoryManager" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>历史战绩</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_History.aspx">历史战绩列表</a></p>
  <table>
    <tr id="idTr" runat="server"><td>编号：</td><td><asp:Label ID="lblID" runat="server" /></td></tr>
    <tr><td>日期：</td><td><asp:Label ID="lblBuyTime" runat="server" /><asp:TextBox ID="tbxBuyTime" runat="server" /></td></tr>
    <tr><td>股票名称：</td><td><asp:Label ID="lblName" runat="server" /><asp:TextBox ID="tbxName" runat="server" /></td></tr>
    <tr><td>股票代码：</td><td><asp:Label ID="lblCode" runat="server" /><asp:TextBox ID="tbxCode" runat="server" /></td></tr>
    <tr><td>类型：</td><td><asp:Label ID="lblType" runat="server" />
      <asp:DropDownList ID="ddlType" runat="server">
        <asp:ListItem Value="短线">短线</asp:ListItem>
        <asp:ListItem Value="中线">中线</asp:ListItem>
        <asp:ListItem Value="长线">长线</asp:ListItem>
      </asp:DropDownList></td></tr>
    <tr><td>收益：</td><td><asp:Label ID="lblProfit" runat="server" /><asp:TextBox ID="tbxProfit" runat="server" /></td></tr>
    <tr><td></td><td><asp:Button ID="btnOk" runat="server" Text="确定" OnClick="btnOk_Click" /> <input type="reset" id="btnRest" runat="server" value="重置" /></td></tr>
  </table>
</form>
</body>
</html>
