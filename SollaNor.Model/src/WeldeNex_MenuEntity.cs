/*
 * Describes one menu entry as an integer id, a display name and an address string, each a plain
 * get/set property with no logic.
 */
using System;

namespace SollaNor.Model
{
    /// <summary>
    /// WeldeNex_Menu 的摘要说明
    /// </summary>
    [Serializable()]
    public class WeldeNex_MenuEntity
    {
        public WeldeNex_MenuEntity()
        { }
        #region Model
        private string _DataTable_Action_;
        public string DataTable_Action_
        {
            set { _DataTable_Action_ = value; }
            get { return _DataTable_Action_; }
        }
        private int _MenuID;
        private string _M_Name = "";
        /// <summary>
        /// Both text fields start as empty strings rather than null, so string methods called on an
        /// unassigned value do not throw a NullReferenceException.
        /// </summary>
        private string _M_Html = "";
        /// <summary>
        /// 自动编号
        /// </summary>
        public int MenuID
        {
            set { _MenuID = value; }
            get { return _MenuID; }
        }
        /// <summary>
        /// 菜单名称
        /// </summary>
        public string M_Name
        {
            set { _M_Name = value; }
            get { return _M_Name; }
        }
        /// <summary>
        /// 菜单地址
        /// </summary>
        public string M_Html
        {
            set { _M_Html = value; }
            get { return _M_Html; }
        }
        #endregion Model
    }
}
