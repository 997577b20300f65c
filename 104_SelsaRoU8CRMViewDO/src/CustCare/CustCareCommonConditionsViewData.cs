/*
 * Carries the common filter values for a customer-care query. These are the customer's owner,
 * department, trade code and contact subject code, a complaint-handling code, and switches
 * choosing which sales documents and opportunities count. Each setter stores the value in its
 * private field and then in the base EntityObject indexer under the property name. Each getter
 * returns the field only.
 */
using System;
namespace SelsaRo.U8.CRM.ViewDO.CustCare
{
	/// <summary>
	///客户关怀SLN业务条件类
	/// </summary>
    [Serializable]
	public class CustCareCommonConditionsViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CustCareCommonConditionsViewData()
			:base()
		{}

		/// <summary>
		/// The string conditions start as null, and nothing here trims, checks or compares them.
		/// </summary>
		private string mcCusPPerson;//客户主负责人名称
		private string mcCusDepart;//客户所属部门名称
		private string mcCusTradeCCode;//客户所属行业编码
		private string mCustomerKCode;//客户联系人主题编码
		private string mcDCCode;//全称
		/// <summary>
		/// This int code starts at 0. The class keeps no flag that tells an unset code from an
		/// assigned 0.
		/// </summary>
		private int mbcComplaintImportID;//投诉处理意见编码
		/// <summary>
		/// The four sales-document switches start false.
		/// </summary>
		private bool mbSalesOrder;//销售订单
		private bool mbDispatch;//发货单
		private bool mbSaleBillVouch;//销售发票
		private bool mbGathering;//销售收款
		/// <summary>
		/// This switch alone starts true. The initializer sets only the field, so the getter
		/// returns true while this class has not yet written any bOppt entry to the indexer. That
		/// entry is written only once the setter runs.
		/// </summary>
		private bool mbOppt=true;//商机
		
		/// <summary>
		///客户主负责人名称
		/// </summary>
		public string cCusPPerson
		{
			set
			{ 
				this.mcCusPPerson = value;
				this["cCusPPerson"] = value;
			}
			get
			{ 
				return this.mcCusPPerson;
			}
		}

		/// <summary>
		///客户所属部门名称
		/// </summary>
		public string cCusDepart
		{
			set
			{ 
				this.mcCusDepart = value;
				this["cCusDepart"] = value;
			}
			get
			{ 
				return this.mcCusDepart;
			}
		}

		/// <summary>
		///客户所属行业编码
		/// </summary>
		public string cCusTradeCCode
		{
			set
			{ 
				this.mcCusTradeCCode = value;
				this["cCusTradeCCode"] = value;
			}
			get
			{ 
				return this.mcCusTradeCCode;
			}
		}

		/// <summary>
		///客户联系人主题编码
		/// </summary>
		public string CustomerKCode
		{
			set
			{ 
				this.mCustomerKCode = value;
				this["CustomerKCode"] = value;
			}
			get
			{ 
				return this.mCustomerKCode;
			}
		}

		/// <summary>
		///全称
		/// </summary>
		public string cDCCode
		{
			set
			{ 
				this.mcDCCode = value;
				this["cDCCode"] = value;
			}
			get
			{ 
				return this.mcDCCode;
			}
		}
		/// <summary>
		///投诉处理意见编码
		/// </summary>
		public int bcComplaintImportID
		{
			set
			{ 
				this.mbcComplaintImportID = value;
				this["bcComplaintImportID"] = value;
			}
			get
			{ 
				return this.mbcComplaintImportID;
			}
		}
		/// <summary>
		///商机
		/// </summary>
		public bool bOppt
		{
			set
			{ 
				this.mbOppt = value;
				// The indexer write comes after the field write, so both hold the new value once
				// the setter returns.
				this["bOppt"] = value;
			}
			get
			{ 
				return this.mbOppt;
			}
		}
		/// <summary>
		///销售订单
		/// </summary>
		public bool bSalesOrder
		{
			set
			{ 
				this.mbSalesOrder = value;
				this["bSalesOrder"] = value;
			}
			get
			{ 
				return this.mbSalesOrder;
			}
		}
		/// <summary>
		///发货单
		/// </summary>
		public bool bDispatch
		{
			set
			{ 
				this.mbDispatch = value;
				this["bDispatch"] = value;
			}
			get
			{ 
				return this.mbDispatch;
			}
		}
		/// <summary>
		///销售发票
		/// </summary>
		public bool bSaleBillVouch
		{
			set
			{ 
				this.mbSaleBillVouch = value;
				this["bSaleBillVouch"] = value;
			}
			get
			{ 
				return this.mbSaleBillVouch;
			}
		}
		/// <summary>
		///销售收款
		/// </summary>
		public bool bGathering
		{
			set
			{ 
				this.mbGathering = value;
				this["bGathering"] = value;
			}
			get
			{ 
				return this.mbGathering;
			}
		}
		
    }
}
