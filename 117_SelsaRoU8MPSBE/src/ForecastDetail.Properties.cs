/*
 * Wraps one forecast detail row (__dataSource) as a business item. Plain properties read the typed
 * row and write through _SetProperty. Reference properties (inventory, part, time bucket, demand
 * code) are looked up by key and cached in private fields, which are reloaded when the key no
 * longer matches. The private __CheckProperty handlers run validation and the quantity
 * recalculation in __SetQty, which keeps FQty, AuxFQty and ChangeRate consistent according to the
 * inventory's unit group type and the MParameters change benchmark. Scale values are read once and
 * held in fields initialised to int.MinValue, and CopyData copies row columns from one detail to
 * another.
 */
using System;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.BAS.BE;
using System.Data;

namespace SelsaRo.U8.MPS.BE
{    
    public partial class ForecastDetail
    {
		#region private function
        #region ForecastDId 的Get/Set操作
        /// <summary>
        /// 预测单子表ID
        /// </summary>
		public int ForecastDId
		{
			// Read-only: the detail id comes straight from the row and has no setter here.
			get
			{
				return __dataSource.ForecastDId;
			}
		}
		
		#endregion // ForecastDId 的Get/Set操作
        #region ForecastId 的Get/Set操作
        /// <summary>
        /// 预测单ID
        /// </summary>
		public int ForecastId
		{
			get
			{
				return __dataSource.ForecastId;
			}
			set
			{
                // The row-backed setters in this file all pass the column name and value to
                // _SetProperty; only AvgRounded casts its value to Byte first.
                _SetProperty("ForecastId", value);
			}
		}
		
		#endregion // ForecastId 的Get/Set操作
        #region StartDate 的Get/Set操作
        /// <summary>
        /// 起始时间
        /// </summary>
		public System.DateTime StartDate
		{
			get
			{
				return __dataSource.StartDate;
			}
			set
			{
                _SetProperty("StartDate", value);
			}
		}
		
		#endregion // StartDate 的Get/Set操作
        #region EndDate 的Get/Set操作
        /// <summary>
        /// 截止时间
        /// </summary>
		public System.DateTime EndDate
		{
			get
			{
				return __dataSource.EndDate;
			}
			set
			{
                _SetProperty("EndDate", value);
			}
		}
		
		#endregion // EndDate 的Get/Set操作
        #region FQty 的Get/Set操作
        /// <summary>
        /// 预测数量
        /// </summary>
		public decimal FQty
		{
			get
			{
				return __dataSource.FQty;
			}
			set
			{
                _SetProperty("FQty", value);
			}
		}
		
		#endregion // FQty 的Get/Set操作
        #region AuxFQty 的Get/Set操作
        /// <summary>
        /// 预测数量（辅计量）
        /// </summary>
		public decimal AuxFQty
		{
			get
			{
				return __dataSource.AuxFQty;
			}
			set
			{
                _SetProperty("AuxFQty", value);
			}
		}
		
		#endregion // AuxFQty 的Get/Set操作
        #region AvgType 的Get/Set操作
        /// <summary>
        /// 均分类型
        /// </summary>
		public EnumAvgType AvgType
		{
			get
			{
                // A direct cast, so any stored number is returned as an EnumAvgType even if no
                // enum member has that value.
                return (EnumAvgType)__dataSource.AvgType;
			}
			set
			{
                _SetProperty("AvgType", value);
			}
		}
		
		#endregion // AvgType 的Get/Set操作
        #region Remark 的Get/Set操作
        /// <summary>
        /// 备注
        /// </summary>
		public string Remark
		{
			get
			{
				return __dataSource.Remark;
			}
			set
			{
                _SetProperty("Remark", value);
			}
		}
		
		#endregion // Remark 的Get/Set操作
		
		#region UserDefinedItem的API访问
		public UserDefinedItems UserDefinedItem
		{
			get
			{
				// The item is created on first access and reused afterwards;
				// __PrepareDirectItemDataSource_UserDefinedItem, which pairs with it by name,
				// supplies the object name.
				UserDefinedItems items = (UserDefinedItems)_GetDirectDataItem("UserDefinedItem");
				if (items == null)
				{
					items = (UserDefinedItems)_CreateDirectDataItem("UserDefinedItem");
				}
				return items;
			}
		}

