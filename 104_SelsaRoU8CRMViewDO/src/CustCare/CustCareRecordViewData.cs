/*
 * Holds one customer-care record row for display and editing. It carries contact details, names
 * for the customer, contact, product and complaint grade, and audit fields. It also holds the
 * record's own keys and codes, purchase figures, action, complaint and care counts with their
 * switches, and a byte array. Each setter stores the value in its private field and then writes
 * the base EntityObject indexer under the property name. Each getter returns the field, except
 * fAmount, which is read through Communal.Round. Dates here are strings rather than DateTime, so
 * this class does no parsing or format checking.
 */
using System;
using SelsaRo.U8.CRM.Common;

namespace SelsaRo.U8.CRM.ViewDO.CustCare
{
	/// <summary>
	/// 客户关怀SLN记录编辑头视图对象类
	/// </summary>
    [Serializable]
	public class CustCareRecordViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
	{
		/// <summary>
		/// These display-name and contact fields start as null. The class never derives them from
		/// code fields such as cCusCode or cInvCode, so they are filled only through their own
		/// setters.
		/// </summary>
		private string mcAddress;
		private string mcZipCode;
		private string mcEmail;
		private string mcMobile;
		private string mcCusPrincipalName;
		private string mcContPrincipalName;
		private string mcCusDeptName;
		private string mcCusName;
		private string mcContactName;
		private string mcInvCName;
		private string mcInvName;
		private string mcComplaintGradeName;
		/// <summary>
		/// This switch starts false, and bNew and bHaveBuy are separate fields with no link between
		/// them.
		/// </summary>
		private bool mbNew;
		/// <summary>
		/// The dates are held as strings, so their format is whatever the caller supplies.
		/// </summary>
		private string mdComplaintDate;
		private string mdCareDate;
		private string mcCreator;
		private string mcRevisor;
		private string mdModifyDate;
		/// <summary>
		/// OID is a string key distinct from the int AutoID and the string CusCareID. Setting any
		/// one of them never changes the others.
		/// </summary>
		private string mOID;
        //搜索结果集ufts
        private byte[] mufts;

        #region
		///<summary>
		///客户关怀SLN地址
		///</summary> 
		public string cAddress
		{
			// The one-line setters keep the same order as the longer ones: the field is written
			// first, then the indexer under the literal key.
			set { this.mcAddress = value;this["cAddress"] = value; }
			get { return this.mcAddress; }
		}
		
		///<summary>
		///客户关怀SLN邮编
		///</summary> 
		public string cZipCode
		{
			set { this.mcZipCode = value;this["cZipCode"] = value; }
			get { return this.mcZipCode; }
		}
		
		///<summary>
		///客户关怀SLN邮件地址
		///</summary> 
		public string cEmail
		{
			set { this.mcEmail = value;this["cEmail"] = value; }
			get { return this.mcEmail; }
		}
		
		///<summary>
		///客户关怀SLN手机号码
		///</summary> 
		public string cMobile
		{
			set { this.mcMobile = value;this["cMobile"] = value; }
			get { return this.mcMobile; }
		}
		
		///<summary>
		///客户关怀SLN客户主负责人名称
		///</summary> 
		public string cCusPrincipalName
		{
			set { this.mcCusPrincipalName = value;this["cCusPrincipalName"] = value; }
			get { return this.mcCusPrincipalName; }
		}
		
		///<summary>
		///客户关怀SLN联系人主负责人名称
		///</summary> 
		public string cContPrincipalName
		{
			set { this.mcContPrincipalName = value;this["cContPrincipalName"] = value; }
			get { return this.mcContPrincipalName; }
		}
		
		///<summary>
		///客户关怀SLN客户所在部门名称
		///</summary> 
		public string cCusDeptName
		{
			set { this.mcCusDeptName = value;this["cCusDeptName"] = value; }
			get { return this.mcCusDeptName; }
		}
		
		///<summary>
		///客户关怀SLN客户名称
		///</summary> 
		public string cCusName
		{
			set { this.mcCusName = value;this["cCusName"] = value; }
			get { return this.mcCusName; }
		}
		
		///<summary>
		///客户关怀SLN联系人名称
		///</summary> 
		public string cContactName
		{
			set { this.mcContactName = value;this["cContactName"] = value; }
			get { return this.mcContactName; }
		}
		
