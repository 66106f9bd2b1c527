/*
 * Holds one title record (an integer id, a period string and content text) as plain get/set
 * properties with no logic.
 */
using System;

namespace SollaNor.Model
{
    /// <summary>
    /// WeldeNex_Title 的摘要说明
    /// </summary>
    [Serializable()]
    public class WeldeNex_TitleEntity
    {
        public WeldeNex_TitleEntity()
        { }
        #region Model
        private string _DataTable_Action_;
        public string DataTable_Action_
        {
            set { _DataTable_Action_ = value; }
            get { return _DataTable_Action_; }
        }
        /// <summary>
        /// The id defaults to 0 until assigned.
        /// </summary>
        private int _TitleID;
        /// <summary>
        /// The period is free-form text; no parsing or format rule is applied, so any string is
        /// accepted and nothing converts it to a DateTime.
        /// </summary>
        private string _T_DateTime = "";
        private string _T_Content = "";
        /// <summary>
        /// 自动编号
        /// </summary>
        public int TitleID
        {
            set { _TitleID = value; }
            get { return _TitleID; }
        }
        /// <summary>
        /// 月
        /// </summary>
        public string T_DateTime
        {
            set { _T_DateTime = value; }
            get { return _T_DateTime; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string T_Content
        {
            set { _T_Content = value; }
            get { return _T_Content; }
        }
        #endregion Model
    }
}