		#region ItemCallExtendedPrepareDataSource
		/// <summary>
		/// Gives the direct item's object name; cols is left null, so no column list is supplied.
		/// </summary>
		private void __PrepareDirectItemDataSource_UserDefinedItem(out object  objName,out string[] cols)
		{
			objName="UserDefinedItem";
			cols=null;
		}
		#endregion

		#endregion //UserDefinedItem

		
		#region Reference Items
	
		#region 各种计量单位的引用

        /// <summary>
        /// 换算率精度
        /// </summary>
            int changeratescale = int.MinValue;
            /// <summary>
            /// int.MinValue marks scale and auxscale as not yet loaded; __SetQty fills them on its
            /// first run and reuses them afterwards.
            /// </summary>
            int scale = int.MinValue;
            int auxscale = int.MinValue;

        /// <summary>
        /// Returns the ChangeRate precision, reading ChangeRateScale.Scale only on the first call
        /// and the cached value after that.
        /// </summary>
        private int __getchangeratescal()
        {
            if(changeratescale==int.MinValue)
            {
              changeratescale= this.ChangeRateScale.Scale;
            }
            return changeratescale;
        }

        public ScaleRefItem ChangeRateScale
        {
            get
            {
                // Looked up by key on every access; nothing is cached here.
                return ScaleRef.Instance["ChangeRate"];
            }
        }

        #endregion // 各种计量单位的引用

        #region 编码应用
        public InventoryRefItem RefInventory
        {
            get
            {
                // Loads from PartRef only when the cache holds no valid inventory and the row has
                // a PartId; otherwise _invref is returned as it stands, which may still be
                // invalid.
                if (	!BASBEValidater.IsValidInventory( _invref ) 
                        && !__dataSource.IsPartIdNull()    )
                {
                    _invref = PartRef.Instance[__dataSource.PartId].Inventory ;
                }
                return _invref;
            }
        }
		
		#endregion //编码应用

		#endregion // Reference Items

        #region 虚拟项

		#region InvCode
        public string InvCode 
        {
            get
            {
                // With no valid cached inventory the code reads as an empty string instead of
                // failing.
                if(!BASBEValidater.IsValidInventory( _invref ))
                {
                    return string.Empty;
                }
                return _invref.InvCode;
            }
			set{
				// Looks the inventory up only when the cache is invalid or holds a different code,
				// so setting the same code again does nothing; this setter changes only _invref,
				// not the row.
				if ( !BASBEValidater.IsValidInventory( _invref ) 
						|| !_invref.InvCode.Equals( value ) )
				{
					_invref = InventoryRef.Instance[value];
                    BASBEValidater.IsValidInventory( _invref );
				}
			}
         }
		
		#endregion

		#region PartId 的Get/Set操作
		public int PartId
		{
			get
			{
				return __dataSource.PartId;
			}
			set
			{
                _SetProperty("PartId", value);
			}
		}
		
		#endregion // PartId 的Get/Set操作
        #region AuxUnitCode 的Get/Set操作
		public string AuxUnitCode
		{
			get
			{
				return __dataSource.AuxUnitCode;
			}
			set
			{
                _SetProperty("AuxUnitCode", value);
			}
		}
		
		#endregion // AuxUnitCode 的Get/Set操作
        #region ChangeRate 的Get/Set操作
		public decimal ChangeRate
		{
			get
			{
				return __dataSource.ChangeRate;
			}
			set
			{
                _SetProperty("ChangeRate", value);
			}
		}
		
		#endregion // ChangeRate 的Get/Set操作
        #region AvgRounded 的Get/Set操作
        public EnumAvgRounded AvgRounded
		{
			get
			{
                return (EnumAvgRounded)__dataSource.AvgRounded;
			}
			set
			{
                // The enum is cast to Byte before being passed, unlike AvgType, whose setter
                // passes the enum itself.
                _SetProperty("AvgRounded", (Byte)value);
			}
		}
		
		#endregion // AvgRounded 的Get/Set操作
		#region ActiveFlag 的Get/Set操作
        /// <summary>
        /// 有效标志
        /// </summary>
		public bool ActiveFlag
		{
			get
			{
			    return __dataSource.ActiveFlag;
			}
			set
			{
                _SetProperty("ActiveFlag", value);
			}
		}
		
