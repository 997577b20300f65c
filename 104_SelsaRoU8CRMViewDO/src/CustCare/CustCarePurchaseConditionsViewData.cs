/*
 * Holds purchase filter values for a customer-care query. These are a date range, product class
 * and product codes, decimal ranges for quantity and untaxed amount, and a purchase switch. Each
 * setter writes the private field and then the base EntityObject indexer under the property's
 * name, and getters return the field.
 */
using System;
namespace SelsaRo.U8.CRM.ViewDO.CustCare
{
	/// <summary>
	///客户关怀SLN业务条件类
	/// </summary>
    [Serializable]
	public class CustCarePurchaseConditionsViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CustCarePurchaseConditionsViewData()
			:base()
		{}

		/// <summary>
		/// Both dates hold DateTime.MinValue until set, and nothing checks that dDateFr is not
		/// after dDateTo.
		/// </summary>
		private System.DateTime mdDateFr;//日期
		private System.DateTime mdDateTo;//日期
		private string mcInvCCode;//产品类别
		private string mcInvCode;//产品名称
		/// <summary>
		/// The quantity and amount bounds are decimal and start at 0. No check keeps the lower
		/// bound at or below the upper: iQuantityFr 10 with iQuantityTo 5 is stored unchanged.
		/// </summary>
		private decimal miQuantityFr;//数量大于
		private decimal miQuantityTo;//数量小于
		private decimal miNatSumFr;//本币无税金额大于
		private decimal miNatSumTo;//本币无税金额小于
		/// <summary>
		/// This switch starts false, and this class writes no bPurchase entry to the indexer until
		/// the setter runs.
		/// </summary>
		private bool mbPurchase;//客户购买情况

		/// <summary>
		///日期
		/// </summary>
		public System.DateTime dDateFr
		{
			set
			{ 
				this.mdDateFr = value;
				this["dDateFr"] = value;
			}
			get
			{ 
				return this.mdDateFr;
			}
		}

		/// <summary>
		///日期
		/// </summary>
		public System.DateTime dDateTo
		{
			set
			{ 
				this.mdDateTo = value;
				this["dDateTo"] = value;
			}
			get
			{ 
				return this.mdDateTo;
			}
		}

		/// <summary>
		///产品类别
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
		///产品名称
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
		///数量大于
		/// </summary>
		public decimal iQuantityFr
		{
			set
			{ 
				this.miQuantityFr = value;
				this["iQuantityFr"] = value;
			}
			get
			{ 
				return this.miQuantityFr;
			}
		}

		/// <summary>
		///数量小于
		/// </summary>
		public decimal iQuantityTo
		{
			set
			{ 
				this.miQuantityTo = value;
				this["iQuantityTo"] = value;
			}
			get
			{ 
				return this.miQuantityTo;
			}
		}

		/// <summary>
		///本币无税金额大于
		/// </summary>
		public decimal iNatSumFr
		{
			set
			{ 
				this.miNatSumFr = value;
				this["iNatSumFr"] = value;
			}
			get
			{ 
				return this.miNatSumFr;
			}
		}

		/// <summary>
		///本币无税金额小于
		/// </summary>
		public decimal iNatSumTo
		{
			set
			{ 
				this.miNatSumTo = value;
				this["iNatSumTo"] = value;
			}
			get
			{ 
				return this.miNatSumTo;
			}
		}
		/// <summary>
		///客户购买情况
		/// </summary>
		public bool bPurchase
		{
			set
			{ 
				this.mbPurchase = value;
				this["bPurchase"] = value;
			}
			get
			{ 
				return this.mbPurchase;
			}
		}

    }
}
