/*
 * Holds one page definition: id, output and template paths, title, keywords, description, body
 * content and an enable flag, each its own get/set property. No logic ties P_Path to P_TempPath,
 * so keeping the two consistent is up to the caller.
 */
using System;

namespace SollaNor.Model
{
    /// <summary>
    /// WeldeNex_Page 的摘要说明
    /// </summary>
    [Serializable()]
    public class WeldeNex_PageEntity
    {
        public WeldeNex_PageEntity()
        { }
        #region Model
        /// <summary>
        /// This field has no initializer, so it is null on a new object, while every other string
        /// here starts empty.
        /// </summary>
        private string _DataTable_Action_;
        public string DataTable_Action_
        {
            set { _DataTable_Action_ = value; }
            get { return _DataTable_Action_; }
        }
        private int _PageID;
        /// <summary>
        /// Paths are stored as given, with no normalization, existence check or separator handling,
        /// so relative and absolute forms both pass through unchanged.
        /// </summary>
        private string _P_Path = "";
        private string _P_TempPath = "";
        private string _P_Title = "";
        private string _P_Keywords = "";
        private string _P_Description = "";
        private string _P_Content = "";
        /// <summary>
        /// This bool has no initializer, so a freshly built page reads false until the flag is set.
        /// </summary>
        private bool _P_IsOnTemp;
        /// <summary>
        /// 页面ID
        /// </summary>
        public int PageID
        {
            set { _PageID = value; }
            get { return _PageID; }
        }
        /// <summary>
        /// 页面路径
        /// </summary>
        public string P_Path
        {
            set { _P_Path = value; }
            get { return _P_Path; }
        }
        /// <summary>
        /// 模板路径
        /// </summary>
        public string P_TempPath
        {
            set { _P_TempPath = value; }
            get { return _P_TempPath; }
        }
        /// <summary>
        /// 页面标题
        /// </summary>
        public string P_Title
        {
            set { _P_Title = value; }
            get { return _P_Title; }
        }
        /// <summary>
        /// 页面关健字
        /// </summary>
        public string P_Keywords
        {
            set { _P_Keywords = value; }
            get { return _P_Keywords; }
        }
        /// <summary>
        /// 页面介绍
        /// </summary>
        public string P_Description
        {
            set { _P_Description = value; }
            get { return _P_Description; }
        }
        /// <summary>
        /// 页面内容
        /// </summary>
        public string P_Content
        {
            set { _P_Content = value; }
            get { return _P_Content; }
        }
        /// <summary>
        /// 是否启用
        /// </summary>
        public bool P_IsOnTemp
        {
            set { _P_IsOnTemp = value; }
            get { return _P_IsOnTemp; }
        }
        #endregion Model
    }
}
