/*
 * Describes one template with an id, a name, a path, an enabled flag and a note, as separate
 * get/set properties with no logic. The strings start empty, the id at 0 and the flag false.
 */
using System;

namespace SollaNor.Model
{
    /// <summary>
    /// WeldeNex_Templets 的摘要说明
    /// </summary>
    [Serializable()]
    public class WeldeNex_TempletsEntity
    {
        public WeldeNex_TempletsEntity()
        { }
        #region Model
        private string _DataTable_Action_;
        public string DataTable_Action_
        {
            set { _DataTable_Action_ = value; }
            get { return _DataTable_Action_; }
        }
        private int _TempletsID;
        private string _T_Name = "";
        /// <summary>
        /// The path is stored as given, with no check that the location exists or is well formed.
        /// </summary>
        private string _T_Path = "";
        /// <summary>
        /// The flag starts false, and nothing here stops several instances from having it set at
        /// once, so this class does not enforce a single-active rule.
        /// </summary>
        private bool _T_IsOpen;
        private string _T_Info = "";
        /// <summary>
        /// 自动编号
        /// </summary>
        public int TempletsID
        {
            set { _TempletsID = value; }
            get { return _TempletsID; }
        }
        /// <summary>
        /// 模板名称
        /// </summary>
        public string T_Name
        {
            set { _T_Name = value; }
            get { return _T_Name; }
        }
        /// <summary>
        /// 模板路径
        /// </summary>
        public string T_Path
        {
            set { _T_Path = value; }
            get { return _T_Path; }
        }
        /// <summary>
        /// 开启模板
        /// </summary>
        public bool T_IsOpen
        {
            set { _T_IsOpen = value; }
            get { return _T_IsOpen; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string T_Info
        {
            set { _T_Info = value; }
            get { return _T_Info; }
        }
        #endregion Model
    }
}
