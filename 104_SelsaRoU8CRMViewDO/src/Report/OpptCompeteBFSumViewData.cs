using System;
using SelsaRo.U8.CRM.Framework.Entity;

namespace  SelsaRo.U8.CRM.ViewDO.Report
{
	/// <summary>
	/// 视图查询类
	/// </summary>
	[Serializable()]
    public class OpptCompeteBFSumViewData : EntityObject
	{
		#region 私有变量
		/// <summary>
		/// 竞争机会数
		/// </summary>
		private int competeOppCount;
		/// <summary>
		/// 竞争机会金额
		/// </summary>
		private double competeOppMoney;
		/// <summary>
		/// 竞争对手赢单次数
		/// </summary>
		private int rivalGainOrderTimes;
		/// <summary>
		/// 竞争对手赢单金额
		/// </summary>
		private double rivalGainOrderMoney;
		/// <summary>
		/// 本公司赢单次数
		/// </summary>
		private int gainOrderTimes;
		/// <summary>
		/// 本公司赢单金额
		/// </summary>
		private double gainOrderMoney;
		/// <summary>
		/// 竞争机会赢单率
		/// </summary>
		private double gainOrderPercent;
		/// <summary>
		/// 活动过机会数
		/// </summary>
		private int activeOppCount;
		/// <summary>
		/// 活动过机会金额
		/// </summary>
		private double activeOppMoney;
		#endregion
		#region 属性

        /// <summary>
        /// All figures start at zero until set.
        /// </summary>
        public OpptCompeteBFSumViewData()
        { 
        }
		/// <summary>
		/// 竞争机会数
		/// </summary>
		public int CompeteOppCount
		{
			get{ return this.competeOppCount; }
			set
			{
				this.competeOppCount = value;
				// Each setter mirrors its value into the indexer under the property name.
				this["CompeteOppCount"] = value;
			}
		}

		/// <summary>
		/// 竞争机会金额
		/// </summary>
		public double CompeteOppMoney
		{
			get{ return this.competeOppMoney; }
			set
			{
				this.competeOppMoney = value;
				this["CompeteOppMoney"] = value;
			}
		}

		/// <summary>
		/// 竞争对手赢单次数
		/// </summary>
		public int RivalGainOrderTimes
		{
			get{ return this.rivalGainOrderTimes; }
			set
			{
				this.rivalGainOrderTimes = value;
				this["RivalGainOrderTimes"] = value;
			}
		}

		/// <summary>
		/// 竞争对手赢单金额
		/// </summary>
		public double RivalGainOrderMoney
		{
			get{ return this.rivalGainOrderMoney; }
			set
			{
				this.rivalGainOrderMoney = value;
				this["RivalGainOrderMoney"] = value;
			}
		}

		/// <summary>
		/// 本公司赢单次数
		/// </summary>
		public int GainOrderTimes
		{
			get{ return this.gainOrderTimes; }
			set
			{
				this.gainOrderTimes = value;
				this["GainOrderTimes"] = value;
			}
		}

		/// <summary>
		/// 本公司赢单金额
		/// </summary>
		public double GainOrderMoney
		{
			get{ return this.gainOrderMoney; }
			set
			{
				this.gainOrderMoney = value;
				this["GainOrderMoney"] = value;
			}
		}

		/// <summary>
		/// 竞争机会赢单率
		/// </summary>
		public double GainOrderPercent
		{
			get{ return this.gainOrderPercent; }
			set
			{
				this.gainOrderPercent = value;
				// GainOrderPercent is stored as set and is not derived from GainOrderTimes and
				// CompeteOppCount in this class.
				this["GainOrderPercent"] = value;
			}
		}

		/// <summary>
		/// 活动过机会数
		/// </summary>
		public int ActiveOppCount
		{
			get{ return this.activeOppCount; }
			set
			{
				this.activeOppCount = value;
				this["ActiveOppCount"] = value;
			}
		}

		/// <summary>
		/// 活动过机会金额
		/// </summary>
		public double ActiveOppMoney
		{
			get{ return this.activeOppMoney; }
			set
			{
				this.activeOppMoney = value;
				this["ActiveOppMoney"] = value;
			}
		}

		#endregion

	}
}
