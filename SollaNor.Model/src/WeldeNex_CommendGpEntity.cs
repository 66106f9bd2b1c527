/*
 * Holds one recommendation record as plain get/set properties: three name/type pairs told apart
 * only by the O, T and S suffixes, plus a time and a count, all kept as strings. No member relates
 * the pairs to each other, so filling one pair leaves the others at their empty-string defaults.
 */
using System;

namespace SollaNor.Model
{
    /// <summary>
    /// WeldeNex_CommendGp 的摘要说明
    /// </summary>
    [Serializable()]
    public class WeldeNex_CommendGpEntity
    {
        public WeldeNex_CommendGpEntity()
        { }
        #region Model
        /// <summary>
        /// Unlike the data fields, this one has no initializer, so it reads null until set.
        /// </summary>
        private string _DataTable_Action_;
        public string DataTable_Action_
        {
            set { _DataTable_Action_ = value; }
            get { return _DataTable_Action_; }
        }
        private int _CommendGpID;
        /// <summary>
        /// Each suffix pairs a name field with the type field of the same letter, and the class
        /// does not require both halves of a pair to be filled together.
        /// </summary>
        private string _C_GpNameO = "";
        private string _C_TypeO = "";
        private string _C_GpNameT = "";
        private string _C_TypeT = "";
        private string _C_GpNameS = "";
        private string _C_TypeS = "";
        private string _C_Time = "";
        /// <summary>
        /// The count is kept as a string, so arithmetic on it means the caller must parse it first;
        /// an unset value reads as an empty string, which int.Parse rejects with a FormatException.
        /// </summary>
        private string _C_Count = "";
        /// <summary>
        /// 自动编号
        /// </summary>
        public int CommendGpID
        {
            set { _CommendGpID = value; }
            get { return _CommendGpID; }
        }
        /// <summary>
        /// 股票名称
        /// </summary>
        public string C_GpNameO
        {
            set { _C_GpNameO = value; }
            get { return _C_GpNameO; }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public string C_TypeO
        {
            set { _C_TypeO = value; }
            get { return _C_TypeO; }
        }
        /// <summary>
        /// 股票名称
        /// </summary>
        public string C_GpNameT
        {
            set { _C_GpNameT = value; }
            get { return _C_GpNameT; }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public string C_TypeT
        {
            set { _C_TypeT = value; }
            get { return _C_TypeT; }
        }
        /// <summary>
        /// 股票名称
        /// </summary>
        public string C_GpNameS
        {
            set { _C_GpNameS = value; }
            get { return _C_GpNameS; }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public string C_TypeS
        {
            set { _C_TypeS = value; }
            get { return _C_TypeS; }
        }
        /// <summary>
        /// 时间
        /// </summary>
        public string C_Time
        {
            set { _C_Time = value; }
            get { return _C_Time; }
        }
        /// <summary>
        /// 关注
        /// </summary>
        public string C_Count
        {
            set { _C_Count = value; }
            get { return _C_Count; }
        }
        #endregion Model
    }
}
