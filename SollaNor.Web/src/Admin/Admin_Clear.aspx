<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_Clear" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>数据清理</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a></p>
  <h1>数据清理</h1>
  <h2>清除旧数据</h2>
  <table>
    <tr>
      <td>数据</td>
      <td><asp:CheckBoxList ID="cbxClearData" runat="server" RepeatDirection="Horizontal">
          <asp:ListItem Value="1">新闻</asp:ListItem>
          <asp:ListItem Value="2">会员</asp:ListItem>
        </asp:CheckBoxList></td>
    </tr>
    <tr>
      <td>清除</td>
      <td><asp:TextBox ID="tbxDays" runat="server" /> 天前的数据</td>
    </tr>
    <tr>
      <td></td>
      <td><asp:Button ID="btnClear" runat="server" Text="清除" OnClick="btnUpdate_Click" /></td>
    </tr>
  </table>
  <p><asp:Literal ID="ltTip" runat="server" /></p>
  <h2>清空股票数据</h2>
  <table>
    <tr>
      <td>数据</td>
      <td><asp:CheckBoxList ID="cbxClearGp" runat="server" RepeatDirection="Horizontal">
          <asp:ListItem Value="1">验证股票</asp:ListItem>
          <asp:ListItem Value="2">专家推荐</asp:ListItem>
          <asp:ListItem Value="3">历史战绩</asp:ListItem>
          <asp:ListItem Value="4">会员实战</asp:ListItem>
        </asp:CheckBoxList></td>
    </tr>
    <tr>
      <td></td>
      <td><asp:Button ID="Button1" runat="server" Text="清空" OnClick="Button1_Click" /></td>
    </tr>
  </table>
  <p><asp:Literal ID="ltmsg" runat="server" /></p>
</form>
</body>
</html>
