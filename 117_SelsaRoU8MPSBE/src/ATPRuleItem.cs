/*
 * Represents one ATP rule row, exposing its columns as properties and its demand and supply
 * selections as two MultiSelectedRef objects. The constructor reads DemandFlag and SupplyFlag from
 * the row, counting null as 0, and builds the selectors through GetDemandFlagValue and
 * GetSupplyFlagValue. The per-source properties such as DemandMO or SupplyPU then read and write
 * single entries of those selectors by name. Flag changes stay in the selectors until Save copies
 * their combined values back to the row. Property checkers reject negative day counts and record
 * the old ATPCode in change args.
 */
using System;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.MPS.BE
{
    /// <summary>
    /// 可供量承诺规则明细
    /// </summary>
    public class ATPRuleItem:BEArchiveItem
    {
        #region 私有变量

        /// <summary>
        /// 数据源
        /// </summary>
        private ATPRuleDs.ATPRuleRow __dataSource;

        /// <summary>
        /// Holds the demand-source selection. Its keys are the names built by GetDemandFlagValue,
        /// and its SelectesValue is what DemandFlag returns and what Save writes.
        /// </summary>
        private MultiSelectedRef _DemandSelected;

        /// <summary>
        /// Holds the supply-source selection in the same way, keyed by the names from
        /// GetSupplyFlagValue.
        /// </summary>
        private MultiSelectedRef _SupplySelected;

        #endregion

        #region 构造函数

        public ATPRuleItem(ATPRuleDs.ATPRuleRow data)
            : base(data)
        {
            __dataSource = data;
            // A null flag column is treated as 0 before the selector is built.
            Int32 df = 0;
            if (__dataSource.IsDemandFlagNull() == false)
                df = __dataSource.DemandFlag;
            Int32 sf = 0;
            if (__dataSource.IsSupplyFlagNull() == false)
                sf = __dataSource.SupplyFlag;
            this._DemandSelected = ATPRuleItem.GetDemandFlagValue(df);
            this._SupplySelected = ATPRuleItem.GetSupplyFlagValue(sf);
        }

        #endregion 构造函数
		
        #region 公共属性
		
		//<---ATPId--->
		public Int32 ATPId
		{
			get
			{
				return this.__dataSource.ATPId ;
			}
			set
			{
				this._SetProperty("ATPId", value);
			}
		}
		//<---ATPId--->
		
		//<---ATPCode--->
		public String ATPCode
		{
			get
			{
				return this.__dataSource.ATPCode ;
			}
			set
			{
				this._SetProperty("ATPCode", value);
			}
		}
		//<---ATPCode--->
		
		//<---Description--->
		public String Description
		{
			get
			{
				return this.__dataSource.Description ;
			}
			set
			{
				this._SetProperty("Description", value);
			}
		}
		//<---Description--->

        //<---需求选择方式
        public Int32 DemandFlag
        {
            // Reads the selector, not the row, so a value set here stays out of the DemandFlag
            // column until Save runs.
            get
            {
                return this._DemandSelected.SelectesValue;
            }
            set
            {
                this._DemandSelected.SelectesValue = value;
            }
        }
        //<---需求选择方式--->
        
        //<---供应选择方式
        public Int32 SupplyFlag
        {
            get
            {
                return this._SupplySelected.SelectesValue;
            }
            set
            {
                this._SupplySelected.SelectesValue = value;
            }
        }
        //<---供应选择方式--->

        #region 需求对象选择类型属性


        public Int32 DemandEX
        {
            get
            {
                // The key must match a name built in GetDemandFlagValue; each Demand* property
                // uses its own name as the key.
                return this._DemandSelected["DemandEX"];
            }
            set
            {
                this._DemandSelected["DemandEX"] = value;
            }
        }
        public Int32 DemandMO
        {
            get
            {
                return this._DemandSelected["DemandMO"];
            }
            set
            {
                this._DemandSelected["DemandMO"] = value;
            }
        }
        public Int32 DemandMP
        {
            get
            {
                return this._DemandSelected["DemandMP"];
            }
            set
            {
                this._DemandSelected["DemandMP"] = value;
            }
        }
        public Int32 DemandOH
        {
            get
            {
                return this._DemandSelected["DemandOH"];
            }
            set
            {
                this._DemandSelected["DemandOH"] = value;
            }
        }
        public Int32 DemandSO
        {
            get
            {
                return this._DemandSelected["DemandSO"];
            }
            set
            {
                this._DemandSelected["DemandSO"] = value;
            }
        }
        public Int32 DemandSU
        {
            get
            {
                return this._DemandSelected["DemandSU"];
            }
            set
            {
                this._DemandSelected["DemandSU"] = value;
            }
        }

        #endregion

        #region 供应对象选择类型属性


        public Int32 SupplyMP
        {
            get
            {
                // Like the demand properties, each Supply* property indexes the supply selector by
                // its own name, which must match a name from GetSupplyFlagValue.
                return this._SupplySelected["SupplyMP"];
            }
            set
            {
                this._SupplySelected["SupplyMP"] = value;
            }
        }
        public Int32 SupplyMO
        {
            get
            {
                return this._SupplySelected["SupplyMO"];
            }
            set
            {
                this._SupplySelected["SupplyMO"] = value;
            }
        }
        public Int32 SupplySU
        {
            get
            {
                return this._SupplySelected["SupplySU"];
            }
            set
            {
                this._SupplySelected["SupplySU"] = value;
            }
        }
        public Int32 SupplyPU
        {
            get
            {
                return this._SupplySelected["SupplyPU"];
            }
            set
            {
                this._SupplySelected["SupplyPU"] = value;
            }
        }
        public Int32 SupplyFP
        {
            get
            {
                return this._SupplySelected["SupplyFP"];
            }
            set
            {
                this._SupplySelected["SupplyFP"] = value;
            }
        }
        public Int32 SupplyRQ
        {
            get
            {
                return this._SupplySelected["SupplyRQ"];
            }
            set
            {
                this._SupplySelected["SupplyRQ"] = value;
            }
        }
        public Int32 SupplyOnh
        {
            get
            {
                return this._SupplySelected["SupplyOnh"];
            }
            set
            {
                this._SupplySelected["SupplyOnh"] = value;
            }
        }

        #endregion
		
		//<---OverDemandDays--->
		public Int32 OverDemandDays
		{
			get
			{
				return this.__dataSource.OverDemandDays ;
			}
			set
			{
				this._SetProperty("OverDemandDays", value);
			}
		}
		//<---OverDemandDays--->
		
		//<---OverSupplyDays--->
		public Int32 OverSupplyDays
		{
			get
			{
				return this.__dataSource.OverSupplyDays ;
			}
			set
			{
				this._SetProperty("OverSupplyDays", value);
			}
		}
		//<---OverSupplyDays--->
		
		//<---InfiniteSupplyDays--->
		public Int32 InfiniteSupplyDays
		{
			get
			{
				return this.__dataSource.InfiniteSupplyDays ;
			}
			set
			{
				this._SetProperty("InfiniteSupplyDays", value);
			}
		}
		//<---InfiniteSupplyDays--->
		
		#endregion
		
        #region 属性检查器
		
		private ItemChangeEventArgs __CheckPropertyATPCode(Object oldVal, Object newVal)
		{
			// Returns change args carrying the previous code under ATPCode; duplicate codes are
			// rejected separately by the collection's element checker.
			ItemChangeEventArgs args = new ItemChangeEventArgs("ATPCode");
			args.OldData.Add("ATPCode", oldVal);
			return args;
		}
		
		/// <summary>
		/// Validates the day count through __CheckDays and returns null, so no change args are
		/// produced for this column.
		/// </summary>
		private ItemChangeEventArgs __CheckPropertyOverDemandDays(Object oldVal, Object newVal)
		{
            this.__CheckDays(OverDemandDays);
            return null;
		}
		
		private ItemChangeEventArgs __CheckPropertyOverSupplyDays(Object oldVal, Object newVal)
		{
            this.__CheckDays(OverSupplyDays);
            return null;
		}
		
		private ItemChangeEventArgs __CheckPropertyInfiniteSupplyDays(Object oldVal, Object newVal)
		{
            this.__CheckDays(InfiniteSupplyDays);
            return null;
		}

        /// <summary>
        /// Throws UFBusinessException with resource U8.MPS.1015082 when Checker rejects the value
        /// as less than zero, and otherwise returns without effect. All three day-count checkers
        /// share it.
        /// </summary>
        private void __CheckDays(Int32 days)
        {
            if (Checker.ValidationCheckCanNotLessThanZero(days) == false)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015082"));
            }
        }

		#endregion
		
        #region 提供能力
        /// <summary>
        /// 将需求选项信息转换
        /// </summary>
        /// <param name="iDemandFlag"></param>
        /// <returns></returns>
        public static MultiSelectedRef GetDemandFlagValue(Int32 iDemandFlag)
        {
            // Builds the selector's key list: slot i takes the name of EnumDemandSource value i +
            // 1 with a Demand prefix, so slot 0 is named from enum value 1. The six names must
            // line up with the keys used by the six Demand* properties.
            String[] demandFlags = new String[6];
            for (Byte i = 0; i < 6; i++)
            {
                EnumDemandSource es = (EnumDemandSource)(i + 1);
                demandFlags[i] = "Demand" + es.ToString();
            }

            // iDemandFlag is handed over unchanged as the starting combined value.
            MultiSelectedRef msr = new MultiSelectedRef(demandFlags, iDemandFlag);

            return msr;
        }

        /// <summary>
        /// 将供应选项信息转换
        /// </summary>
        /// <param name="iSupplyFlag"></param>
        /// <returns></returns>
        public static MultiSelectedRef GetSupplyFlagValue(Int32 iSupplyFlag)
        {
            // Uses the same scheme for supply: seven slots are named from EnumSupplySource values
            // 1 to 7 with a Supply prefix, matching the seven Supply* property keys.
            String[] supplyFlags = new String[7];
            for (Byte i = 0; i < 7; i++)
            {
                EnumSupplySource es = (EnumSupplySource)(i + 1);
                supplyFlags[i] = "Supply" + es.ToString();
            }

            MultiSelectedRef msr = new MultiSelectedRef(supplyFlags, iSupplyFlag);

            return msr;
        }
        #endregion
		#region 业务操作
        /// <summary>
        /// Copies both selectors' combined values into the row. It must run before the row is
        /// persisted, or flag edits made through the properties never reach the columns. Each
        /// column is assigned only when it is null or differs, so an unchanged flag leaves the
        /// column untouched. For example, a null DemandFlag column with a selector value of 0 gets
        /// 0 written.
        /// </summary>
        public void Save()
        {
            Int32 DF = this._DemandSelected.SelectesValue;
            if (this.__dataSource.IsDemandFlagNull() || DF != this.__dataSource.DemandFlag)
            {
                this.__dataSource.DemandFlag = DF;
            }
            DF = this._SupplySelected.SelectesValue;
            if (this.__dataSource.IsSupplyFlagNull() || DF != this.__dataSource.SupplyFlag)
            {
                this.__dataSource.SupplyFlag = DF;
            }
        }
		#endregion
		#region 数据一致性检查
		/// <summary>
		/// Holds no coherence rules for a single rule row.
		/// </summary>
		protected override void _CheckCoherence()
		{

		}
		#endregion
	}
}
