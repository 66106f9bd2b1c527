/*
 * Carries one user account record: login credentials, a balance string, a recovery question and
 * answer, personal and contact details, a type id, login history, expiry and join times, bank and
 * identity data, a state value and two boolean flags. Each value is a get/set property over its
 * own private field with no validation, so the properties accept any value in any order. Strings
 * start empty, ints at 0, bools false and the three DateTime? fields null, so an unset date can be
 * told apart from a real one.
 */
using System;

namespace SollaNor.Model
{
    /// <summary>
    /// WeldeNex_User 的摘要说明
    /// </summary>
    [Serializable()]
    public class WeldeNex_UserEntity
    {
        public WeldeNex_UserEntity()
        { }
        #region Model
        /// <summary>
        /// This field has no initializer, so it is null on a new user.
        /// </summary>
        private string _DataTable_Action_;
        public string DataTable_Action_
        {
            set { _DataTable_Action_ = value; }
            get { return _DataTable_Action_; }
        }
        private int _UserID;
        private string _U_UserName = "";
        private string _U_Pwd = "";
        /// <summary>
        /// The balance is held as a string, so adding or subtracting means the caller must parse it
        /// first; the default empty string makes int.Parse and decimal.Parse throw a
        /// FormatException.
        /// </summary>
        private string _U_Money = "";
        private string _U_Question = "";
        private string _U_Answer = "";
        /// <summary>
        /// An int with no range check, so any integer is stored; this class defines no meaning for
        /// particular values.
        /// </summary>
        private int _U_Sex;
        private string _U_TrueName = "";
        private string _U_Addr = "";
        private string _U_ZipCode = "";
        private string _U_Email = "";
        private string _U_QQ = "";
        private string _U_Remart = "";
        /// <summary>
        /// The type link is a bare integer, 0 by default, and nothing here checks it against any
        /// WeldeNex_UserTypeEntity.UserTypeID.
        /// </summary>
        private int _U_UserTypeID;
        private string _U_LastLoginIp = "";
        /// <summary>
        /// Being nullable, this can hold no time at all rather than DateTime.MinValue. Callers must
        /// check HasValue before reading Value, which throws an InvalidOperationException when the
        /// field is null.
        /// </summary>
        private DateTime? _U_LastLoginTime;
        /// <summary>
        /// Null by default, so an account has no expiry until one is set; a lifted comparison such
        /// as U_DueTime &lt; some DateTime gives false while it is null.
        /// </summary>
        private DateTime? _U_DueTime;
        private string _U_Tel = "";
        /// <summary>
        /// Bank and ID numbers are strings, so leading zeros survive, and no length or format check
        /// runs here.
        /// </summary>
        private string _U_BankNo = "";
        private string _U_Bank = "";
        private string _U_IDCard = "";
        /// <summary>
        /// Starts at 0; the setter takes any int, so values outside the two listed ones are stored
        /// without complaint.
        /// </summary>
        private int _U_State;
        /// <summary>
        /// Null on a new object; nothing fills it in at construction, so the caller must supply the
        /// join time.
        /// </summary>
        private DateTime? _U_JoinTime;
        /// <summary>
        /// Starts at 0 and changes only through the setter. Raising it is the caller's job, and in
        /// unchecked code it wraps to a negative number past int.MaxValue.
        /// </summary>
        private int _U_LoginCount;
        private string _U_Content = "";
        /// <summary>
        /// Both flags start false and stay false until a caller sets them explicitly.
        /// </summary>
        private bool _U_IsSign;
        private bool _U_IsCheck;
        /// <summary>
        /// 自动编号
        /// </summary>
        public int UserID
        {
            set { _UserID = value; }
            get { return _UserID; }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string U_UserName
        {
            set { _U_UserName = value; }
            get { return _U_UserName; }
        }
        /// <summary>
        /// 密碼
        /// </summary>
        public string U_Pwd
        {
            set { _U_Pwd = value; }
            get { return _U_Pwd; }
        }
        /// <summary>
        /// 金币数量
        /// </summary>
        public string U_Money
        {
            set { _U_Money = value; }
            get { return _U_Money; }
        }
        /// <summary>
        /// 安全问题
        /// </summary>
        public string U_Question
        {
            set { _U_Question = value; }
            get { return _U_Question; }
        }
        /// <summary>
        /// 密码答案
        /// </summary>
        public string U_Answer
        {
            set { _U_Answer = value; }
            get { return _U_Answer; }
        }
        /// <summary>
        /// 性别
        /// </summary>
        public int U_Sex
        {
            set { _U_Sex = value; }
            get { return _U_Sex; }
        }
        /// <summary>
        /// 真实姓名
        /// </summary>
        public string U_TrueName
        {
            set { _U_TrueName = value; }
            get { return _U_TrueName; }
        }
        /// <summary>
        /// 地址
        /// </summary>
        public string U_Addr
        {
            set { _U_Addr = value; }
            get { return _U_Addr; }
        }
        /// <summary>
        /// 邮编
        /// </summary>
        public string U_ZipCode
        {
            set { _U_ZipCode = value; }
            get { return _U_ZipCode; }
        }
        /// <summary>
        /// Email
        /// </summary>
        public string U_Email
        {
            set { _U_Email = value; }
            get { return _U_Email; }
        }
        /// <summary>
        /// QQ
        /// </summary>
        public string U_QQ
        {
            set { _U_QQ = value; }
            get { return _U_QQ; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string U_Remart
        {
            set { _U_Remart = value; }
            get { return _U_Remart; }
        }
        /// <summary>
        /// 类型ID
        /// </summary>
        public int U_UserTypeID
        {
            set { _U_UserTypeID = value; }
            get { return _U_UserTypeID; }
        }
        /// <summary>
        /// 上次登录IP
        /// </summary>
        public string U_LastLoginIp
        {
            set { _U_LastLoginIp = value; }
            get { return _U_LastLoginIp; }
        }
        /// <summary>
        /// 上次登录时间
        /// </summary>
        public DateTime? U_LastLoginTime
        {
            set { _U_LastLoginTime = value; }
            get { return _U_LastLoginTime; }
        }
        /// <summary>
        /// 到期时间
        /// </summary>
        public DateTime? U_DueTime
        {
            set { _U_DueTime = value; }
            get { return _U_DueTime; }
        }
        /// <summary>
        /// 电话
        /// </summary>
        public string U_Tel
        {
            set { _U_Tel = value; }
            get { return _U_Tel; }
        }
        /// <summary>
        /// 银行卡号
        /// </summary>
        public string U_BankNo
        {
            set { _U_BankNo = value; }
            get { return _U_BankNo; }
        }
        /// <summary>
        /// 开户行
        /// </summary>
        public string U_Bank
        {
            set { _U_Bank = value; }
            get { return _U_Bank; }
        }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string U_IDCard
        {
            set { _U_IDCard = value; }
            get { return _U_IDCard; }
        }
        /// <summary>
        /// 用户状态 0，正常 1，冻结
        /// </summary>
        public int U_State
        {
            set { _U_State = value; }
            get { return _U_State; }
        }
        /// <summary>
        /// 加入时间
        /// </summary>
        public DateTime? U_JoinTime
        {
            set { _U_JoinTime = value; }
            get { return _U_JoinTime; }
        }
        /// <summary>
        /// 登录次数
        /// </summary>
        public int U_LoginCount
        {
            set { _U_LoginCount = value; }
            get { return _U_LoginCount; }
        }
        /// <summary>
        /// 推荐人
        /// </summary>
        public string U_Content
        {
            set { _U_Content = value; }
            get { return _U_Content; }
        }
        /// <summary>
        /// 是否签约
        /// </summary>
        public bool U_IsSign
        {
            set { _U_IsSign = value; }
            get { return _U_IsSign; }
        }
        /// <summary>
        /// 是否实名认证
        /// </summary>
        public bool U_IsCheck
        {
            set { _U_IsCheck = value; }
            get { return _U_IsCheck; }
        }
        #endregion Model
    }
}
