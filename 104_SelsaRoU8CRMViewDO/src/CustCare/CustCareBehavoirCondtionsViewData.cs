/*
 * Holds the behaviour filter values for a customer-care query. These are a date range, on/off
 * switches for activities, complaints and care, and a lower and upper bound for each of the three
 * counts. Every property keeps a private field, and its setter also writes the value into the base
 * EntityObject indexer under the property's own name. The getters read only the private field,
 * never the indexer. Nothing reaches the indexer for a property until its setter runs.
 */
using System;
namespace SelsaRo.U8.CRM.ViewDO.CustCare
{
	/// <summary>
	///客户关怀SLN业务条件类
	/// </summary>
    [Serializable]
	public class CustCareBehavoirCondtionsViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CustCareBehavoirCondtionsViewData()
			:base()
		{}

		/// <summary>
		/// Both date bounds hold DateTime.MinValue until set. Nothing here checks that dDateFr
		/// comes before dDateTo.
		/// </summary>
		private System.DateTime mdDateFr;//日期
		private System.DateTime mdDateTo;//日期
		private bool mbAct;//客户活动
		private bool mbComplaint;//客户投诉
		private bool mbCare;//客户关怀
		/// <summary>
		/// The count bounds are plain ints that start at 0, so an unset bound looks the same as an
		/// assigned 0. No check keeps the lower bound at or below the upper one: iActCountFr 5 with
		/// iActCountTo 2 is stored exactly as given.
		/// </summary>
		private int miActCountFr;//成功客户活动数大于
		private int miActCountTo;//成功客户活动数小于
		private int miCareCountFr;//客户关怀数大于
		private int miCareCountTo;//客户关怀数小于
		private int miComplaintCountFr;//客户投诉数大于
		private int miComplaintCountTo;//客户投诉数小于
		
		/// <summary>
		///日期
		/// </summary>
		public System.DateTime dDateFr
		{
			set
			{ 
				this.mdDateFr = value;
				// The indexer key is a literal string matching the property name. Renaming the
				// property leaves this key unchanged unless the literal is edited too.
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
		///客户活动
		/// </summary>
		public bool bAct
		{
			set
			{ 
				this.mbAct = value;
				this["bAct"] = value;
			}
			get
			{ 
				return this.mbAct;
			}
		}
		/// <summary>
		///客户投诉
		/// </summary>
		public bool bComplaint
		{
			set
			{ 
				this.mbComplaint = value;
				this["bComplaint"] = value;
			}
			get
			{ 
				return this.mbComplaint;
			}
		}
		/// <summary>
		///客户关怀
		/// </summary>
		public bool bCare
		{
			set
			{ 
				this.mbCare = value;
				this["bCare"] = value;
			}
			get
			{ 
				return this.mbCare;
			}
		}
		/// <summary>
		///成功客户活动数大于
		/// </summary>
		public int iActCountFr
		{
			set
			{ 
				this.miActCountFr = value;
				this["iActCountFr"] = value;
			}
			get
			{ 
				return this.miActCountFr;
			}
		}
		/// <summary>
		///成功客户活动数小于
		/// </summary>
		public int iActCountTo
		{
			set
			{ 
				this.miActCountTo = value;
				this["iActCountTo"] = value;
			}
			get
			{ 
				return this.miActCountTo;
			}
		}
		/// <summary>
		///客户关怀数大于
		/// </summary>
		public int iCareCountFr
		{
			set
			{ 
				this.miCareCountFr = value;
				this["iCareCountFr"] = value;
			}
			get
			{ 
				return this.miCareCountFr;
			}
		}
		/// <summary>
		///客户关怀数小于
		/// </summary>
		public int iCareCountTo
		{
			set
			{ 
				this.miCareCountTo = value;
				this["iCareCountTo"] = value;
			}
			get
			{ 
				return this.miCareCountTo;
			}
		}
		/// <summary>
		///客户投诉数大于
		/// </summary>
		public int iComplaintCountFr
		{
			set
			{ 
				this.miComplaintCountFr = value;
				this["iComplaintCountFr"] = value;
			}
			get
			{ 
				return this.miComplaintCountFr;
			}
		}
		/// <summary>
		///客户投诉数小于
		/// </summary>
		public int iComplaintCountTo
		{
			set
			{ 
				this.miComplaintCountTo = value;
				this["iComplaintCountTo"] = value;
			}
			get
			{ 
				return this.miComplaintCountTo;
			}
		}
    }
}
