/*
 * Describes one adjustment bill as a set of independently settable properties: bill and group
 * codes; the form, organ and version the bill applies to; the people involved; type, state and
 * money unit with their display names; limits; a stamp; and a workflow state. Only Bills has
 * behaviour, creating its detail collection on first read.
 */
using System;
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 调整单
	/// </summary>
	public class Regulatebill
	{
		private String mBillCode;
		/// <summary>
		/// Starts at DateTime.MinValue until RegulateDate is assigned.
		/// </summary>
		private System.DateTime mRegulateDate;
		private String mFormCode;
		private String mFormName;
		private String mOrganCode;
		private String mVersionCode;
		private String mVersionName;
		private String mOrganizer;
		private String mSubmit;
		private String mAuditor;
		private String mAuditOpinion;
		/// <summary>
		/// The numeric codes Type, State and MoneyUnit are stored apart from their names TypeName,
		/// StateName and MoneyUnitName. Setting one does not update the other, so callers keep each
		/// pair in step.
		/// </summary>
		private int mType;
		private String mTypeName;
		private int mState;
        private String mStateName;
        private String mGroupBillCode;
        private int mMoneyUnit;
        private String mMoneyUnitName;
        private String cUpOrganCode;
        private String mStamp;
        /// <summary>
        /// Both limits start at zero until they are set.
        /// </summary>
        private decimal mDMaxDiff;
        private decimal mDMaxScale;
        private RegulatebillsCollection mBills;
        /// <summary>
        /// Starts at 0 for a new bill.
        /// </summary>
        private int mBillWFState = 0;
        public int BillWFState
        {
            get { return mBillWFState; }
            set { mBillWFState = value; }
        }

        public decimal DMaxDiff { get { return mDMaxDiff; } set { mDMaxDiff = value; } }
        public decimal DMaxScale { get { return mDMaxScale; } set { mDMaxScale = value; } }

        /// <summary>
        /// Backed by the field cUpOrganCode, unlike the m-prefixed fields behind the other
        /// properties.
        /// </summary>
        public string UpOrganCode { get { return cUpOrganCode; } set { cUpOrganCode = value; } }

        /// <summary>
        /// The stamp is kept and returned unchanged.
        /// </summary>
        public string Stamp { get { return mStamp; } set { mStamp = value;} }
        /// <summary>
		/// 构造函数
		/// </summary>
		public Regulatebill()
		{
		}
		/// <summary>
		/// 调整单编号
		/// </summary>
		public String BillCode
		{
			get{ return mBillCode; }
			set{ mBillCode = value; }
		}
		/// <summary>
		/// 调整日期
		/// </summary>
		public System.DateTime RegulateDate
		{
			get{ return mRegulateDate; }
			set{ mRegulateDate = value; }
		}
		/// <summary>
		/// 预算表编码
		/// </summary>
		public String FormCode
		{
			get{ return mFormCode; }
			set{ mFormCode = value; }
		}
		/// <summary>
		/// 预算表名称
		/// </summary>
		public String FormName
		{
			get{ return mFormName; }
			set{ mFormName = value; }
		}
		/// <summary>
		/// 单位编码
		/// </summary>
		public String OrganCode
		{
			get{ return mOrganCode; }
			set{ mOrganCode = value; }
		}
		/// <summary>
		/// 预算版本编码
		/// </summary>
		public String VersionCode
		{
			get{ return mVersionCode; }
			set{ mVersionCode = value; }
		}
		/// <summary>
		/// 预算版本名称
		/// </summary>
		public String VersionName
		{
			get{ return mVersionName; }
			set{ mVersionName = value; }
		}
		/// <summary>
		/// 项目经理
		/// </summary>
		public String Organizer
		{
			get{ return mOrganizer; }
			set{ mOrganizer = value; }
		}
		/// <summary>
		/// 主管
		/// </summary>
		public String Submit
		{
			get{ return mSubmit; }
			set{ mSubmit = value; }
		}
		/// <summary>
		/// 审核人
		/// </summary>
		public String Auditor
		{
			get{ return mAuditor; }
			set{ mAuditor = value; }
		}
		/// <summary>
		/// 审核意见
		/// </summary>
		public String AuditOpinion
		{
			get{ return mAuditOpinion; }
			set{ mAuditOpinion = value; }
		}
		/// <summary>
		/// 调整类型
		/// </summary>
		public int Type
		{
			get{ return mType; }
			set{ mType = value; }
		}
		/// <summary>
		/// 调整类型名称
		/// </summary>
		public String TypeName
		{
			get{ return mTypeName; }
			set{ mTypeName = value; }
		}
		/// <summary>
		/// 状态
		/// </summary>
		public int State
		{
			get{ return mState; }
			set{ mState = value; }
		}
        /// <summary>
        /// 状态名称
        /// </summary>
        public string StateName
        {
            get { return mStateName; }
            set { mStateName = value; }
        }
        /// <summary>
        /// 所属的调整单组编码
        /// </summary>
        public string GroupBillCode
        {
            get { return mGroupBillCode; }
            set { mGroupBillCode = value; }
        }
        /// <summary>
        /// 货币单位
        /// </summary>
        public int MoneyUnit
        {
            get { return mMoneyUnit; }
            set { mMoneyUnit = value; }
        }
        /// <summary>
        /// 货币单位名称
        /// </summary>
        public string MoneyUnitName
        {
            get { return mMoneyUnitName; }
            set { mMoneyUnitName = value; }
        }
        /// <summary>
        /// 调整明细单集合对象
        /// </summary>
        public SELSARO.U8.Budget.BO.RegulatebillsCollection Bills
        {
            get
            {
                // Created on first read, so the getter never returns null; assigning null makes
                // the next read return a fresh empty collection.
                if (mBills == null)
                {
                    mBills = new RegulatebillsCollection();
                }
                return mBills;
            }
            // The setter keeps the given collection object itself, so later changes made through
            // either reference are seen by both.
            set { mBills = value; }
        }
	}
}
