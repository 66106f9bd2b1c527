/*
 * Holds one payment account entry (card number, holder, bank and a note) as plain get/set string
 * properties plus an integer id, with no formatting or validation.
 */
using System;

namespace SollaNor.Model
{
    /// <summary>
    /// WeldeNex_Pay 的摘要说明
    /// </summary>
    [Serializable()]
    public class WeldeNex_PayEntity
    {
        public WeldeNex_PayEntity()
        { }
        #region Model
        private string _DataTable_Action_;
        public string DataTable_Action_
        {
            set { _DataTable_Action_ = value; }
            get { return _DataTable_Action_; }
        }
        private int _PayID;
        /// <summary>
        /// The card number is a string, so leading zeros and any separators stay exactly as
        /// entered, and no length or digit check is applied.
        /// </summary>
        private string _PayCardNo = "";
        private string _PayPeople = "";
        private string _PayBank = "";
        /// <summary>
        /// All four strings start empty, so an unfilled entry has blank text rather than null.
        /// </summary>
        private string _PayInfo = "";
        /// <summary>
        /// 自动编号
        /// </summary>
        public int PayID
        {
            set { _PayID = value; }
            get { return _PayID; }
        }
        /// <summary>
        /// 帐号
        /// </summary>
        public string PayCardNo
        {
            set { _PayCardNo = value; }
            get { return _PayCardNo; }
        }
        /// <summary>
        /// 持卡人
        /// </summary>
        public string PayPeople
        {
            set { _PayPeople = value; }
            get { return _PayPeople; }
        }
        /// <summary>
        /// 银行
        /// </summary>
        public string PayBank
        {
            set { _PayBank = value; }
            get { return _PayBank; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string PayInfo
        {
            set { _PayInfo = value; }
            get { return _PayInfo; }
        }
        #endregion Model
    }
}
