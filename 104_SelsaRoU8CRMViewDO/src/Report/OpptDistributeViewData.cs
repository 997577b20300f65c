using System;
using SelsaRo.U8.CRM.Framework.Entity;

namespace  SelsaRo.U8.CRM.ViewDO.Report
{
	/// <summary>
	/// 视图查询类
	/// </summary>
	[Serializable()]
    public class OpptDistributeViewData : EntityObject
	{
		#region 私有变量
		/// <summary>
		/// 机会数
		/// </summary>
		private int mOppCount;
		/// <summary>
		/// 总销售额
		/// </summary>
		private double mOppMoney;
		/// <summary>
		/// 预计销售额
		/// </summary>
		private double mOppIntentMoney;
		#endregion
		#region 属性

        /// <summary>
        /// Count and money figures start at zero.
        /// </summary>
        public OpptDistributeViewData()
        { 
        }
        /// <summary>
        /// 机会数
        /// </summary>
		public int OppCount
		{
			get{ return this.mOppCount; }
			set
			{
				this.mOppCount = value;
				this["OppCount"] = value;
			}
		}


		/// <summary>
		/// 总销售额
		/// </summary>
		public double OppMoney
		{
			get{ return this.mOppMoney; }
			set
			{
				this.mOppMoney = value;
				// OppMoney and OppIntentMoney are independent doubles; neither is computed from
				// the other here.
				this["OppMoney"] = value;
			}
		}


		/// <summary>
		/// 预计销售额
		/// </summary>
		public double OppIntentMoney
		{
			get{ return this.mOppIntentMoney; }
			set
			{
				this.mOppIntentMoney = value;
				this["OppIntentMoney"] = value;
			}
		}


		#endregion

	}
}
