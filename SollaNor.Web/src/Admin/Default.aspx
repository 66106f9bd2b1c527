<%@ Page Language="C#" MasterPageFile="~/Master/Admin.master" Inherits="SollaNor.Web.Admin.Default" %>
<asp:Content ID="c1" ContentPlaceHolderID="c1" runat="server">
  <h1>后台管理</h1>
  <ul>
    <li><a href="Admin_Config.aspx?cmd=look">网站设置</a></li>
    <li><a href="Admin_Templets.aspx">模板管理</a> (<a href="Admin_TempletsHelp.aspx">模板标签说明</a>)</li>
    <li><a href="Admin_CustomTemplets.aspx">自定义标签</a></li>
    <li><a href="Admin_CustomPageManager.aspx">自定义页面</a></li>
    <li><a href="Admin_Menu.aspx">信息页面</a></li>
    <li><a href="Admin_NewType.aspx">新闻分类</a></li>
    <li><a href="Admin_New.aspx">新闻管理</a></li>
    <li><a href="Admin_Pattern.aspx">采集规则</a></li>
    <li><a href="Admin_CommGp.aspx">专家荐股</a></li>
    <li><a href="Admin_Title.aspx">公开验证标题</a></li>
    <li><a href="Admin_ValidateGp.aspx">公开验证股票</a></li>
    <li><a href="Admin_History.aspx">历史战绩</a></li>
    <li><a href="Admin_Actual.aspx">会员实盘</a></li>
    <li><a href="Admin_UserType.aspx">会员类型</a></li>
    <li><a href="Admin_User.aspx">会员管理</a></li>
    <li><a href="Admin_Admin.aspx">管理员</a></li>
    <li><a href="Admin_Log.aspx">登录日志</a></li>
    <li><a href="Admin_Clear.aspx">数据清理</a></li>
    <li><a href="Admin_Fso.aspx">文件管理</a></li>
  </ul>
</asp:Content>
