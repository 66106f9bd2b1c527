/*
 * Holds one entry that pairs a field name with a value and a note, plus an integer id, each a
 * plain get/set property with no logic.
 */
using System;

namespace SollaNor.Model
{
    /// <summary>
    /// WeldeNex_Temp 的摘要说明
    /// </summary>
    [Serializable()]
    public class WeldeNex_TempEntity
    {
        public WeldeNex_TempEntity()
        { }
        #region Model
        private string _DataTable_Action_;
        public string DataTable_Action_
        {
            set { _DataTable_Action_ = value; }
            get { return _DataTable_Action_; }
        }
        private int _TempID;
        /// <summary>
        /// Nothing here makes T_FieldName unique or non-empty, so several instances can share a
        /// name, and any lookup by name has to choose among them.
        /// </summary>
        private string _T_FieldName = "";
        private string _T_Value = "";
        /// <summary>
        /// No member of this class reads the note; it is only stored and returned.
        /// </summary>
        private string _T_Info = "";
        /// <summary>
        ///  自动编号
        /// </summary>
        public int TempID
        {
            set { _TempID = value; }
            get { return _TempID; }
        }
        /// <summary>
        ///  字段名称
        /// </summary>
        public string T_FieldName
        {
            set { _T_FieldName = value; }
            get { return _T_FieldName; }
        }
        /// <summary>
        ///  替换值
        /// </summary>
        public string T_Value
        {
            set { _T_Value = value; }
            get { return _T_Value; }
        }
        /// <summary>
        ///  字段备注
        /// </summary>
        public string T_Info
        {
            set { _T_Info = value; }
            get { return _T_Info; }
        }
        #endregion Model
    }
}
