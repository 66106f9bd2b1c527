/*
 * Records a login event as an id, a client IP string, a time string and an administrator id, each
 * a bare get/set property with no validation. [Serializable] lets field-based formatters write it.
 */
using System;

namespace SollaNor.Model
{
    /// <summary>
    /// WeldeNex_Log 的摘要说明
    /// </summary>
    [Serializable()]
    public class WeldeNex_LogEntity
    {
        public WeldeNex_LogEntity()
        { }
        #region Model
        private string _DataTable_Action_;
        public string DataTable_Action_
        {
            set { _DataTable_Action_ = value; }
            get { return _DataTable_Action_; }
        }
        private int _LogID;
        private string _L_IP = "";
        private string _L_Time = "";
        /// <summary>
        /// This int has no initializer, so it is 0 until set, and an entry left unassigned points
        /// to administrator id 0 rather than to no administrator.
        /// </summary>
        private int _L_Aid;
        /// <summary>
        /// 自动编号
        /// </summary>
        public int LogID
        {
            set { _LogID = value; }
            get { return _LogID; }
        }
        /// <summary>
        /// 登陆IP
        /// </summary>
        public string L_IP
        {
            set { _L_IP = value; }
            get { return _L_IP; }
        }
        /// <summary>
        /// 登陆时间
        /// </summary>
        public string L_Time
        {
            set { _L_Time = value; }
            get { return _L_Time; }
        }
        /// <summary>
        /// 管理员ID
        /// </summary>
        public int L_Aid
        {
            set { _L_Aid = value; }
            get { return _L_Aid; }
        }
        #endregion Model
    }
}
