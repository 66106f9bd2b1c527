/*
 * Builds regular-expression text that matches a repeating template tag named by TableName, and
 * holds the page size, query and HTML pieces a caller can fill in after a match. GetRegularExp
 * wraps the opening-tag pattern from GetTopRegularExp in two alternatives: one with top, item,
 * alter and foot sections, and one with a plain body. Only TableName is read here; the other
 * properties are just stored.
 */
using System.Text;
using SollaNor.Common;
using SollaNor.Model;

namespace SollaNor.DALFactory
{
	/// <summary>
	/// 重复标签类型解析标签操作类
	/// </summary>
	public class WeldeNex_RepeatTemp : ITemplets
	{
		private int _pageSize;
		/// <summary>
		/// 分页显示大小
		/// </summary>
		public int PageSize
		{
			get{ return _pageSize;}
			set{ _pageSize = value;}
		}

		private string _tableName;
		/// <summary>
		/// 表名
		/// </summary>
		public string TableName
		{
			get{ return _tableName;}
			set{ _tableName = value;}
		}

		private string _topHtml;
		/// <summary>
		/// 头部html
		/// </summary>
		public string TopHtml
		{
			get{ return _topHtml;}
			set{ _topHtml = value;}
		}

		private string _itemHtml;
		/// <summary>
		/// 主体html
		/// </summary>
		public string ItemHtml
		{
			get{ return _itemHtml;}
			set{ _itemHtml = value;}
		}

		private string _alterHtml;
		/// <summary>
		/// 交替html
		/// </summary>
		public string AlterHtml
		{
			get{ return _alterHtml;}
			set{ _alterHtml = value;}
		}

		private string _footHtml;
		/// <summary>
		/// 脚部html
		/// </summary>
		public string FootHtml
		{
			get{ return _footHtml;}
			set{ _footHtml = value;}
		}
      
		private string _fullTag;
		/// <summary>
		/// 真正执行的标签
		/// </summary>
		public string FullTag
		{
			get{ return _fullTag;}
			set{ _fullTag = value;}
		}

		private QueryParam _qp;
		/// <summary>
		/// 查询语句
		/// </summary>
		public QueryParam Qp
		{
			get{ return _qp;}
			set{ _qp = value;}
		}

		/// <summary>
		/// 获取标签的头部正则表
		/// </summary>
		public string GetTopRegularExp()
		{
			StringBuilder regular = new StringBuilder();
			regular.Append("{" + TempletsHelper.tempPrefix + ":");
			regular.Append("(");
			regular.Append("?<tablename>");
			// TableName is appended without escaping, so any regex metacharacters in it act as
			// pattern syntax.
			regular.Append(TableName);
			regular.Append(")");
			regular.Append("(");
			regular.Append("?<parameters>");
			// Each parameter is a comma, a name with no "=", then a non-empty double-quoted value;
			// for example ,count="10",order="id" is captured whole in the parameters group.
			regular.Append("(,[^=]+=\"[^\"]+\")*");
			regular.Append(")");
			// Allows at most one character other than "/" before the closing brace, so an opening
			// tag ending in "/}" does not match.
			regular.Append("[^/]?}");
			return regular.ToString();
		}

		/// <summary>
		/// 获取标签的正则表达式
		/// </summary>
		/// <param name="tablename">自定义标签名称</param>
		/// <returns></returns>
		public string GetRegularExp(string tablename)
		{
			// The tablename argument is not used; section tags are built from the TableName
			// property, so with TableName "News" the item tag ends in ":News_item}".
			string formatString = "{0}"+TempletsHelper.tempPrefix+":"+ TableName + "_{1}";
			// Text between sections may not contain "{", so a stray brace between sections makes
			// the first alternative fail.
			string outString = "[^{]*";
			StringBuilder regular = new StringBuilder();
			regular.Append("(");
			regular.Append(GetTopRegularExp());
			regular.Append(outString);
			regular.Append("(");
			regular.Append("?<top>");
			regular.Append(string.Format(formatString, "{", "top}"));
			// The lazy .*? stops at the first matching close tag; "." skips newlines unless the
			// caller matches with Singleline.
			regular.Append(".*?");
			regular.Append(string.Format(formatString, "{/", "top}"));
			regular.Append(")?");
			regular.Append(outString);
			regular.Append("(");
			regular.Append("?<item>");
			regular.Append(string.Format(formatString, "{", "item}"));
			regular.Append(".*?");
			regular.Append(string.Format(formatString, "{/", "item}"));
			// The item section is the only required one; top, alter and foot may each be absent.
			regular.Append(")");
			regular.Append(outString);
			regular.Append("(");
			regular.Append("?<alter>");
			regular.Append(string.Format(formatString, "{", "alter}"));
			regular.Append(".*?");
			regular.Append(string.Format(formatString, "{/", "alter}"));
			regular.Append(")?");
			regular.Append(outString);
			regular.Append("(");
			regular.Append("?<foot>");
			regular.Append(string.Format(formatString, "{", "foot}"));
			regular.Append(".*?");
			regular.Append(string.Format(formatString, "{/", "foot}"));
			regular.Append(")?");
			regular.Append(outString);
			regular.Append("{/"+TempletsHelper.tempPrefix+":" + TableName + "}");
			regular.Append(")");
			// Second alternative for a tag without sections, whose whole body is captured as temp;
			// it is tried when the sectioned form fails at a position.
			regular.Append("|");
			regular.Append("(");
			regular.Append(GetTopRegularExp());
			regular.Append("(");
			regular.Append("?<temp>");
			regular.Append(".*?");
			regular.Append(")");
			regular.Append("{/"+TempletsHelper.tempPrefix+ ":" + TableName + "}");
			regular.Append(")");
			return regular.ToString();
		}
	}
}
