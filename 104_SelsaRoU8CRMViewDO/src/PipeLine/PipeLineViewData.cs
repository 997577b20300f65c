using System;
using SelsaRo.U8.CRM.Framework.Entity;

namespace  SelsaRo.U8.CRM.ViewDO.PipeLine
{
	/// <summary>
	/// 视图查询类
	/// </summary>
	[Serializable()]
    public class PipeLineViewData : EntityObject
	{
		#region 私有变量
		/// <summary>
		/// 部门编码
		/// </summary>
		private string mdeptCode;
		/// <summary>
		/// 部门名称
		/// </summary>
		private string mdepName;
		/// <summary>
		/// 机会负责人
		/// </summary>
		private string mOppPrincipal;
		/// <summary>
		/// 负责人人
		/// </summary>
		private string mPersonName;
		/// <summary>
		/// 销售模式OID
		/// </summary>
		private string msalmodeOID;
		/// <summary>
		/// 销售模式编码
		/// </summary>
		private string msalemodeCode;
		/// <summary>
		/// 销售模式名称
		/// </summary>
		private string msalemodeName;
		/// <summary>
		/// 销售阶段OID
		/// </summary>
		private string mphaseOID;
		/// <summary>
		/// 阶段序号
		/// </summary>
		private string mphaseSeq;
		/// <summary>
		/// 销售阶段名称
		/// </summary>
		private string mphaseName;
		/// <summary>
        /// 成交数量
		/// </summary>
        private decimal mPerfectSaleroom;
		/// <summary>
		/// 成交客户数
		/// </summary>
		private double mPerfectCusQuan;
		/// <summary>
		/// 销售客户数
		/// </summary>
		private double mSaleCusQuan;
        /// <summary>
        /// 客户转化率
        /// </summary>
        private double mdCustRation;
		/// <summary>
		/// 预计销售数量
		/// </summary>
		private decimal mIntendSaleroom;
        /// <summary>
        /// 预计币种销售数量
        /// </summary>
        private decimal mIntendNatSaleroom;
        /// <summary>
        /// 机会转化率
        /// </summary>
        private double mdSaleRation;
		/// <summary>
		/// 平均销售数量
		/// </summary>
		private decimal mSaleroomPerBill;
		#endregion

		/// <summary>
		/// This public field is not mirrored into the indexer, unlike the properties below.
		/// </summary>
		public string strOpptPower;

		#region 属性
		/// <summary>
		/// 部门编码
		/// </summary>
		public string deptCode
		{
			get{ return this.mdeptCode; }
			set
			{
				this.mdeptCode = value;
				// The indexer keys in this class use names like deptCode and depName, which differ
				// from cDepCode in the detail class.
				this["deptCode"] = value;
			}
		}

		/// <summary>
		/// 部门名称
		/// </summary>
		public string depName
		{
			get{ return this.mdepName; }
			set
			{
				this.mdepName = value;
				this["depName"] = value;
			}
		}

		/// <summary>
		/// 机会负责人
		/// </summary>
		public string OppPrincipal
		{
			get{ return this.mOppPrincipal; }
			set
			{
				this.mOppPrincipal = value;
				this["OppPrincipal"] = value;
			}
		}

		/// <summary>
		/// 负责人人
		/// </summary>
		public string PersonName
		{
			get{ return this.mPersonName; }
			set
			{
				this.mPersonName = value;
				this["PersonName"] = value;
			}
		}

		/// <summary>
		/// 销售模式OID
		/// </summary>
		public string salmodeOID
		{
			get{ return this.msalmodeOID; }
			set
			{
				this.msalmodeOID = value;
				this["salmodeOID"] = value;
			}
		}

		/// <summary>
		/// 销售模式编码
		/// </summary>
		public string salemodeCode
		{
			get{ return this.msalemodeCode; }
			set
			{
				this.msalemodeCode = value;
				this["salemodeCode"] = value;
			}
		}

		/// <summary>
		/// 销售模式名称
		/// </summary>
		public string salemodeName
		{
			get{ return this.msalemodeName; }
			set
			{
				this.msalemodeName = value;
				this["salemodeName"] = value;
			}
		}

		/// <summary>
		/// 销售阶段OID
		/// </summary>
		public string phaseOID
		{
			get{ return this.mphaseOID; }
			set
			{
				this.mphaseOID = value;
				this["phaseOID"] = value;
			}
		}


		/// <summary>
		/// 阶段序号
		/// </summary>
		public string phaseSeq
		{
			get{ return this.mphaseSeq; }
			set
			{
				this.mphaseSeq = value;
				// phaseSeq is a string here, whereas the detail class holds the sequence as an
				// int.
				this["phaseSeq"] = value;
			}
		}

		/// <summary>
		/// 销售阶段名称
		/// </summary>
		public string phaseName
		{
			get{ return this.mphaseName; }
			set
			{
				this.mphaseName = value;
				this["phaseName"] = value;
			}
		}

		/// <summary>
        /// 成交数量
		/// </summary>
        public decimal PerfectSaleroom
		{
			get{ return this.mPerfectSaleroom; }
			set
			{
				this.mPerfectSaleroom = value;
				this["PerfectSaleroom"] = value;
			}
		}

		/// <summary>
		/// 成交客户数
		/// </summary>
		public double PerfectCusQuan
		{
			get{ return this.mPerfectCusQuan; }
			set
			{
				this.mPerfectCusQuan = value;
				// Customer counts are doubles, so they can carry fractional values once divided or
				// averaged.
				this["PerfectCusQuan"] = value;
			}
		}

		/// <summary>
		/// 销售客户数
		/// </summary>
		public double SaleCusQuan
		{
			get{ return this.mSaleCusQuan; }
			set
			{
				this.mSaleCusQuan = value;
				this["SaleCusQuan"] = value;
			}
		}

		/// <summary>
		/// 预计销售数量
		/// </summary>
		public decimal IntendSaleroom
		{
			get{ return this.mIntendSaleroom; }
			set
			{
				this.mIntendSaleroom = value;
				this["IntendSaleroom"] = value;
			}
		}

        /// <summary>
        /// 预计币种销售数量
        /// </summary>
        public decimal IntendNatSaleroom
        {
            get { return this.mIntendNatSaleroom; }
            set
            {
                this.mIntendNatSaleroom = value;
                this["IntendNatSaleroom"] = value;
            }
        }

		/// <summary>
		/// 客户转化率
		/// </summary>
		public double DCustRation
		{
			get{ return this.mdCustRation; }
			set
			{
				this.mdCustRation = value;
				// The conversion ratios are stored as given; nothing here computes them from the
				// counts.
				this["DCustRation"] = value;
			}
		}

		/// <summary>
		/// 机会转化率
		/// </summary>
		public double DSaleRation
		{
			get{ return this.mdSaleRation; }
			set
			{
				this.mdSaleRation = value;
				this["DSaleRation"] = value;
			}
		}

		/// <summary>
		/// 平均销售数量
		/// </summary>
		public decimal SaleroomPerBill
		{
			get{ return this.mSaleroomPerBill; }
			set
			{
				this.mSaleroomPerBill = value;
				// SaleroomPerBill is stored as given and is not recomputed from the other totals.
				this["SaleroomPerBill"] = value;
			}
		}

		#endregion

	}
}
