namespace SollaNor.Common
{
    /// <summary>
    /// 分页查询参数
    /// </summary>
    public class QueryParam
    {
        /// <summary>
        /// 表名（可带联接）
        /// </summary>
        public string TableName { get; set; }
        /// <summary>
        /// 返回字段
        /// </summary>
        public string ReturnFields { get; set; }
        /// <summary>
        /// 条件，带自己的 " Where "
        /// </summary>
        public string Where { get; set; }
        /// <summary>
        /// 排序字段
        /// </summary>
        public string Orderfld { get; set; }
        /// <summary>
        /// 排序方式：1 降序，其它升序
        /// </summary>
        public int OrderType { get; set; }
        /// <summary>
        /// 页码，从1开始
        /// </summary>
        public int PageIndex { get; set; } = 1;
        /// <summary>
        /// 页大小，默认不分页
        /// </summary>
        public int PageSize { get; set; } = int.MaxValue;
    }
}