		#endregion // ActiveFlag 的Get/Set操作
		
		#region TBId 的Get/Set操作
		/// <summary>
		/// Read-only here; SetTBId is the way this column is changed.
		/// </summary>
		public int TBId
		{
			get
			{
				return __dataSource.TBId;
			}
		}
		
		#endregion // TBId 的Get/Set操作
		
		#region RefTimeBucket 的Get/Set操作
        public TimeBucketRefItem RefTimeBucket
        {
            get
            {
                // A null or negative id means no time bucket and yields null.
                if ( __dataSource.IsTBIdNull() || TBId < 0 )
                {
                    return null;
                }
				// The cached item is reused while it is valid and its TbId matches; otherwise it
				// is reloaded, for example after SetTBId writes a new TBId.
				if (	  !BASBEValidater.IsValidTimeBucket( _timeBucket  ) 
						|| _timeBucket.TbId !=  TBId )
				{
					_timeBucket = TimeBucketRef.Instance[TBId]  ;
				}
				return _timeBucket;
            }
        }
		private TimeBucketRefItem _timeBucket;
        
		#endregion //引用编码值或ID，并自动维护一致RefTimeBucket
		
		#region RefPart 的Get/Set操作
        public PartRefItem RefPart
        {
            get
            {
                // Same pattern as RefTimeBucket: null when PartId is null or negative, reloaded
                // when the cached part's id differs.
                if ( __dataSource.IsPartIdNull() || PartId < 0 )
                {
                    return null;
                }
				if (	  !BASBEValidater.IsValidPart( _Part  ) 
						|| _Part.PartId !=  PartId )
				{
					_Part = PartRef.Instance[PartId]  ;
				}
				return _Part;
            }
        }
		private PartRefItem _Part;
        
		
		#endregion //引用编码值或ID，并自动维护一致RefPart
		#region UnitCode
		public MainAuxUnitInfo UnitCode
		{
			get
			{	
				// Created on first access; its GroupCode (and, in the inventory branch,
				// AuxUnitCode) is rewritten on every read from the current part or inventory.
				MainAuxUnitInfo unitInfo = (MainAuxUnitInfo)_GetDirectDataItem("UnitCode");
				if (unitInfo == null)
				{
					unitInfo = (MainAuxUnitInfo)_CreateDirectDataItem("UnitCode");
				}

				// A valid part takes precedence and only sets GroupCode from its inventory;
				// RefInventory is consulted only when the part is not valid.
				if (BASBEValidater.IsValidPart(RefPart))
				{
					unitInfo.GroupCode = RefPart.Inventory.GroupCode;
					return unitInfo;

				}
				else if (BASBEValidater.IsValidInventory(RefInventory))
				{
					MetricUnitRefItem groupMetricRefItem = RefInventory.SAComMetricUnit;

					// If the inventory's SAComMetricUnit is valid, its group and unit code are
					// used; otherwise only the inventory's own GroupCode is set.
					if (BASBEValidater.IsValidMetricUnit(groupMetricRefItem))
					{
						unitInfo.GroupCode = groupMetricRefItem.GroupCode;
						unitInfo.AuxUnitCode = groupMetricRefItem.UnitCode;
					}
					else
					{
						unitInfo.GroupCode = RefInventory.GroupCode;
					}	
				}
				return unitInfo;
			}
		}

		/// <summary>
		/// Supplies the direct item name for UnitCode; cols is left null.
		/// </summary>
		private void __PrepareDirectItemDataSource_UnitCode(out object objName, out string[] cols)
		{
			objName = "UnitCode";
			cols = null;
		}
		#endregion
		#endregion // 虚拟项

		#region 设值方法

		/// <summary>
		/// 设值方法
		/// </summary>
        public void SetPartId(string invCode,string[] freeItem)
		{
			// A null or empty code sets PartId to 0 and skips the checks and the InvCode
			// assignment.
			if ( null == invCode || invCode.Length == 0 )
			{
									_SetPropertyValue( "PartId", 0 );
												return;
			}

			//判断invCode是否为大编码，存货是否为禁用
			BRReferenceBEChecker.PartCheck( invCode, freeItem ) ;//判断存货是否为大编码，物料存货是否为禁用
			// The checker runs before PartId is resolved and written; PartRef resolves invCode
			// together with the freeItem values into a part id.
			this._SetProperty( "PartId",PartRef.Instance.GetPartRefItem( invCode, freeItem ).PartId ) ;
			//赋值的位置不要赋反
			InvCode = invCode ;//赋值大编码
					
		}
		#endregion // 设值方法

