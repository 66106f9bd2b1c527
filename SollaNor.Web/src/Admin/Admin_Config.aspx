<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_Config" ValidateRequest="false" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>网站设置</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_Config.aspx?cmd=look">查看设置</a> | <a href="Admin_Config.aspx?cmd=edit">修改设置</a></p>
  <h1>网站设置</h1>
  <table>
    <tr id="idTr" runat="server">
      <td>模板</td>
      <td><asp:Label ID="lblTemp" runat="server" /><asp:DropDownList ID="ddlTemp" runat="server" /></td>
    </tr>
    <tr>
      <td>网站名称</td>
      <td><asp:Label ID="lblName" runat="server" /><asp:TextBox ID="tbxName" runat="server" /></td>
    </tr>
    <tr>
      <td>网站地址</td>
      <td><asp:Label ID="lblUrl" runat="server" /><asp:TextBox ID="tbxUrl" runat="server" /></td>
    </tr>
    <tr>
      <td>公司名称</td>
      <td><asp:Label ID="lblComponName" runat="server" /><asp:TextBox ID="tbxComponName" runat="server" /></td>
    </tr>
    <tr>
      <td>关键字</td>
      <td><asp:Label ID="lblKeyWord" runat="server" /><asp:TextBox ID="tbxKeyWord" runat="server" /></td>
    </tr>
    <tr>
      <td>网站描述</td>
      <td><asp:Label ID="lblDesc" runat="server" /><asp:TextBox ID="tbxDesc" runat="server" TextMode="MultiLine" /></td>
    </tr>
    <tr>
      <td>公告</td>
      <td><asp:Label ID="lblNotice" runat="server" /><asp:TextBox ID="tbxNotice" runat="server" TextMode="MultiLine" /></td>
    </tr>
    <tr>
      <td>注册说明</td>
      <td><asp:Label ID="lblRegInfo" runat="server" /><asp:TextBox ID="tbxInfo" runat="server" TextMode="MultiLine" /></td>
    </tr>
    <tr>
      <td>合同名称</td>
      <td><asp:Label ID="lblPackName" runat="server" /><asp:TextBox ID="tbxPackName" runat="server" /></td>
    </tr>
    <tr>
      <td>会员审核提示</td>
      <td><asp:Label ID="lblUserMsg" runat="server" /><asp:TextBox ID="tbxUserMsg" runat="server" TextMode="MultiLine" /></td>
    </tr>
    <tr>
      <td>注册协议</td>
      <td><asp:Label ID="lblXy" runat="server" /><FCKeditorV2:FCKeditor ID="fckxy" runat="server" /></td>
    </tr>
    <tr id="lookTr" runat="server">
      <td></td>
      <td><a href="Admin_Config.aspx?cmd=edit">修改设置</a></td>
    </tr>
    <tr id="editTr" runat="server">
      <td></td>
      <td><asp:Button ID="btnOk" runat="server" Text="保存" OnClick="btnOk_Click" />
        <input id="btnRest" runat="server" type="reset" value="重置" /></td>
    </tr>
  </table>
</form>
</body>
</html>
