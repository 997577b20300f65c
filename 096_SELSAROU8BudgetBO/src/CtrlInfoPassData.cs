/*
 * Bundles the values passed around for one entry: ids for the record, item, target, organ and
 * user; four boolean flags; two audit text fields; an assignment mode; and four display names.
 * Every property simply stores and returns its field.
 */
namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// 填报信息传输对象
    /// </summary>
    public class CtrlInfoPassData
    {
        
       #region 定义属性

        /// <summary>
        /// The identifier fields start as null.
        /// </summary>
        private string mID ;
        private string mItemCode;
        private string mTargetCode ;
        private string mOrganCode;
        private string mUserID;

        /// <summary>
        /// The four flags start as false, so a new object has every flag off.
        /// </summary>
        private bool mGroup;
        private bool mEmail ;
        private bool mNote  ;
        private bool mPortal;


        /// <summary>
        /// Both text fields start as null and are independent of each other.
        /// </summary>
        private string mWaitAuditInfo;
        private string mAuditInfo;

        /// <summary>
        /// A new object holds 0, which is neither of the two modes listed here, until a value is
        /// assigned.
        /// </summary>
        private short mAssignMode;//指标下达模式   1:自动上下汇总分解  2：人工上下汇总分解

        /// <summary>
        /// The four name fields are set to null explicitly, the same value they would hold by
        /// default.
        /// </summary>
        private string mTargetName = null ; //指标名称
        private string mTargetGroupName=null; //指标组名称

        private string mOrganName = null;//部门名称
	    private string mUserName = null;//用户姓名


        /// <summary>
        /// 构造函数
        /// </summary>
        public CtrlInfoPassData()
        {
        }
        /// <summary>
        /// id
        /// </summary>
        public string ID
        {
            get
            {
                return mID;
            }

            set
            {
                // Stored as given; nothing here checks that the id is set or unique.
                mID = value;
            }
        }
        /// <summary>
        /// 栏目代码
        /// </summary>
        public string ItemCode
        {
            get
            {
                return mItemCode;
            }

            set
            {
                mItemCode = value;
            }
        }
        /// <summary>
        /// 指标组名称
        /// </summary>
        public string TargetGroupName
        {
            get
            {
                return mTargetGroupName;
            }

            set
            {
                mTargetGroupName = value;
            }
        }
        /// <summary>
        /// 指标代码
        /// </summary>
        public string TargetCode
        {
            get
            {
                return mTargetCode;
            }

            set
            {
                mTargetCode = value;
            }
        }
        /// <summary>
        /// 指标名称
        /// </summary>
        public string TargetName
        {
            get
            {
                return mTargetName;
            }

            set
            {
                mTargetName = value;
            }
        }
        /// <summary>
        /// 部门编码
        /// </summary>
        public string OrganCode
        {
            get
            {
                return mOrganCode;
            }

            set
            {
                mOrganCode = value;
            }
        }
        /// <summary>
        /// 部门名称
        /// </summary>
        public string OrganName
        {
            get
            {
                return mOrganName;
            }

            set
            {
                mOrganName = value;
            }
        }
        /// <summary>
        /// 用户编码
        /// </summary>
        public string UserID
        {
            get
            {
                return mUserID;
            }

            set
            {
                mUserID = value;
            }
        }
        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName
        {
            get
            {
                return mUserName;
            }

            set
            {
                mUserName = value;
            }
        }
        /// <summary>
        /// A plain flag stored beside Email, Note and Portal; no member here ties the four
        /// together.
        /// </summary>
        public bool Group
        {
            get
            {
                return mGroup;
            }

            set
            {
                mGroup = value;
            }
        }
        /// <summary>
        /// 邮件通知
        /// </summary>
        public bool Email
        {
            get
            {
                return mEmail;
            }

            set
            {
                mEmail = value;
            }
        }
        /// <summary>
        /// 是否短信通知
        /// </summary>
        public bool Note
        {
            get
            {
                return mNote;
            }

            set
            {
                mNote = value;
            }
        }
        /// <summary>
        /// 是否门户通知
        /// </summary>
        public bool Portal
        {
            get
            {
                return mPortal;
            }

            set
            {
                mPortal = value;
            }
        }
        /// <summary>
        /// 审批意见
        /// </summary>
        public string WaitAuditInfo
        {
            get
            {
                return mWaitAuditInfo;
            }

            set
            {
                // WaitAuditInfo and AuditInfo have separate fields, so setting one leaves the
                // other unchanged.
                mWaitAuditInfo = value;
            }
        }
        /// <summary>
        /// 审批意见
        /// </summary>
        public string AuditInfo
        {
            get
            {
                return mAuditInfo;
            }

            set
            {
                mAuditInfo = value;
            }
        }
        /// <summary>
        /// 指标下达模式
        /// </summary>
        public short AssignMode
        {
            get
            {
                return mAssignMode;
            }

            // The setter accepts any short, not only 1 or 2.
            set
            {
                mAssignMode = value;
            }
        }
        #endregion

    }
}
