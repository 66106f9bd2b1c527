using SollaNor.Model;
using SollaNor.Common;

namespace SollaNor.DALFactory
{
	/// <summary>
	/// 标签类型解析标签操作接口
	/// </summary>
	public interface ITemplets
	{
		/// <summary>
		/// 表明
		/// </summary>
		string TableName 
		{ set; get;}
      
        /// <summary>
        /// Implementations build the pattern used to find this tag in templates.
        /// </summary>
        string GetRegularExp(string tableName);    //获取标签的正则表达式
    }
}
