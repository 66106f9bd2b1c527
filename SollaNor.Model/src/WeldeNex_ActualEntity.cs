/*
 * Holds one row of holding data as plain mutable properties, each a get/set pair over its own
 * private field, with no logic, validation or conversion between them. The properties do not
 * depend on each other, so callers may set them in any order. The [Serializable] attribute lets
 * formatters that walk fields persist or copy the object.
 */
using System;

namespace SollaNor.Model
{
    /// <summary>
    /// 实战跟踪
    /// WeldeNex_Actual 的摘要说明
    /// </summary>
    [Serializable()]
    public class WeldeNex_ActualEntity
    {
        public WeldeNex_ActualEntity()
        { }
        #region Model
        /// <summary>
        /// This field has no initializer, so DataTable_Action_ reads null on a new instance until
        /// it is set, while the other string fields start as empty strings.
        /// </summary>
        private string _DataTable_Action_;
        public string DataTable_Action_
        {
            set { _DataTable_Action_ = value; }
            get { return _DataTable_Action_; }
        }
        private int _ActualID;
        private string _A_GpName = "";
        private string _A_GpCode = "";
        private string _A_BuyTime = "";
        /// <summary>
        /// The day count and profit are held as text, and nothing here parses or range-checks them,
        /// so any string, including an empty one, is kept as given.
        /// </summary>
        private string _A_CountDay = "";
        private string _A_Profit = "";
        /// <summary>
        /// 自动编号
        /// </summary>
        public int ActualID
        {
            set { _ActualID = value; }
            get { return _ActualID; }
        }
        /// <summary>
        /// 股票名称
        /// </summary>
        public string A_GpName
        {
            set { _A_GpName = value; }
            get { return _A_GpName; }
        }
        /// <summary>
        /// 股票代码
        /// </summary>
        public string A_GpCode
        {
            set { _A_GpCode = value; }
            get { return _A_GpCode; }
        }
        /// <summary>
        /// 开始时间
        /// </summary>
        public string A_BuyTime
        {
            set { _A_BuyTime = value; }
            get { return _A_BuyTime; }
        }
        /// <summary>
        /// 持股天数
        /// </summary>
        public string A_CountDay
        {
            set { _A_CountDay = value; }
            get { return _A_CountDay; }
        }
        /// <summary>
        /// 盈利(%)
        /// </summary>
        public string A_Profit
        {
            set { _A_Profit = value; }
            get { return _A_Profit; }
        }
        #endregion Model
    }
}
