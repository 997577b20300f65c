/*
 * Groups the five condition objects for one customer-care query, each alongside a public flag.
 * Unlike the condition classes, these properties only store the reference and write nothing to the
 * EntityObject indexer. Each group starts null until assigned.
 */
using System;
namespace SelsaRo.U8.CRM.ViewDO.CustCare
{
	/// <summary>
	///客户关怀SLN业务条件类
	/// </summary>
    [Serializable]
	public class CustCareConditionsViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CustCareConditionsViewData()
			:base()
		{}

		/// <summary>
		/// 常用过滤条件
		/// </summary>
		public bool bCustCondValid;
		/// <summary>
		/// These flags are public fields rather than properties, so setting them never touches the
		/// indexer. They default to false, and nothing ties a flag to whether its condition object
		/// has been assigned.
		/// </summary>
		public bool bContCondValid;
		public bool bCommonCondValid;
		public bool bBehavoirCondValid;
		public bool bPurchaseCondValid;

		/// <summary>
		/// Callers must assign a group before reading its members; otherwise the property returns
		/// null.
		/// </summary>
		private CustCareCommonConditionsViewData mCommonCond;
		private CustCareCustConditionsViewData mCustCond;
		private CustCareContactConditionsViewData mContactCond;
		private CustCarePurchaseConditionsViewData mPurchaseCond;
		private CustCareBehavoirCondtionsViewData mBehavoriCond;


		///<summary>
		///客户关怀SLN普通条件
		///</summary> 
		public CustCareCommonConditionsViewData CommonCond
		{
			set
			{ 
				this.mCommonCond = value;
			}
			get
			{ 
				return this.mCommonCond;
			}
		}

		///<summary>
		///客户关怀SLN客户条件
		///</summary> 
		public CustCareCustConditionsViewData CustCond
		{
			set
			{ 
				this.mCustCond = value;
			}
			get
			{ 
				return this.mCustCond;
			}
		}

		///<summary>
		///客户关怀SLN联系人条件
		///</summary> 
		public CustCareContactConditionsViewData ContactCond
		{
			set
			{ 
				this.mContactCond = value;
			}
			get
			{ 
				return this.mContactCond;
			}
		}

		/// <summary>
		/// 客户关怀SLN购买条件
		/// </summary>
		public CustCarePurchaseConditionsViewData PurchaseCond
		{
			set
			{ 
				this.mPurchaseCond = value;
			}
			get
			{ 
				return this.mPurchaseCond;
			}
		}

		/// <summary>
		/// 客户关怀SLN行为条件
		/// </summary>
		public CustCareBehavoirCondtionsViewData BehavoriCond
		{
			set
			{ 
				this.mBehavoriCond = value;
			}
			get
			{ 
				return this.mBehavoriCond;
			}
		}
		
    }
}