			#region property事件处理
		/// <summary>
        /// 检查需求分类是否有效
        /// </summary>
        /// <param name="oldVal">老的值</param>
        /// <param name="newVal">新的值</param>
        /// <returns>成功检查则返回null，否则返回检查过程的错误 </returns>
		private ItemChangeEventArgs __CheckPropertyDemandCode(object oldVal, object newVal)
		{
			// Errors surface only as exceptions from __CheckDemandCode, since the return value is
			// always null.
			__CheckDemandCode();
			return null;
		}

        /// <summary>
        /// 日期校验
        /// 起始日期一定小于等于截止日期
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private ItemChangeEventArgs __CheckFactorEffDate(ItemChangeEventArgs args)
        {
            // Validates the start and end dates as a pair; returns null like the other handlers.
            __CheckEffDate(); 
            return null;
        }

        /// <summary>
        /// 除非允许为负数，否则应当不小于0
        /// </summary>
        /// <param name="oldVal"></param>
        /// <param name="newVal"></param>
        /// <returns></returns>
        private ItemChangeEventArgs __CheckPropertyFQty(object oldVal, object newVal)
        {
            // The three quantity handlers differ only in the property name they pass, which
            // selects the recalculation branch in __SetQty.
            __SetQty("FQty");
            return null;
        }

        /// <summary>
        ///  除非允许为负数，否则应当不小于0
        /// </summary>
        /// <param name="oldVal"></param>
        /// <param name="newVal"></param>
        /// <returns></returns>
        private ItemChangeEventArgs __CheckPropertyAuxFQty(object oldVal, object newVal)
        {
            __SetQty("AuxFQty");
            return null;
        }

        /// <summary>
        /// 检查换算率
        /// </summary>
        /// <param name="oldVal"></param>
        /// <param name="newVal"></param>
        /// <returns></returns>
        private ItemChangeEventArgs __CheckPropertyChangeRate(object oldVal, object newVal)
        {
            __SetQty("ChangeRate");
            return null;
        }

        /// <summary>
        /// 更新PartId，也会一起设置计量单位信息
        /// </summary>
        /// <param name="oldVal"></param>
        /// <param name="newVal"></param>
        /// <returns></returns>
        private ItemChangeEventArgs __CheckPropertyPartId(object oldVal, object newVal)
        {
            // __CheckPart throws when a check fails, and in that case __SetUnitInfo is not reached
            // and the unit information is left unchanged.
            __CheckPart();
            __SetUnitInfo();
            return null;
        }

        /// <summary>
        /// 设置物料的计量单位信息
        /// </summary>
        private void __SetUnitInfo()
        {
            // Precondition: PartId must be set and non-negative, because RefPart returns null
            // otherwise and its Inventory is read here without a check.
            InventoryRefItem invRefItem = RefPart.Inventory;

            if (UnitCode != null)
            {
                UnitCode.GroupCode = invRefItem.GroupCode;
            }

            // When SAComUnitCode is present and the group is not single-unit, the aux unit and
            // change rate come from it; an invalid SAComMetricUnit, or one with no rate, gives
            // ChangeRate 0.
            if (invRefItem.IsPropertyNull("SAComUnitCode") == false)
            {
                if (invRefItem.GroupType != (int)EnumGroupType.SingleUnit)
                {
                    UnitCode.AuxUnitCode = invRefItem.SAComUnitCode;
                    if (BASBEValidater.IsValidMetricUnit(invRefItem.SAComMetricUnit) == false
                             || invRefItem.SAComMetricUnit.IsPropertyNull("ChangeRate") == true)
                    {
                        UnitCode.ChangeRate = 0;
                    }
                    else
                    {
                        UnitCode.ChangeRate = invRefItem.SAComMetricUnit.ChangeRate;
                    }
                }
            }
            else if (invRefItem.GroupType != (int)EnumGroupType.SingleUnit)
            {

                if (invRefItem.IsPropertyNull("AuxUnitCode") == false)
                {
                    UnitCode.AuxUnitCode = invRefItem.ComUnitCode;
                }
                if (invRefItem.ComMetricUnit.IsPropertyNull("ChangeRate") == true)
                {
                    UnitCode.ChangeRate = 0;
                }
                else
                {
                    UnitCode.ChangeRate = invRefItem.ComMetricUnit.ChangeRate;
                }
            }

            // Single-unit groups always end with no aux unit and ChangeRate 0, whichever branch
            // ran above.
            if (invRefItem.GroupType == (int)EnumGroupType.SingleUnit)
            {
                UnitCode.SetPropertyNull("AuxUnitCode");
                UnitCode.ChangeRate = 0;
            }

        }
        /// <summary>
        /// 设置数量，辅数量，换算率的关系。
        /// </summary>
        /// <param name="PropertyName"></param>
        /// <summary>Recalculates the line's quantities after the property changed.</summary>
        public void SetQty(string PropertyName)
        {
            // Public entry point to the same recalculation that the property handlers trigger.
            __SetQty(PropertyName);
        }

