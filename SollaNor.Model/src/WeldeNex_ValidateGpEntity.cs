/*
 * Holds one trade record: name, code, buy and sell time and price, a type, one more text value and
 * a linked title id, all separate get/set properties. The buy and sell values are kept apart with
 * no derived field, so any gain must be worked out by the caller from the two price strings.
 */
using System;

namespace SollaNor.Model
{
    /// <summary>
    /// WeldeNex_ValidateGp 的摘要说明
    /// </summary>
    [Serializable()]
    public class WeldeNex_ValidateGpEntity
    {
        public WeldeNex_ValidateGpEntity()
        { }
        #region Model
        /// <summary>
        /// This field has no initializer, so it is null on a new instance.
        /// </summary>
        private string _DataTable_Action_;
        public string DataTable_Action_
        {
            set { _DataTable_Action_ = value; }
            get { return _DataTable_Action_; }
        }
        private int _ValidateGpID;
        private string _V_GpName = "";
        private string _V_GpCode = "";
        private string _V_BuyTime = "";
        /// <summary>
        /// Prices are strings, so working out a return means parsing both. For example, buy "10.00"
        /// and sell "11.50" give (11.50 - 10.00) / 10.00 = 15%. The empty defaults fail parsing.
        /// </summary>
        private string _V_BuyMoney = "";
        /// <summary>
        /// The sell time and price start empty, and no member records whether they have been
        /// filled.
        /// </summary>
        private string _V_SellTime = "";
        private string _V_SellMoney = "";
        private string _V_Type = "";
        private string _V_GetUp = "";
        /// <summary>
        /// The title link is a bare int, 0 by default, with no check against any
        /// WeldeNex_TitleEntity.TitleID.
        /// </summary>
        private int _V_TitleID;
        /// <summary>
        /// 自动编号
        /// </summary>
        public int ValidateGpID
        {
            set { _ValidateGpID = value; }
            get { return _ValidateGpID; }
        }
        /// <summary>
        /// 股票名称
        /// </summary>
        public string V_GpName
        {
            set { _V_GpName = value; }
            get { return _V_GpName; }
        }
        /// <summary>
        /// 股票代码
        /// </summary>
        public string V_GpCode
        {
            set { _V_GpCode = value; }
            get { return _V_GpCode; }
        }
        /// <summary>
        /// 买入时间
        /// </summary>
        public string V_BuyTime
        {
            set { _V_BuyTime = value; }
            get { return _V_BuyTime; }
        }
        /// <summary>
        /// 买入价
        /// </summary>
        public string V_BuyMoney
        {
            set { _V_BuyMoney = value; }
            get { return _V_BuyMoney; }
        }
        /// <summary>
        /// 卖出时间
        /// </summary>
        public string V_SellTime
        {
            set { _V_SellTime = value; }
            get { return _V_SellTime; }
        }
        /// <summary>
        /// 卖出价
        /// </summary>
        public string V_SellMoney
        {
            set { _V_SellMoney = value; }
            get { return _V_SellMoney; }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public string V_Type
        {
            set { _V_Type = value; }
            get { return _V_Type; }
        }
        /// <summary>
        /// "连涨"
        /// </summary>
        public string V_GetUp
        {
            set { _V_GetUp = value; }
            get { return _V_GetUp; }
        }
        /// <summary>
        /// 标题ID
        /// </summary>
        public int V_TitleID
        {
            set { _V_TitleID = value; }
            get { return _V_TitleID; }
        }
        #endregion Model
    }
}
