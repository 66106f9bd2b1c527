/*
 * Describes one news category with an id, a title, a visibility flag, a sort number and a linked
 * rule id, all plain get/set properties without logic.
 */
using System;

namespace SollaNor.Model
{
    /// <summary>
    /// WeldeNex_NewType 的摘要说明
    /// </summary>
    [Serializable()]
    public class WeldeNex_NewTypeEntity
    {
        public WeldeNex_NewTypeEntity()
        { }
        #region Model
        private string _DataTable_Action_;
        public string DataTable_Action_
        {
            set { _DataTable_Action_ = value; }
            get { return _DataTable_Action_; }
        }
        private int _NewTypeID;
        private string _T_Title = "";
        /// <summary>
        /// A bool with no initializer, so IsShow reads false on a new category until it is set
        /// explicitly.
        /// </summary>
        private bool _IsShow;
        private int _SortID;
        /// <summary>
        /// The sort and link integers start at 0, and nothing here checks that PatternID refers to
        /// an existing rule or that SortID values are unique.
        /// </summary>
        private int _PatternID;
        /// <summary>
        /// 自动编号
        /// </summary>
        public int NewTypeID
        {
            set { _NewTypeID = value; }
            get { return _NewTypeID; }
        }
        /// <summary>
        /// 標題
        /// </summary>
        public string T_Title
        {
            set { _T_Title = value; }
            get { return _T_Title; }
        }
        /// <summary>
        /// 启用
        /// </summary>
        public bool IsShow
        {
            set { _IsShow = value; }
            get { return _IsShow; }
        }
        /// <summary>
        /// 编号
        /// </summary>
        public int SortID
        {
            set { _SortID = value; }
            get { return _SortID; }
        }
        /// <summary>
        ///  采集规则
        /// </summary>
        public int PatternID
        {
            set { _PatternID = value; }
            get { return _PatternID; }
        }
        #endregion Model
    }
}