		///<summary>
		///客户关怀SLN产品类名称
		///</summary> 
		public string cInvCName
		{
			set { this.mcInvCName = value;this["cInvCName"] = value; }
			get { return this.mcInvCName; }
		}
		
		///<summary>
		///客户关怀SLN产品名称
		///</summary> 
		public string cInvName
		{
			set { this.mcInvName = value;this["cInvName"] = value; }
			get { return this.mcInvName; }
		}
		
		///<summary>
		///客户关怀SLN投诉等级名称
		///</summary> 
		public string cComplaintGradeName
		{
			set { this.mcComplaintGradeName = value;this["cComplaintGradeName"] = value; }
			get { return this.mcComplaintGradeName; }
		}

		/// <summary>
		///是否首次购买
		/// </summary>
		public bool bNew
		{
			set { this.mbNew = value;this["bNew"] = value; }
			get { return this.mbNew; }
		}

		/// <summary>
		///投诉日期
		/// </summary>
		public string dComplaintDate
		{
			set { this.mdComplaintDate = value;this["dComplaintDate"] = value; }
			get { return this.mdComplaintDate; }
		}

		/// <summary>
		///关怀日期时间
		/// </summary>
		public string dCareDate
		{
			set { this.mdCareDate = value;this["dCareDate"] = value; }
			get { return this.mdCareDate; }
		}

		/// <summary>
		/// 创建人
		/// 可写
		/// </summary>
		public string cCreator
		{
			set { this.mcCreator = value;this["cCreator"] = value; }
			get { return this.mcCreator; }
		}

		/// <summary>
		/// 修改人
		/// 可写
		/// </summary>
		public string cRevisor
		{
			set { this.mcRevisor = value;this["cRevisor"] = value; }
			get { return this.mcRevisor; }
		}

		/// <summary>
		/// 修改日期
		/// 可写
		/// </summary>
		public string dModifyDate
		{
			set { this.mdModifyDate = value;this["dModifyDate"] = value; }
			get { return this.mdModifyDate; }
		}

		/// <summary>
		/// 对象标识
		/// 可写
		/// </summary>
		public string OID
		{
			set { this.mOID = value;this["OID"] = value; }
			get { return this.mOID; }
		}
		
		/// <summary>
		/// AutoID starts at 0 until set, and the class cannot tell that apart from an assigned 0.
		/// </summary>
		private int mAutoID;//AutoID
		private string mCusCareID;//活动内码
		private string mcCusCode;//客户
		private string mContactID;//联系人
		private string mdBuyDate;//购买日期
		private string mcInvCCode;//产品类
		private string mcInvCode;//产品编码
		/// <summary>
		/// The amount is stored exactly as passed in; only the getter applies Communal.Round.
		/// </summary>
		private decimal mfAmount;//无税金额
		private decimal mfQuantity;//数量
		private bool mbHaveBuy;//购买情况
		private string mdActionDate;//日期
		/// <summary>
		/// The counts start at 0. The class keeps no link between iActionQ and bHaveAction, or
		/// between the complaint and care counts and their switches. A count of 3 with the matching
		/// switch false is stored as given.
		/// </summary>
		private int miActionQ;//成功活动数
		private int miComplaintQ;//投诉记录数
		/// <summary>
		/// The grade is an int code, while cComplaintGradeName is a separate display string, and
		/// neither is set from the other.
		/// </summary>
		private int mbcComplaintGrade;//投诉等级
		private int miCareQ;//关怀记录数
		private bool mbHaveAction;//客户活动
		private bool mbHaveComplaint;//客户投诉
		private bool mbHaveCare;//客户关怀
		
		/// <summary>
		///AutoID
		/// </summary>
		public int AutoID
		{
			set
			{ 
				this.mAutoID = value;
				this["AutoID"] = value;
			}
			get
			{ 
				return this.mAutoID;
			}
		}

		/// <summary>
		///活动内码
		/// </summary>
		public string CusCareID
		{
			set
			{ 
				this.mCusCareID = value;
				this["CusCareID"] = value;
			}
			get
			{ 
				return this.mCusCareID;
			}
		}

		/// <summary>
		///客户
		/// </summary>
		public string cCusCode
		{
			set
			{ 
				this.mcCusCode = value;
				this["cCusCode"] = value;
			}
			get
			{ 
				return this.mcCusCode;
			}
		}

		/// <summary>
		///联系人
		/// </summary>
		public string ContactID
		{
			set
			{ 
				this.mContactID = value;
				this["ContactID"] = value;
			}
			get
			{ 
				return this.mContactID;
			}
		}

