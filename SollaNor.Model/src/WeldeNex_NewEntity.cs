/*
 * Holds one news article as separate get/set properties: id, title, content, source, date text,
 * hit count and a numeric category id. The category link is only the integer N_NewTypeID, and
 * nothing here checks that a matching category exists.
 */
using System;

namespace SollaNor.Model
{
    /// <summary>
    /// WeldeNex_New 的摘要说明
    /// </summary>
    [Serializable()]
    public class WeldeNex_NewEntity
    {
        public WeldeNex_NewEntity()
        { }
        #region Model
        private string _DataTable_Action_;
        public string DataTable_Action_
        {
            set { _DataTable_Action_ = value; }
            get { return _DataTable_Action_; }
        }
        private int _NewID;
        private string _N_Title = "";
        private string _N_Content = "";
        private string _N_Source = "";
        /// <summary>
        /// The date is text, so its format is whatever the caller wrote, and comparing two values
        /// compares strings.
        /// </summary>
        private string _N_DateTime = "";
        /// <summary>
        /// The hit count and type id start at 0. Raising N_Hits is left to the caller, and in
        /// unchecked code an increment past int.MaxValue wraps to a negative number.
        /// </summary>
        private int _N_Hits;
        private int _N_NewTypeID;
        /// <summary>
        /// 自动编号
        /// </summary>
        public int NewID
        {
            set { _NewID = value; }
            get { return _NewID; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string N_Title
        {
            set { _N_Title = value; }
            get { return _N_Title; }
        }
        /// <summary>
        /// 内容
        /// </summary>
        public string N_Content
        {
            set { _N_Content = value; }
            get { return _N_Content; }
        }
        /// <summary>
        /// 来源
        /// </summary>
        public string N_Source
        {
            set { _N_Source = value; }
            get { return _N_Source; }
        }
        /// <summary>
        /// 时间
        /// </summary>
        public string N_DateTime
        {
            set { _N_DateTime = value; }
            get { return _N_DateTime; }
        }
        /// <summary>
        /// 点击率
        /// </summary>
        public int N_Hits
        {
            set { _N_Hits = value; }
            get { return _N_Hits; }
        }
        /// <summary>
        /// 类型ID
        /// </summary>
        public int N_NewTypeID
        {
            set { _N_NewTypeID = value; }
            get { return _N_NewTypeID; }
        }
        #endregion Model
    }
}
