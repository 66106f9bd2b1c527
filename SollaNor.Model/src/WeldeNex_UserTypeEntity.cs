/*
 * Describes one user type (id, name, an integer count, profit and price text, and an integer
 * level) as plain get/set properties with no logic.
 */
using System;

namespace SollaNor.Model
{
    /// <summary>
    /// WeldeNex_UserType 的摘要说明
    /// </summary>
    [Serializable()]
    public class WeldeNex_UserTypeEntity
    {
        public WeldeNex_UserTypeEntity()
        { }
        #region Model
        private string _DataTable_Action_;
        public string DataTable_Action_
        {
            set { _DataTable_Action_ = value; }
            get { return _DataTable_Action_; }
        }
        private int _UserTypeID;
        private string _U_TypeName = "";
        /// <summary>
        /// The count and the level start at 0 and accept any int, negative values included.
        /// </summary>
        private int _U_GpCount;
        private string _U_Profit = "";
        /// <summary>
        /// Price and profit are strings, so numeric comparison or sorting needs parsing first;
        /// compared as text, "100" sorts before "20" because '1' comes before '2'.
        /// </summary>
        private string _U_Price = "";
        /// <summary>
        /// Nothing here orders types by level or requires levels to be unique.
        /// </summary>
        private int _U_Level;
        /// <summary>
        /// 自动编号
        /// </summary>
        public int UserTypeID
        {
            set { _UserTypeID = value; }
            get { return _UserTypeID; }
        }
        /// <summary>
        /// 类型名称
        /// </summary>
        public string U_TypeName
        {
            set { _U_TypeName = value; }
            get { return _U_TypeName; }
        }
        /// <summary>
        /// 股票数量
        /// </summary>
        public int U_GpCount
        {
            set { _U_GpCount = value; }
            get { return _U_GpCount; }
        }
        /// <summary>
        /// 预计盈利
        /// </summary>
        public string U_Profit
        {
            set { _U_Profit = value; }
            get { return _U_Profit; }
        }
        /// <summary>
        /// 价格
        /// </summary>
        public string U_Price
        {
            set { _U_Price = value; }
            get { return _U_Price; }
        }
        /// <summary>
        /// 等级
        /// </summary>
        public int U_Level
        {
            set { _U_Level = value; }
            get { return _U_Level; }
        }
        #endregion Model
    }
}
