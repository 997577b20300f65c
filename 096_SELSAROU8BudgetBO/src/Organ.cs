using SELSARO.U8.Budget.SystemFramework ;
namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// 联查的会计套数
    /// </summary>
    public class Organ : ISortItem
    {
        /// <summary>
        /// Column-name constants for the code and name fields.
        /// </summary>
        public const string OrganCode_Field			= "cOrganCode";
        public const string OrganName_Field			= "cOrganName";

        #region 变量
        /// <summary>
        /// 所属帐套编码
        /// </summary>
        private string mOrganCode;
        /// <summary>
        /// 所属帐套名称
        /// </summary>
        private string mOrganName;
        /// <summary>
        /// 账套授权标志
        /// </summary>
        private bool mOwner;
        /// <summary>
        /// 账套父类标志
        /// </summary>
        private bool mParent = false;
        /// <summary>
        /// 是否上级
        /// </summary>
        private bool mUpOrgan;
        /// <summary>
        /// 是否审核权限
        /// </summary>
        private bool mAuditAuth;
        /// <summary>
        /// 账套类型
        /// </summary>
        private string mOrganClass;
        /// <summary>
        /// 所属帐套服务器地址
        /// </summary>
        private string mServer;
        /// <summary>
        /// 所属帐套DATASOURCE
        /// </summary>
        private string mDataSource;
        /// <summary>
        /// 年度
        /// </summary>
        private string mYear;
        /// <summary>
        /// 账套来源（1 U8自述账套 0 预算自述账套）
        /// </summary>
        private int mSource;
        /// <summary>
        /// 电子邮件
        /// </summary>
        private string mEMail;
        /// <summary>
        /// 电话
        /// </summary>
        private string mTel;
        /// <summary>
        /// 备注
        /// </summary>
        private string mMark;
        /// <summary>
        /// 时间戳
        /// </summary>
        private string mStamp;
        #endregion

        /// <summary>
        /// Plain data object for one account set. mParent starts as false, and every other field
        /// keeps its type default until it is set.
        /// </summary>
        public Organ()
        { }

        #region 属性
        /// <summary>
        /// 所属帐套编码
        /// </summary> 
        public string OrganCode
        {
            get { return mOrganCode; }
            set { mOrganCode = value; }
        }
        /// <summary>
        /// 所属帐套名称
        /// </summary> 
        public string OrganName
        {
            get { return mOrganName; }
            set { mOrganName = value; }
        }
        /// <summary>
        /// 账套权限
        /// </summary>
        public bool Owner
        {
            get { return mOwner; }
            set { mOwner = value; }
        }
        /// <summary>
        /// 账栈权限类型
        /// </summary>
        public bool Parent
        {
            get { return mParent; }
            set { mParent = value; }
        }
        /// <summary>
        /// 上级组织机构
        /// </summary> 
        public bool UpOrgan
        {
            get { return mUpOrgan; }
            set { mUpOrgan = value; }
        }
        /// <summary>
        /// 审核权限
        /// </summary> 
        public bool AuditAuth
        {
            get { return mAuditAuth; }
            set { mAuditAuth = value; }
        }
        /// <summary>
        /// 账栈类型
        /// </summary>
        public string OrganClass
        {
            get { return mOrganClass; }
            set { mOrganClass = value; }
        }
        /// <summary>
        /// 所属帐套服务器
        /// </summary> 
        public string Server
        {
            get { return mServer; }
            set { mServer = value; }
        }
        /// <summary>
        /// 所属帐套数据源
        /// </summary> 
        public string DataSource
        {
            get { return mDataSource; }
            set { mDataSource = value; }
        }
        /// <summary>
        /// 所属年度
        /// </summary> 
        public string Year
        {
            get { return mYear; }
            set { mYear = value; }
        }
        /// <summary>
        /// 账套来源
        /// </summary> 
        public int Source
        {
            // Per the field note, 1 means a U8 account set and 0 a budget account set. No other
            // value is checked.
            get { return mSource; }
            set { mSource = value; }
        }
        /// <summary>
        /// 电子邮件
        /// </summary> 
        public string EMail
        {
            get { return mEMail; }
            set { mEMail = value; }
        }
        /// <summary>
        /// 电话
        /// </summary> 
        public string Tel
        {
            get { return mTel; }
            set { mTel = value; }
        }
        /// <summary>
        /// 备注
        /// </summary> 
        public string Mark
        {
            get { return mMark; }
            set { mMark = value; }
        }
        /// <summary>
        /// 时间戳
        /// </summary> 
        public string Stamp
        {
            get { return mStamp; }
            set { mStamp = value; }
        }
        #endregion

        #region ISortItem 成员

        /// <summary>
        /// The sort code and name are the account set code and name, so sorting and tree placement
        /// follow OrganCode.
        /// </summary>
        public string SortItemCode
        {
            get { return this.OrganCode; }
        }

        public string SortItemName
        {
            get { return this.OrganName; }
        }

        #endregion
    }
}
