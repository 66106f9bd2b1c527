<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_ValidateGpManager" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>公开验证股票</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_ValidateGp.aspx">公开验证股票列表</a></p>
  <table>
    <tr id="idTr" runat="server"><td>编号：</td><td><asp:Label ID="lblID" runat="server" /></td></tr>
    <tr><td>验证标题：</td><td><asp:Label ID="lblTitle" runat="server" /><asp:DropDownList ID="ddlTitle" runat="server" /></td></tr>
    <tr><td>买入日期：</td><td><asp:Label ID="lblBuyTime" runat="server" /><asp:TextBox ID="tbxBuyTime" runat="server" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbxBuyTime" ErrorMessage="请输入买入日期" Display="Dynamic" /></td></tr>
    <tr><td>股票名称：</td><td><asp:Label ID="lblName" runat="server" /><asp:TextBox ID="tbxName" runat="server" /></td></tr>
    <tr><td>股票代码：</td><td><asp:Label ID="lblCode" runat="server" /><asp:TextBox ID="tbxCode" runat="server" /></td></tr>
    <tr><td>类型：</td><td><asp:Label ID="lblType" runat="server" />
      <asp:DropDownList ID="ddlType" runat="server">
        <asp:ListItem Value="短线">短线</asp:ListItem>
        <asp:ListItem Value="中线">中线</asp:ListItem>
        <asp:ListItem Value="长线">长线</asp:ListItem>
      </asp:DropDownList></td></tr>
    <tr><td>买入价：</td><td><asp:Label ID="lblBuyMoney" runat="server" /><asp:TextBox ID="tbxBuyMoney" runat="server" /></td></tr>
    <tr><td>卖出日期：</td><td><asp:Label ID="lblSellTime" runat="server" /><asp:TextBox ID="tbxSellTime" runat="server" /></td></tr>
    <tr><td>卖出价：</td><td><asp:Label ID="lblSellMoney" runat="server" /><asp:TextBox ID="tbxSellMoney" runat="server" /></td></tr>
    <tr><td>涨幅：</td><td><asp:Label ID="lblGetUp" runat="server" /><asp:TextBox ID="tbxGetUp" runat="server" /> （留空则按买入价与卖出价计算）</td></tr>
    <tr><td></td><td><asp:Button ID="btnOk" runat="server" Text="确定" OnClick="btnOk_Click" /> <input type="reset" id="btnRest" runat="server" value="重置" /></td></tr>
  </table>
</form>
</body>
</html>
