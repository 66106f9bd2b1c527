<%@ Page Language="C#" Inherits="SollaNor.Web.Admin.Admin_TempletsHelp" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>模板标签说明</title></head>
<body>
<form id="form1" runat="server">
  <p><a href="Default.aspx">后台首页</a> | <a href="Admin_Templets.aspx">模板管理</a> | <a href="Admin_CustomTemplets.aspx">自定义标签</a></p>
  <h1>模板标签说明</h1>
  <p>模板文件放在 templets/&lt;模板目录&gt;/ 下，使用启用的模板目录。标签名不区分大小写。</p>
  <h2>引入文件</h2>
  <pre>{GP:include,filename="head.htm"/}</pre>
  <p>换成模板目录下该文件的内容。</p>
  <h2>单个标签</h2>
  <pre>{GP:Config,fieldname="SiteName"/}
{GP:Config,fieldname="Notice",length="20"/}</pre>
  <p>fieldname 可取 SiteName、SiteUrl、CompanyName、Notice、keyWords、Description（网站设置中的值），
    Templets（当前模板目录的地址，如 /templets/default/），或自定义标签的名称（换成该标签的内容）。
    length 可选，截取为该长度。</p>
  <h2>循环标签</h2>
  <pre>{GP:news,type="get->id",num="10",pagenum="get->page",pageid="p1"}
  {GP:news_top}……{/GP:news_top}
  {GP:news_item}&lt;li&gt;{GP:news,fieldname="N_Title",length="20"/}&lt;/li&gt;{/GP:news_item}
  {GP:news_alter}……{/GP:news_alter}
  {GP:news_foot}……{/GP:news_foot}
{/GP:news}</pre>
  <p>按标签名与参数名在 xml/QueryParam.xml 中取查询（没有参数时取 noparameter 查询），参数值填入查询条件；
    "get-&gt;名称" 取地址栏中该参数的值，没有值时忽略该参数。num 为条数，pagenum 为页码，pageid 为分页标签的标识。
    每条记录输出一次 item（偶数行有 alter 时用 alter），top 在最前输出一次，foot 在最后输出一次；
    不写这些段时，整段内容作为 item。循环内用 {GP:表名,fieldname="字段"/} 输出字段值。</p>
  <h2>分页标签</h2>
  <pre>{GP:page,pageid="p1"/}</pre>
  <p>换成循环标签（pageid 相同）的分页链接，地址中的 page 参数为页码。</p>
</form>
</body>
</html>
