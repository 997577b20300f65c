/*
 * Wraps one DataRow describing a substitute part for an allocation row, with typed getters reading
 * its columns and setters going through _SetProperty. Issue and ATP quantities live only on the
 * object, rounded to the inventory quantity scale, and SubQty converts the issue quantity by
 * Factor. Dispatcher validators reject non-standard parts and factors of zero or less, and pass
 * the effective dates to a range check. They also reject replace flags for parts with an MPS flag
 * or a SubDate, and a part change resets ReplaceFlag. MoAllocateCollection.SetAllocateFromCompSub
 * reads Part, Factor, SubIssQty and UserDefinedItem from these rows, then clears SubIssQty.
 */
using System;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using System.Data;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BAS.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNORENCommon.GSetup;


namespace SelsaRo.U8.MO.BE
{
    /// <summary>
    /// ReferenceItem: MoallocateSub
    /// </summary>
    public partial class MoallocateSub : BusinessRowItem
    {
        /// <summary>
        /// Every column getter reads this row directly, while setters go through _SetProperty
        /// instead of writing the row.
        /// </summary>
        private DataRow __dataSource;
        /// <summary>
        /// SubIssQty and ATPQty are held only on this object, not in the row, and are rounded to
        /// the Qty scale whenever set.
        /// </summary>
        private decimal __SubIssQty;
        private decimal __ATPQty;
        /// <summary>
        /// Create BusinessItem based on a table row
        /// </summary>
        public MoallocateSub(DataRow data)
            : base("MoallocateSub", data)
        {
            __dataSource = data;
        }
        #region Properties
        /// <summary>
        /// Get property: MoallocateSubId
        /// </summary>
        public String MoallocateSubId
        {
            // These getters cast the column directly, so a DBNull value throws
            // InvalidCastException. Callers test IsPropertyNull first, as Part does for PartId.
            get { return (String)__dataSource["MoallocateSubId"]; }
        }
        #endregion

        #region Properties: AllocateId, Sequence, PartId, Part, Factor, EffBegDate, EffEndDate, ReplaceFlag

        /// <summary>
        /// Get/Set property value: AllocateId
        /// </summary>
        public int AllocateId
        {
            get
            { return (int)__dataSource["AllocateId"]; }
            set { this._SetProperty("AllocateId", value); }
        }

        /// <summary>
        /// Get/Set property value: Sequence
        /// </summary>
        public int Sequence
        {
            get
            { return (int)__dataSource["Sequence"]; }
            set { this._SetProperty("Sequence", value); }
        }

        /// <summary>
        /// Get/Set property value: PartId
        /// </summary>
        public int PartId
        {
            get
            { 
                return (int)__dataSource["PartId"]; 

            }
            set
            { this._SetProperty("PartId", value); }
        }

        public PartRefItem Part
        {
            get
            {
                // Returns null for an unset PartId instead of reading the column; otherwise the
                // part comes from PartRef.Instance keyed by PartId.
                if (this.IsPropertyNull("PartId"))
                {
                    return null;
                }
                return PartRef.Instance[PartId];
            }
        }

        /// <summary>
        /// Get/Set property value: Factor
        /// </summary>
        public Decimal Factor
        {
            // SubQty and SetAllocateFromCompSub check IsPropertyNull("Factor") before reading
            // this.
            get
            { return System.Convert.ToDecimal(__dataSource["Factor"]); }
            set { this._SetProperty("Factor", value); }
        }

        /// <summary>
        /// Get/Set property value: EffBegDate
        /// </summary>
        public System.DateTime EffBegDate
        {
            get
            { return (System.DateTime)__dataSource["EffBegDate"]; }
            set { this._SetProperty("EffBegDate", value); }
        }

        /// <summary>
        /// Get/Set property value: EffEndDate
        /// </summary>
        public System.DateTime EffEndDate
        {
            get
            { return (System.DateTime)__dataSource["EffEndDate"]; }
            set { this._SetProperty("EffEndDate", value); }
        }

        /// <summary>
        /// Get/Set property value: ReplaceFlag
        /// </summary>
        public Boolean ReplaceFlag
        {
            get
            { return __dataSource["ReplaceFlag"].ToBoolean(); }
            set { this._SetProperty("ReplaceFlag", value); }
        }



        #endregion
        #region Special Properties: SubIssQty,SubQty

