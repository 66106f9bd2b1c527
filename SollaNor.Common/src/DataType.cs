using System.Data.SqlClient;
using System.Data.OleDb;

namespace SollaNor.Common
{
    #region 数据字典

    /// <summary>
    /// 数据类型枚举
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// 整数
        /// </summary>
        Int = 1,
        /// <summary>
        /// 字符串
        /// </summary>
        Str = 2,
        /// <summary>
        /// 布尔型
        /// </summary>
        Bool = 3,
        /// <summary>
        /// 时间，变长
        /// </summary>
        Time = 4
    }
    #endregion

}
