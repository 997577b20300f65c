/*
 * Wraps one substitute-part row of a component, with typed properties over columns of the same
 * name and a Part reference resolved from PartId. A new PartId must be a part that can be a BOM
 * component and has a standard inventory attribute, and Factor must be above zero. The date range
 * is checked when both dates are set. ReplaceFlag is refused for parts whose MpsFlag is not
 * EnumProFlagNone or whose inventory has a SubDate. PartId and ReplaceFlag changes return
 * "SubstitutePart" and "ReplaceFlag" args with new and old values, and _CheckCoherence reruns the
 * part and ReplaceFlag checks for the row.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BAS.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BR;

namespace SelsaRo.U8.BO.BE
{
	/// <summary>
	/// ComponentSubstitutes的业务实体类。
	/// 此对象是一个主要的业务对象。
	/// </summary>
    public class ComponentSubstitute : BusinessRowItem
        , IDocDetailUserDefinedItems
    {
        #region 构造函数
         public ComponentSubstitute(DataRow aComponentSubstitutesRow)
            : base("ComponentSubstitute", aComponentSubstitutesRow)
        { }
        #endregion

        #region 成员属性
        public int ComponentSubId
        {
            get
            {
                return (int)_GetPropertyValue("ComponentSubId");
            }
        }
        public int OpComponentId
        {
            get
            {
                return (int)_GetPropertyValue("OpComponentId");
            }
            set
            {
                // OpComponentId is written with _SetPropertyValue, while the other setters here
                // use _SetProperty.
                _SetPropertyValue("OpComponentId", value);
            }
        }
        public int Sequence
        {
            get
            {
                return (int)_GetPropertyValue("Sequence");
            }
            set
            {
                _SetProperty("Sequence", value);
            }
        }
        public int PartId
        {
            get
            {
                return (int)_GetPropertyValue("PartId");
            }
            set
            {
                _SetProperty("PartId", value);
            }
        }
        /// <summary>
        /// 返回引用的UFSoft.U8.BAS.BE.PartRefItem数据。具体内容参见实体对象。
        /// </summary>
        public SelsaRo.U8.BAS.BE.PartRefItem Part
        {
            get
            {
                // A null PartId gives a null Part; otherwise the item is looked up by PartId in
                // the shared PartRef instance each time Part is read.
                if (_DataSource.IsNull("PartId"))
                    return null;
                else
                    return SelsaRo.U8.BAS.BE.PartRef.Instance[PartId];
            }
        }
        public decimal Factor
        {
            get
            {
                return (decimal)_GetPropertyValue("Factor");
            }
            set
            {
                _SetProperty("Factor", value);
            }
        }
        public DateTime EffBegDate
        {
            get
            {
                return (DateTime)_GetPropertyValue("EffBegDate");
            }
            set
            {
                _SetProperty("EffBegDate", value);
            }
        }
        public DateTime EffEndDate
        {
            get
            {
                return (DateTime)_GetPropertyValue("EffEndDate");
            }
            set
            {
                _SetProperty("EffEndDate", value);
            }
        }
        public bool ReplaceFlag
        {
            get
            {
                return (bool)_GetPropertyValue("ReplaceFlag");
            }
            set
            {
                _SetProperty("ReplaceFlag", value);
            }
        }

        #endregion

        #region 属性变化相关函数

        #region CheckerProperty
        protected ItemChangeEventArgs __CheckPropertyPartId(object oldVal, object newVal)
        {
            // The part is validated first, so a part that fails throws before ReplaceFlag is
            // touched or args are built.
            this.__CheckPart();

            // A new part clears ReplaceFlag through its property setter.
            this.ReplaceFlag = false;

            // Carries new and old PartId; ComponentSubstituteCollection's SubstitutePart handler
            // reads these same keys.
            ItemChangeEventArgs eventArgs = new ItemChangeEventArgs("SubstitutePart");

            eventArgs.NewData["PartId"] = newVal;
            eventArgs.OldData["PartId"] = oldVal;

            return eventArgs;
        }

        protected ItemChangeEventArgs __CheckFactorEffDate(ItemChangeEventArgs args)
        {
            // The range is checked only when both dates are set; with either one null nothing is
            // checked and null is returned.
            if (!IsPropertyNull("EffEndDate") & !IsPropertyNull("EffBegDate"))
            {
                BRBas.CheckDateRange(this.EffBegDate, this.EffEndDate);
            }

            return null;
        }

        protected ItemChangeEventArgs __CheckPropertyFactor(object oldVal, object newVal)
        {
            if (!IsPropertyNull("Factor"))
            {
                // A factor of zero or below is rejected, so 0 or -1 throws while 0.5 passes; a
                // null Factor is not checked.
                if (Factor <= 0)
                {
                    throw new CheckException(-1019904, this,
                        CResource.CreateResource("U8.BAS.1019904"));
                }
            }
            return null;
        }

        protected void __CheckPart()
        {
            // A row without a PartId has no part to check.
            if(this.Part == null)
                return;
            // The part's inventory must have PartOption.BeBomComponent set; otherwise the
            // CheckException wraps a ReferenceChangedException naming the part's InvCode.
            if(!this.Part.Inventory.PartOption.BeBomComponent)
            {
                ReferenceChangedItem item = new ReferenceChangedItem(this.Part.InvCode);
                ReferenceChangedException refEx =
                            BASRefExceptionFactory.CreateReferenceChangedException(
                                EnumBASRefType.Part, item);
                throw new CheckException(-1011034, this,
                    CResource.CreateResource("U8.BOM.1020001", Part.InvCode), refEx);
            }
            // Next the inventory attribute must be standard (InvAttr.IsStandard), and the same
            // kind of inner exception is attached.
            if (!this.Part.Inventory.InvAttr.IsStandard)
            {
                ReferenceChangedItem item = new ReferenceChangedItem(this.Part.InvCode);
                ReferenceChangedException refEx =
                            BASRefExceptionFactory.CreateReferenceChangedException(
                                EnumBASRefType.Part, item);
                throw new CheckException(-1011037, this,
                    CResource.CreateResource("U8.BOM.1011037"), refEx);
            }
        }

        protected override void _CheckCoherence()
        {
            // Part first, then ReplaceFlag, so a row failing both reports the part error.
            this.__CheckPart();
            this.__CheckReplaceFlag();
        }
        #endregion

        #region WriteProperty
		/// <summary>
        /// 根据零件的存货编码和自由项,设置替代件的PartId.
        /// </summary>
        /// <param name="invCode">零件的存货编码</param>
        /// <param name="freeItem">零件的自由项(Partid相关)</param>
		public void SetPartId(string invCode, string[] freeItem)
		{
            // An empty invCode clears PartId. A non-empty one is checked as inventory and as a
            // part with those free items before its PartId is written through _SetProperty. A null
            // invCode throws on .Length.
            if(invCode.Length > 0)
            {
                BRReferenceBEChecker.InventoryCheck(invCode);
                BRReferenceBEChecker.PartCheck(invCode, freeItem);
                this._SetProperty("PartId", PartRef.Instance.GetPartRefItem(invCode, freeItem).PartId);
            }
            else
            {
         	    this.SetPropertyNull("PartId");
            }
		}

        protected ItemChangeEventArgs __CheckPropertyReplaceFlag(object oldVal, object newVal)
        {
            // The check runs before the args are built, so a refused flag throws and no args are
            // returned.
            this.__CheckReplaceFlag();

            ItemChangeEventArgs eventArgs = new ItemChangeEventArgs("ReplaceFlag");

            eventArgs.NewData["ReplaceFlag"] = newVal;
            eventArgs.OldData["ReplaceFlag"] = oldVal;

            return eventArgs;
        }

        protected void __CheckReplaceFlag()
        {
            // Only a set ReplaceFlag on a valid part reference is checked; the MpsFlag test comes
            // first, so a part failing both reports -1011094.
            if(this.ReplaceFlag && PartRef.Instance.IsValidRefItem(this.Part))
            {
                if(this.Part.Inventory.MpsFlag != EnumProMPSFlag.EnumProFlagNone)
                {
                    ReferenceChangedItem item = new ReferenceChangedItem(this.Part.InvCode);
                    ReferenceChangedException refEx =
                            BASRefExceptionFactory.CreateReferenceChangedException(
                                EnumBASRefType.Part, item);
                    throw new CheckException(-1011094, this,
                        CResource.CreateResource("U8.BOM.1011094"), refEx);
                }
                else if(!this.Part.Inventory.IsPropertyNull("SubDate"))
                {
                    ReferenceChangedItem item = new ReferenceChangedItem(this.Part.InvCode);
                    ReferenceChangedException refEx =
                            BASRefExceptionFactory.CreateReferenceChangedException(
                                EnumBASRefType.Part, item);
                    throw new CheckException(-1011095, this,
                        CResource.CreateResource("U8.BOM.1011095"), refEx);
                }
            }
        }
        #endregion
        #endregion

        #region DirectDataItem
        public DocDetailUserDefinedItems UserDefinedItem
        {
            get
            {
                // The direct data item is created on first access if none exists yet, and returned
                // as DocDetailUserDefinedItems.
                DocDetailUserDefinedItems item = (DocDetailUserDefinedItems)_GetDirectDataItem("UserDefinedItem");
                if (item == null)
                    item = this._CreateDirectDataItem("UserDefinedItem") as DocDetailUserDefinedItems;
                return item;
            }
        }

        protected void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols)
        {
            // Names the source for UserDefinedItem and leaves cols null.
            objName = "UserDefinedItem";
            cols = null;
        }

        #endregion

      
    }
}