        /// <summary>
        /// 屏幕显示子件当前已领量
        /// </summary>
        public decimal SubIssQty
        {
            get
            {
                return __SubIssQty;
            }

            set
            {
                // Rounded to the inventory quantity scale on every assignment, so reads never
                // carry more decimals than that scale.
                __SubIssQty = value.Round(this.Scale.Scale);
            }
        }

        /// <summary>
        /// 返回操作对应的基本单位数量
        /// </summary>
        public decimal SubQty
        {
            get
            {
                // Example: Factor 2.5 and SubIssQty 3 give 7.5, rounded to the Qty scale. A null
                // Factor or a negative SubIssQty gives 0.
                if (!this.IsPropertyNull("Factor") && SubIssQty >= 0)
                {
                    return (Factor * SubIssQty).Round(Scale.Scale);
                }
                return 0;
            }
        }

        /// <summary>
        /// 取库存数量精度类
        /// </summary>
        public ScaleRefItem Scale
        {
            // Each read looks up the "Qty" entry of ScaleRef.Instance.
            get
            {
                // 库存数量精度
                return ScaleRef.Instance["Qty"];
            }
        }
        #endregion

        public decimal ATPQty
        {
            get
            {
                return __ATPQty;
            }

            set
            {
                // Same rounding rule as SubIssQty.
                __ATPQty = value.Round(this.Scale.Scale);
            }
        }

        /// <summary>
        /// 取无限供货日
        /// </summary>
        public DateTime InfiniteSupplyDate
        {
            get
            {
                // Computed afresh on every read.
                return __GetInfiniteSupplyDate();
            }
        }


        #region Dependent Direct DataItem -
        /// <summary>
        /// Get dependent direct DataItem: UserDefinedItem
        /// </summary>
        public DocDetailUserDefinedItems  UserDefinedItem
        {
            get
            {
                // Created on first read; later reads get the item the base already holds.
                DocDetailUserDefinedItems o = (DocDetailUserDefinedItems )_GetDirectDataItem("UserDefinedItem");
                if (o == null)
                    o = (DocDetailUserDefinedItems )_CreateDirectDataItem("UserDefinedItem");
                return o;
            }
        }

        /// <summary>
        /// Fill ObjectName and Key-Columns before DirectDataItem is constructed
        /// Can be overridden
        /// </summary>
        protected void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols)
        {
            // Default implementing
            objName = "UserDefinedItem";
            
            // Only the object name is supplied; no key columns.
            cols = null;
                  
        }
        #endregion


        /// <summary>
        /// Dispatcher setter validator
        /// </summary>
        protected ItemChangeEventArgs __CheckPropertyPartId(object oldVal, object newVal)
        {
            // Changing the part re-runs the standard-inventory check and resets ReplaceFlag to
            // false, so a replace choice never carries over to a different part. A cleared part
            // raises no event, since the owners' checks compare the new part.
            __CheckPart();
            // __CheckPart throws for a non-standard part before this line, so a rejected part
            // leaves ReplaceFlag as it was.
            ReplaceFlag = false;
            if (this.IsPropertyNull("PartId"))
                return null;
            // The event named MoallocateSubPart carries the old and new PartId values.
            ItemChangeEventArgs targetArg = new ItemChangeEventArgs("MoallocateSubPart");
            targetArg.NewData["PartId"] = newVal;
            targetArg.OldData["PartId"] = oldVal;
            return targetArg;
        }

        /// <summary>
        /// Dispatcher checker
        /// </summary>
        protected ItemChangeEventArgs __CheckFactorEffDate(ItemChangeEventArgs args)
        {
            // The range check runs only when both effective dates are set; either date alone is
            // accepted. The method always returns null, so no follow-up event is raised.
            if (!this.IsPropertyNull("EffEndDate")
                & !this.IsPropertyNull("EffBegDate"))
            {
                BRBas.CheckDateRange(EffBegDate, EffEndDate);
            }
            return null;
        }

        /// <summary>
        /// Dispatcher checker
        /// </summary>
        protected ItemChangeEventArgs __CheckPropertyFactor(object oldVal, object newVal)
        {
            // A null Factor passes. A set Factor of 0 or below throws CheckException -1019904, so
            // 0.5 is accepted and 0 is rejected.
            if ((!this.IsPropertyNull("Factor")
                && Factor <= 0))
            {
                throw new CheckException(-1019904, this, CResource.CreateResource("U8.BAS.1019904"));
            }

            return null;
        }


