/*
 * Represents one history entry as get/set properties: an integer id plus name, code, time, type
 * and one more text field, with the strings starting empty. The class holds no logic, so
 * formatting, ordering and parsing of these values are left to whoever fills and reads it.
 */
using System;

namespace SollaNor.Model
{
    /// <summary>
    /// WeldeNex_History 的摘要说明
    /// </summary>
    [Serializable()]
    public class WeldeNex_HistoryEntity
    {
        public WeldeNex_HistoryEntity()
        { }
        #region Model
        /// <summary>
        /// This field has no initializer, so it is null on a new object while the other strings are
        /// empty.
        /// </summary>
        private string _DataTable_Action_;
        public string DataTable_Action_
        {
            set { _DataTable_Action_ = value; }
            get { return _DataTable_Action_; }
        }
        private int _HistoryID;
        private string _H_GpName = "";
        private string _H_GpCode = "";
        /// <summary>
        /// The time is plain text with no fixed format here, so ordering by this property compares
        /// strings, not dates.
        /// </summary>
        private string _H_Time = "";
        private string _H_Type = "";
        private string _H_Goup = "";
        /// <summary>
        ///  自动编号
        /// </summary>
        public int HistoryID
        {
            set { _HistoryID = value; }
            get { return _HistoryID; }
        }
        /// <summary>
        ///  股票名称
        /// </summary>
        public string H_GpName
        {
            set { _H_GpName = value; }
            get { return _H_GpName; }
        }
        /// <summary>
        ///  股票代码
        /// </summary>
        public string H_GpCode
        {
            set { _H_GpCode = value; }
            get { return _H_GpCode; }
        }
        /// <summary>
        ///  时间
        /// </summary>
        public string H_Time
        {
            set { _H_Time = value; }
            get { return _H_Time; }
        }
        /// <summary>
        ///  类型
        /// </summary>
        public string H_Type
        {
            set { _H_Type = value; }
            get { return _H_Type; }
        }
        /// <summary>
        ///  连涨
        /// </summary>
        public string H_Goup
        {
            set { _H_Goup = value; }
            get { return _H_Goup; }
        }
        #endregion Model
    }
}
