using System;
using SelsaRo.U8.CRM.Framework.Entity;

namespace  SelsaRo.U8.CRM.ViewDO.PipeLine
{
	/// <summary>
	/// 视图查询类
	/// </summary>
	[Serializable()]
    public class PipeLineDetailViewData : EntityObject
	{
		#region 私有变量
		/// <summary>
		/// 销售模式编码
		/// </summary>
		private string mcSalModeCode;
		/// <summary>
		/// 销售模式名称
		/// </summary>
		private string mcSalModeName;
		/// <summary>
		/// 销售阶段编码
		/// </summary>
		private int miSalPhaseSeq;
		/// <summary>
		/// 销售阶段名称
		/// </summary>
		private string mcSalPhaseName;
		/// <summary>
		/// 机会编码
		/// </summary>
		private string mcOppCode;
		/// <summary>
		/// 机会名称
		/// </summary>
		private string mcOppName;
		/// <summary>
		/// 客户编码
		/// </summary>
		private string mcCusCode;
		/// <summary>
		/// 客户名称
		/// </summary>
		private string mccusname;
		/// <summary>
		/// cusabbname
		/// </summary>
		private string mcCusAbbName;
		/// <summary>
		/// 对方负责人编码
		/// </summary>
		private string mcPersonCode;
		/// <summary>
		/// 对方负责人名称
		/// </summary>
		private string mcPersonName;
		/// <summary>
		/// 部门编码
		/// </summary>
		private string mcDepCode;
		/// <summary>
		/// 部门名称
		/// </summary>
		private string mcDepName;
		/// <summary>
        /// 预计销售数量
		/// </summary>
        private decimal mmIntendSaleroom;
        /// <summary>
        /// 预计币种销售数量
        /// </summary>
        private decimal mmIntendNatSaleroom;
		/// <summary>
		/// 预计成交日期
		/// </summary>
		private DateTime mdPreStartDate;
		/// <summary>
		/// 预计完成日期
		/// </summary>
		private DateTime mdPreEndDate;
		/// <summary>
		/// 赢率
		/// </summary>
		private decimal msense;
		/// <summary>
		/// 机会赢单率
		/// </summary>
		private double mfSucceedRate;
		#endregion
		#region 属性

		/// <summary>
		/// 部门编码
		/// </summary>
		public string cDepCode
		{
			get{ return this.mcDepCode; }
			set
			{
				this.mcDepCode = value;
				// Every setter here mirrors the value into the indexer under the exact property
				// name, so that name is the key other layers read by.
				this["cDepCode"] = value;
			}
		}


		/// <summary>
		/// 部门名称
		/// </summary>
		public string cDepName
		{
			get{ return this.mcDepName; }
			set
			{
				this.mcDepName = value;
				this["cDepName"] = value;
			}
		}


		/// <summary>
		/// 机会赢单率
		/// </summary>
		public double fSucceedRate
		{
			get{ return this.mfSucceedRate; }
			set
			{
				this.mfSucceedRate = value;
				// fSucceedRate is a double while sense is a decimal; the two rates are kept as
				// separate values and are not derived from each other here.
				this["fSucceedRate"] = value;
			}
		}

		/// <summary>
		/// 销售模式编码
		/// </summary>
		public string cSalModeCode
		{
			get{ return this.mcSalModeCode; }
			set
			{
				this.mcSalModeCode = value;
				this["cSalModeCode"] = value;
			}
		}

		/// <summary>
		/// 销售模式名称
		/// </summary>
		public string cSalModeName
		{
			get{ return this.mcSalModeName; }
			set
			{
				this.mcSalModeName = value;
				this["cSalModeName"] = value;
			}
		}

		/// <summary>
		/// 销售阶段编码
		/// </summary>
		public int iSalPhaseSeq
		{
			get{ return this.miSalPhaseSeq; }
			set
			{
				this.miSalPhaseSeq = value;
				// iSalPhaseSeq is an int sequence number; an unset row reads zero.
				this["iSalPhaseSeq"] = value;
			}
		}

		/// <summary>
		/// 销售阶段名称
		/// </summary>
		public string cSalPhaseName
		{
			get{ return this.mcSalPhaseName; }
			set
			{
				this.mcSalPhaseName = value;
				this["cSalPhaseName"] = value;
			}
		}

		/// <summary>
		/// 机会编码
		/// </summary>
		public string cOppCode
		{
			get{ return this.mcOppCode; }
			set
			{
				this.mcOppCode = value;
				this["cOppCode"] = value;
			}
		}

		/// <summary>
		/// 机会名称
		/// </summary>
		public string cOppName
		{
			get{ return this.mcOppName; }
			set
			{
				this.mcOppName = value;
				this["cOppName"] = value;
			}
		}

		/// <summary>
		/// 客户编码
		/// </summary>
		public string cCusCode
		{
			get{ return this.mcCusCode; }
			set
			{
				this.mcCusCode = value;
				this["cCusCode"] = value;
			}
		}

		/// <summary>
		/// 客户名称
		/// </summary>
		public string ccusname
		{
			get{ return this.mccusname; }
			set
			{
				this.mccusname = value;
				this["ccusname"] = value;
			}
		}

		/// <summary>
		/// cusabbname
		/// </summary>
		public string cCusAbbName
		{
			get{ return this.mcCusAbbName; }
			set
			{
				this.mcCusAbbName = value;
				this["cCusAbbName"] = value;
			}
		}

		/// <summary>
		/// 对方负责人编码
		/// </summary>
		public string cPersonCode
		{
			get{ return this.mcPersonCode; }
			set
			{
				this.mcPersonCode = value;
				this["cPersonCode"] = value;
			}
		}

		/// <summary>
		/// 对方负责人名称
		/// </summary>
		public string cPersonName
		{
			get{ return this.mcPersonName; }
			set
			{
				this.mcPersonName = value;
				this["cPersonName"] = value;
			}
		}


		/// <summary>
        /// 预计销售数量
		/// </summary>
		public decimal mIntendSaleroom
		{
			get{ return this.mmIntendSaleroom; }
			set
			{
				this.mmIntendSaleroom = value;
				// mIntendSaleroom and mIntendNatSaleroom are both decimal and independent; neither
				// setter updates the other.
				this["mIntendSaleroom"] = value;
			}
		}

        /// <summary>
        /// 预计币种销售数量
        /// </summary>
        public decimal mIntendNatSaleroom
        {
            get { return this.mmIntendNatSaleroom; }
            set
            {
                this.mmIntendNatSaleroom = value;
                this["mIntendNatSaleroom"] = value;
            }
        }

		/// <summary>
		/// 预计成交日期
		/// </summary>
		public DateTime dPreStartDate
		{
			get{ return this.mdPreStartDate; }
			set
			{
				this.mdPreStartDate = value;
				// The two expected dates are value types, so an unset row holds DateTime.MinValue.
				this["dPreStartDate"] = value;
			}
		}


		/// <summary>
		/// 预计完成日期
		/// </summary>
		public DateTime dPreEndDate
		{
			get{ return this.mdPreEndDate; }
			set
			{
				this.mdPreEndDate = value;
				this["dPreEndDate"] = value;
			}
		}


		/// <summary>
		/// 赢率
		/// </summary>
		public decimal sense
		{
			get{ return this.msense; }
			set
			{
				this.msense = value;
				// sense is stored as a decimal under the indexer key "sense".
				this["sense"] = value;
			}
		}

		#endregion

	}
}
