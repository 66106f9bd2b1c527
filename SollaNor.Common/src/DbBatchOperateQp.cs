namespace SollaNor.Common
{
    /// <summary>
    /// 批量操作类型
    /// </summary>
    public enum DbOperaType
    {
        Update,
        Delete
    }

    /// <summary>
    /// 数据表操作
    /// </summary>
    public enum DataTableAction
    {
        Insert,
        Update
    }

    /// <summary>
    /// 批量操作数据库参数
    /// </summary>
    public class DbBatchOperateQp
    {
        public string TableName { get; set; }
        /// <summary>
        /// "Update" 或 "Delete"
        /// </summary>
        public string DbOperateName { get; set; }
        /// <summary>
        /// 更新的字段及值
        /// </summary>
        public string UpdateSQL { get; set; }
        /// <summary>
        /// 条件，不带 Where；为空时作用于整表
        /// </summary>
        public string Where { get; set; }

        /// <summary>
        /// 生成批量操作的sql
        /// </summary>
        public string GetOperaSQL()
        {
            string where = string.IsNullOrEmpty(Where) ? "" : " Where " + Where;
            if (DbOperateName == DbOperaType.Delete.ToString())
            {
                return string.Format("Delete From {0}{1}", TableName, where);
            }
            return string.Format("Update {0} Set {1}{2}", TableName, UpdateSQL, where);
        }
    }
}