        private void __SetQty(string PropertyName)
        {
            if(scale==int.MinValue)
            {
                scale=this.Scale.Scale;    
            }
            if(auxscale==int.MinValue)
            {
                auxscale=this.AuxScale.Scale;
            }
            

            // Each case rewrites only the values derived from the changed property; the branch
            // depends on the inventory's ComMetricUnit GroupType and, for MultiUnit, on
            // MParameters.Instance.ChgBenchmark.
            switch (PropertyName)
            {
                case "FQty":
                    
                    //如果主数量为负值,则提示不允许录入负数
                    if (Checker.ValidationCheckCanNotLessThanZero(this.FQty) == false)
                    {
                        // A negative FQty is rejected before anything is derived from it.
                        throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019935"));
                    }
                    //解决辅计量为空时候报错，不管系统的多计量方式
                    //固定换算率和没启用辅计量单位的情况，直接用主数量除以换算比重新计算，不要存在辅数量重新计算得出的ChangeRate的行为
                    if (this.AuxFQty == 0 || this.RefInventory.ComMetricUnit.GroupType == (int)EnumGroupType.FixedUnit || (this.RefInventory.ComMetricUnit.GroupType == (int)EnumGroupType.MultiUnit && MParameters.Instance.ChgBenchmark == EnumChgBenchmark.MainUnit))
                    {
                        // Reached when AuxFQty is 0, the group is FixedUnit, or the group is
                        // MultiUnit with the main-unit benchmark: AuxFQty becomes FQty /
                        // ChangeRate, for example 120 / 12 = 10, passed to DataConvertor.Round
                        // with auxscale. A ChangeRate of 0 leaves it at 0 instead of dividing.
                        decimal auxvalue = 0;

                        if (this.ChangeRate != 0)
                        {
                            // The result is rounded with the secondary quantity precision, like the
                            // ChangeRate case, which uses auxscale.
                            auxvalue = DataConvertor.Round(this.FQty / this.ChangeRate, auxscale);
                        }
                        _SetPropertyValue("AuxFQty", auxvalue);
                    }
                    //参照辅助计量单位
                    else if (this.RefInventory.ComMetricUnit.GroupType == (int)EnumGroupType.MultiUnit && MParameters.Instance.ChgBenchmark == EnumChgBenchmark.AuxUnit)
                    {
                        //计算并赋值----辅助数量，和换算率
                        decimal ChangeRatevalue = 0;
                        // MultiUnit with the aux-unit benchmark keeps AuxFQty and derives the rate
                        // instead: FQty 120 over AuxFQty 10 gives 12, rounded with the change-rate
                        // precision.
                        if (this.AuxFQty != 0)
                        {
                            ChangeRatevalue = DataConvertor.Round(this.FQty / this.AuxFQty, __getchangeratescal());
                        }

                        _SetPropertyValue("ChangeRate", ChangeRatevalue);
                    }
                    break;
                case "AuxFQty":
                    //如果辅数量为负值,则提示不允许录入负数
                    if (Checker.ValidationCheckCanNotLessThanZero(this.AuxFQty) == false)
                    {
                        // A negative AuxFQty is rejected before FQty or the rate is touched.
                        throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019936"));
                    }
                    //解决多计量状态下主数量为空时候出错的问题,以及未启用辅计量时的情况，用辅计量去除以换算率算出
                    if (this.FQty == 0 || this.RefInventory.ComMetricUnit.GroupType == (int)EnumGroupType.FixedUnit || (this.RefInventory.ComMetricUnit.GroupType == (int)EnumGroupType.MultiUnit && MParameters.Instance.ChgBenchmark == EnumChgBenchmark.AuxUnit))
                    {
                        // Mirror of the FQty case: when FQty is 0, the group is FixedUnit, or the
                        // group is MultiUnit with the aux-unit benchmark, FQty becomes AuxFQty *
                        // ChangeRate, for example 10 * 12 = 120, rounded with the main-quantity
                        // scale.
                        decimal value = 0;

                        value = DataConvertor.Round(this.AuxFQty * this.ChangeRate, scale);

                        _SetPropertyValue("FQty", value);
                    }
                    //参照主计量单位
                    else if (this.RefInventory.ComMetricUnit.GroupType == (int)EnumGroupType.MultiUnit && MParameters.Instance.ChgBenchmark == EnumChgBenchmark.MainUnit)
                    {
                        //计算并赋值----辅助数量，和换算率
                        decimal ChangeRatevalue = 0;
                        // MultiUnit with the main-unit benchmark keeps both quantities and
                        // recomputes ChangeRate = FQty / AuxFQty, or 0 when AuxFQty is 0.
                        if (this.AuxFQty != 0)
                        {
                            ChangeRatevalue = DataConvertor.Round(this.FQty / this.AuxFQty, __getchangeratescal());
                        }

                        _SetPropertyValue("ChangeRate", ChangeRatevalue);
                    }
                    break;
                case "ChangeRate":
                    //固定换算率，或参照辅计量单位时，主数量＝辅数量*换算率
                    if (this.RefInventory.ComMetricUnit.GroupType == (int)EnumGroupType.FixedUnit || (this.RefInventory.ComMetricUnit.GroupType == (int)EnumGroupType.MultiUnit && MParameters.Instance.ChgBenchmark == EnumChgBenchmark.AuxUnit))
                    {
                        // A new rate under FixedUnit or the aux-unit benchmark rescales FQty from
                        // AuxFQty, for example AuxFQty 10 and rate 12.5 give 125.
                        decimal value = 0;

                        value = DataConvertor.Round(this.AuxFQty * this.ChangeRate, scale);

                        _SetPropertyValue("FQty", value);
                    }
                    //如果参照主计量单位则辅数量＝主数量/换算率
                    else if (this.RefInventory.ComMetricUnit.GroupType == (int)EnumGroupType.MultiUnit && MParameters.Instance.ChgBenchmark == EnumChgBenchmark.MainUnit)
                    {
                        // Under the main-unit benchmark the rate rescales AuxFQty from FQty
                        // instead, staying 0 when the rate is 0; other group types change nothing.
                        decimal auxvalue = 0;

                        if (this.ChangeRate != 0)
                        {
                            auxvalue = DataConvertor.Round(this.FQty / this.ChangeRate, auxscale);
                        }

                        _SetPropertyValue("AuxFQty", auxvalue);
                    }

                    break;
            }
        }
		/// <summary>
		/// 日期校验
		/// </summary>
		private void __CheckEffDate()
		{
            
			// The order check runs only when both dates are set, so a single date always passes.
			if (IsPropertyNull("StartDate") == false && IsPropertyNull("EndDate") == false)
            {
				if( Checker.ValidationCheckStartEndDateCompare(this.StartDate, this.EndDate) == false)
				{
					throw new UFBusinessException(CResource.CreateResource( "U8.BAS.1019929",this.StartDate,this.EndDate ));
				}
            } 
						
		}   		
		#region 根据出所述参数异常信息
        /// <summary>
        /// 检查异常
        /// </summary>
        private void __CheckPart()
		{
			// Without a resolvable inventory nothing is checked.
			if ( RefInventory == null )
			{
				return;
			}
			// 验证引用类型实体是否正常
			if ( !Checker.ValidationCheckReferenceItem(RefInventory) )
			{
				throw new UFBusinessException(CResource.CreateResource( "U8.MPS.1019909" ));
			}
			//  验证存货是否维护了正确的预测信息
			if ( !Checker.BusinessCheckInventoryMpsFlag(this._fc.MpsFlag, (short)RefInventory.MpsFlag) )
			{
				// The inventory's MpsFlag must fit the header's MpsFlag, read from the _fc built
				// in the constructor.
				throw new UFBusinessException(CResource.CreateResource( "U8.MPS.1015008" ));
			}

			// Inventories marked for forecast expansion also need a standard BOM for this PartId.
			if ( RefInventory.IsForecastExpand && !Checker.BusinessCheckIsStdBomExist(this.PartId) )
			{
				throw new UFBusinessException( CResource.CreateResource( "U8.BOM.1011005" ) );
			}
		}