        /// <summary>
        /// 检查Part代码部分
        /// </summary>
        protected void __CheckPart()
        {
            // Only a set part whose inventory is not marked standard fails. The CheckException
            // wraps a reference-changed exception naming the part's InvCode.
            if (!this.IsPropertyNull("PartId") && !this.Part.Inventory.InvAttr.IsStandard)
            {
                ReferenceChangedItem rci = new ReferenceChangedItem(
                    Part.InvCode);
                ReferenceChangedException ex = BASRefExceptionFactory.
                    CreateReferenceChangedException(
                    EnumBASRefType.EnumInventory, rci);
                throw new CheckException(-1011037, this,
                CResource.CreateResource("U8.BOM.1011037"), ex);

            }
        }

        /// <summary>
        /// 调用类型：执行函数
        /// </summary>
        protected override void _CheckCoherence()
        {
            // Coherence for a substitute row consists only of the standard-part check.
            __CheckPart();
        }
        /// <summary>
        /// 设置组件ID
        /// </summary>
        /// <param name="invCode"></param>
        /// <param name="freeItem"></param>
        public void SetPartId(string invCode, string[] freeItem)
        {
            // An empty invCode clears PartId, and a null invCode throws when Length is read.
            // Otherwise the inventory and part checks run before PartId is set from the part found
            // by code and free items.
            if (invCode.Length > 0)
            {
                BRReferenceBEChecker.InventoryCheck(invCode);
                BRReferenceBEChecker.PartCheck(invCode, freeItem);
                this._SetProperty("PartId", PartRef.Instance.GetPartRefItem(invCode, freeItem).PartId);
            }
            else
                this.SetPropertyNull("PartId");
        }

        private DateTime __GetInfiniteSupplyDate()
        {
            // Returns DateTime.MinValue when the part is not valid or not ATP-checkable, or when
            // neither the inventory's own ATP rule nor the global option rule is valid. The
            // inventory's rule takes precedence over the global one.
            if (!BASBEValidater.IsValidPart(this.Part))
            {
                return DateTime.MinValue;
            }

            if (Part.Inventory.ATPCheck.Checkable)
            {
                if (BASBEValidater.IsValidATPRule(Part.Inventory.ATPCheck.ATPRule))
                {
                    return Part.Inventory.ATPCheck.ATPRule.InfiniteSupplyDate;
                }

                if (BASBEValidater.IsValidATPRule(MParameters.Instance.Options.ATPRule))
                {
                    return MParameters.Instance.Options.ATPRule.InfiniteSupplyDate;
                }

            }

            return DateTime.MinValue;
        }

        protected ItemChangeEventArgs __CheckPropertyReplaceFlag(object oldVal, object newVal)
        {
            //  检查物料建议重物料为否和子物料不存在
            __CheckReplaceFlag();
            // The event named ReplaceFlag, with old and new values, is built only after
            // __CheckReplaceFlag passes.
            ItemChangeEventArgs targetArg = new ItemChangeEventArgs("ReplaceFlag");
            targetArg.NewData["ReplaceFlag"] = newVal;
            targetArg.OldData["ReplaceFlag"] = oldVal;
            return targetArg;
        }

        protected void __CheckReplaceFlag()
        {

            // Clearing the flag never throws. A true flag is rejected, in this order, for a part
            // whose MpsFlag is anything but EnumProFlagNone (-1011094) or whose inventory has
            // SubDate set (-1011095).
            if (ReplaceFlag)
            {
                //物料建议重物料
                if (!this.IsPropertyNull("PartId") && Part.Inventory.MpsFlag != EnumProMPSFlag.EnumProFlagNone)
                {
                    ReferenceChangedItem rci = new ReferenceChangedItem(
                        Part.InvCode);
                    ReferenceChangedException ex = BASRefExceptionFactory.
                        CreateReferenceChangedException(
                        EnumBASRefType.EnumInventory, rci);
                    throw new CheckException(-1011094, this, CResource.CreateResource("U8.BOM.1011094"), ex);
                }

                //子物料存在
                if (!this.IsPropertyNull("PartId")
                    && !Part.Inventory.IsPropertyNull("SubDate"))
                {
                    ReferenceChangedItem rci = new ReferenceChangedItem(
                        Part.InvCode);
                    ReferenceChangedException ex = BASRefExceptionFactory.
                        CreateReferenceChangedException(
                        EnumBASRefType.EnumInventory, rci);
                    throw new CheckException(-1011095, this, CResource.CreateResource("U8.BOM.1011095"), ex);
                }
            }
        }
    }


}