		/// <summary>
		///购买日期
		/// </summary>
		public string dBuyDate
		{
			set
			{ 
				this.mdBuyDate = value;
				this["dBuyDate"] = value;
			}
			get
			{ 
				return this.mdBuyDate;
			}
		}

		/// <summary>
		///产品类
		/// </summary>
		public string cInvCCode
		{
			set
			{ 
				this.mcInvCCode = value;
				this["cInvCCode"] = value;
			}
			get
			{ 
				return this.mcInvCCode;
			}
		}

		/// <summary>
		///产品编码
		/// </summary>
		public string cInvCode
		{
			set
			{ 
				this.mcInvCode = value;
				this["cInvCode"] = value;
			}
			get
			{ 
				return this.mcInvCode;
			}
		}

		/// <summary>
		///无税金额
		/// </summary>
		public decimal fAmount
		{
			set
			{ 
				this.mfAmount = value;
				this["fAmount"] = value;
			}
			get
			{ 
                // The getter returns Communal.Round applied to the field with 2, not the raw
                // field. The setter, however, put the unchanged value into the indexer. For
                // example, 12.345 set here reaches the indexer as 12.345, while the property
                // returns whatever Communal.Round gives for 12.345 and 2.
                return SelsaRo.U8.CRM.Common.Communal.Round(this.mfAmount,2);
			}
		}

		/// <summary>
		///数量
		/// </summary>
		public decimal fQuantity
		{
			set
			{ 
				this.mfQuantity = value;
				this["fQuantity"] = value;
			}
			get
			{ 
				// Quantity is returned exactly as stored, with no rounding, unlike fAmount.
				return this.mfQuantity;
			}
		}
		/// <summary>
		///购买情况
		/// </summary>
		public bool bHaveBuy
		{
			set
			{ 
				this.mbHaveBuy = value;
				this["bHaveBuy"] = value;
			}
			get
			{ 
				return this.mbHaveBuy;
			}
		}

		/// <summary>
		///日期
		/// </summary>
		public string dActionDate
		{
			set
			{ 
				this.mdActionDate = value;
				this["dActionDate"] = value;
			}
			get
			{ 
				return this.mdActionDate;
			}
		}
		/// <summary>
		///成功活动数
		/// </summary>
		public int iActionQ
		{
			set
			{ 
				this.miActionQ = value;
				this["iActionQ"] = value;
			}
			get
			{ 
				return this.miActionQ;
			}
		}
		/// <summary>
		///投诉记录数
		/// </summary>
		public int iComplaintQ
		{
			set
			{ 
				this.miComplaintQ = value;
				this["iComplaintQ"] = value;
			}
			get
			{ 
				return this.miComplaintQ;
			}
		}
		/// <summary>
		///投诉等级
		/// </summary>
		public int bcComplaintGrade
		{
			set
			{ 
				this.mbcComplaintGrade = value;
				this["bcComplaintGrade"] = value;
			}
			get
			{ 
				return this.mbcComplaintGrade;
			}
		}
		/// <summary>
		///关怀记录数
		/// </summary>
		public int iCareQ
		{
			set
			{ 
				this.miCareQ = value;
				this["iCareQ"] = value;
			}
			get
			{ 
				return this.miCareQ;
			}
		}

		/// <summary>
		///客户活动
		/// </summary>
		public bool bHaveAction
		{
			set
			{ 
				this.mbHaveAction = value;
				this["bHaveAction"] = value;
			}
			get
			{ 
				return this.mbHaveAction;
			}
		}
		/// <summary>
		///客户投诉
		/// </summary>
		public bool bHaveComplaint
		{
			set
			{ 
				this.mbHaveComplaint = value;
				this["bHaveComplaint"] = value;
			}
			get
			{ 
				return this.mbHaveComplaint;
			}
		}
		/// <summary>
		///客户关怀
		/// </summary>
		public bool bHaveCare
		{
			set
			{ 
				this.mbHaveCare = value;
				this["bHaveCare"] = value;
			}
			get
			{ 
				return this.mbHaveCare;
			}
		}
        /// <summary>
        /// 搜索结果集ufts
        /// </summary>
        public byte[] ufts
        {
            set { this.mufts = value; this["ufts"] = value; }
            // The getter returns the same array reference the setter received, so changes made to
            // that array afterwards are visible through ufts.
            get { return this.mufts; }
        }
        #endregion
	}
}