		private void __CheckDemandCode()
		{
			// An empty code clears the cached item and is accepted without a lookup.
			if (DemandCode == string.Empty)
			{
				_demandCodeItem = null;
				return;
			}

			DemandCodeRefItem refIt = DemandCodeRef.Instance[DemandCode];

			if (! Checker.ValidationCheckReferenceItem(refIt) )
			{
				throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019908"));
			}
			else
			{
				// The code held by the reference item is written back over the entered value, and
				// the item is cached for DemandCodeItem.
				_SetPropertyValue("DemandCode", refIt.DemandCode);
				_demandCodeItem = refIt;
			}
		}
        #endregion // 属性检查方法
		#endregion // property事件处理
		#endregion // private function

		#region 外部调用提供的[成员操作]方法
		#region DemandCodeItem 的API访问
		public DemandCodeRefItem DemandCodeItem
		{
			get
			{
				// Follows the same cache rule as __CheckDemandCode: an empty code clears the
				// cache, and the item is reloaded when it is invalid or holds a different code.
				if (DemandCode == string.Empty)
				{
					_demandCodeItem = null;
				}
				else if (BASBEValidater.IsValidDemandCode(_demandCodeItem)==false || _demandCodeItem.DemandCode != DemandCode )
				{
					_demandCodeItem = DemandCodeRef.Instance[DemandCode];
				}

				return _demandCodeItem;
			}
		}

