/*
 * Carries one administrator record as get/set properties over private fields, with no checks or
 * derived values. [Serializable] lets field-based formatters persist it.
 */
using System;

namespace SollaNor.Model
{
    /// <summary>
    /// WeldeNex_Admin 的摘要说明
    /// </summary>
    [Serializable()]
    public class WeldeNex_AdminEntity
    {
        public WeldeNex_AdminEntity()
        { }
        #region Model
        private string _DataTable_Action_;
        public string DataTable_Action_
        {
            set { _DataTable_Action_ = value; }
            get { return _DataTable_Action_; }
        }
        private int _AdminID;
        private string _A_UserName = "";
        /// <summary>
        /// Both credential strings start empty, and the setters store whatever is passed, null
        /// included, without trimming or transforming it.
        /// </summary>
        private string _A_PassWord = "";
        /// <summary>
        ///  自动编号
        /// </summary>
        public int AdminID
        {
            set { _AdminID = value; }
            get { return _AdminID; }
        }
        /// <summary>
        ///  用户名
        /// </summary>
        public string A_UserName
        {
            set { _A_UserName = value; }
            get { return _A_UserName; }
        }
        /// <summary>
        ///  密碼
        /// </summary>
        public string A_PassWord
        {
            set { _A_PassWord = value; }
            get { return _A_PassWord; }
        }
        #endregion Model
    }
}