		private DemandCodeRefItem _demandCodeItem;

		public string DemandCode
		{
			get
			{
				// A null column reads as string.Empty, which is the value the empty-code checks
				// compare against.
				if(__dataSource.IsDemandCodeNull())
				{
					return string.Empty;
				}
				else
				{
					return __dataSource.DemandCode;
				}
			}
            set
            {
                _SetProperty("DemandCode", value);
            }
		}
		#endregion
		#endregion // 外部调用提供的[成员操作]方法

		#region Business Member
		/// <summary>
		/// 设置时段编码
		/// </summary>
		/// <param name="TBCode">编码</param>
        public void SetTBId(string TBCode)
        {
            TimeBucketRefItem refItem;
            // An empty code sets TBId to null; _timeBucket is left as it is, but RefTimeBucket
            // ignores it because of its null check.
            if (TBCode.Equals(string.Empty))
            {
                SetPropertyNull("TBId");
                return;
            }

            refItem = TimeBucket.GetTimeBucketRefItem(TBCode);
            // The row id and the cached item come from the same lookup, so RefTimeBucket can reuse
            // the cache without reloading.
            _SetProperty( "TBId", refItem.TbId);
            _timeBucket = refItem;
        }

        public static void CopyData(ForecastDetail source, ForecastDetail dest)
        {
            // Every column of the source row is copied by name into dest except Ufts and the two
            // id columns, so dest keeps its own ids; dest's table needs the same column names.
            foreach (DataColumn dc in source.__dataSource.Table.Columns)
            {
                switch (dc.ColumnName)
                { 
                    case "Ufts":
                    case "ForecastDId":
                    case "ForecastId":
                        continue;
                    default:
                        dest.__dataSource[dc.ColumnName] = source.__dataSource[dc.ColumnName];
                        break;
                }
            }
        }

        public void CopyData(ForecastDetail dest)
        {
            ForecastDetail.CopyData(this, dest);
            // The static copy skips ForecastId, so this overload also moves dest under this
            // detail's forecast through the normal setter.
            dest.ForecastId = ForecastId;
        }
		#endregion // Business Method
    }
}
