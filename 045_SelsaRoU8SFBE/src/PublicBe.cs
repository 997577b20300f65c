/*
 * Wraps typed OperationDs rows as business row items for an operation's inspection settings and
 * its resource assignments. Getters read the typed row directly, while setters write through
 * _SetProperty using the stored column name, which differs from the property name for CruleCode,
 * ItestRule and EffRate. Private __CheckProperty methods validate a column's value and return
 * null, throw CheckException, or return ItemChangeEventArgs carrying old and new values.
 * OperationResCollection stamps its operation id onto new rows and checks rows against each other:
 * a repeated SortSeq throws, and a repeated ResId plus BaseType pair only adds a warning.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.DataElement;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.SF.BE
{
    /// <summary>
    /// Business item over one OperationInspRow; the same row is handed to the base class and kept
    /// here as a typed reference.
    /// </summary>
    public class OperationInsp : BusinessRowItem
    {
        #region constructors
        /// <summary>
        /// Typed view of the row given to the base constructor, used by every getter so reads need
        /// no casting or column-name lookup.
        /// </summary>
        OperationDs.OperationInspRow __dataSource;
        public OperationInsp(string name,OperationDs.OperationInspRow data)
            : base(name,data)
        {
            __dataSource = data;
        }

       
     

        #endregion
        /// <summary>
        /// Read-only: no setter exists, so this id can only come from the row itself.
        /// </summary>
        [BusinessPropertyNullable(true)]
        public int OperationInspId
        {
            get { return __dataSource.OperationInspId; }
        }

        [BusinessProperty(false)]
        public EnumQTMethod QTMethod
        {
            // The stored integer is cast straight to the enum, so an integer with no named member
            // still casts without error.
            get { return (EnumQTMethod)__dataSource.QTMethod; }
            set { _SetProperty("QTMethod", value); }
        }

        [BusinessProperty(false)]
        public EnumDtMethod DtMethod
        {
            get { return (EnumDtMethod)__dataSource.DtMethod; }
            set { _SetProperty("DtMethod", value); }
        }

        [BusinessProperty(false)]
        public decimal DtRate
        {
            get { return __dataSource.DtRate; }
            set { _SetProperty("DtRate", value); }
        }

        [BusinessProperty(false)]
        public decimal DtNum
        {
            get { return __dataSource.DtNum; }
            set { _SetProperty("DtNum", value); }
        }

        [BusinessProperty(false)]
        public EnumDtStyle DtStyle
        {
            get { return (EnumDtStyle)__dataSource.DtStyle; }
            set { _SetProperty("DtStyle", value); }
        }

        [BusinessProperty(true)]
        public int QcProjectId
        {
            get { return __dataSource.QcProjectId; }
            set { _SetProperty("QcProjectId", value); }
        }

        /// <summary>
        /// Computed from QcProjectId on every read; nothing is cached, so it follows the current
        /// id.
        /// </summary>
        [BusinessPropertyNullable(true)]
        [CalculateProperty]
        
        public QCheckProjectRefItem QCheckProjectB
        {
            get
            {
                // A null id gives null; otherwise the project is looked up by numeric id in the
                // shared QCheckProjectRef instance.
                if (__dataSource.IsQcProjectIdNull())
                {
                    return null;
                }
                return QCheckProjectRef.Instance[QcProjectId];
            }
        }

        [BusinessProperty(true)]
        public EnumQTLevel QtLevel
        {
            get { return (EnumQTLevel)__dataSource.QtLevel; }
            set { _SetProperty("QtLevel", value); }
        }

        [BusinessPropertyNullable(true)]
        public string AqlVal
        {
            get 
            {
                // The null test comes first so a DBNull column yields null instead of going
                // through the typed column getter.
                if (__dataSource.IsAqlValNull())
                {
                    return null;
                }
                return __dataSource.AqlVal; 
            }
            set { _SetProperty("AqlVal", value); }
        }

        [BusinessProperty(false)]
        public int VTid
        {
            get { return __dataSource.VTid; }
            set { _SetProperty("VTid", value); }
        }

        [BusinessProperty(false)]
        public EnumOpTranslateType OpTransType
        {
            get { return (EnumOpTranslateType)__dataSource.OpTransType; }
            set { _SetProperty("OpTransType", value); }
        }

        /// <summary>
        /// Backed by the CruleCode column, so null checks, setters and the check method all use
        /// "CruleCode" rather than this property's name.
        /// </summary>
        [BusinessPropertyNullable(true)]
        public string CstDTMethod
        {
            get
            {
                if (IsPropertyNull("CruleCode"))
                {
                    return null;
                }
                return __dataSource.CruleCode;
            }
            set { _SetProperty("CruleCode", value); }
        }
        [CalculateProperty]
        [BusinessPropertyNullable(true)]
        public CruleRefItem Crule
        {
            // Resolves the rule code held in CstDTMethod through CruleRef.Instance; a null code
            // gives null without a lookup.
            get
            {
                if (IsPropertyNull("CruleCode"))
                {
                    return null;
                }
                return BAS.BE.CruleRef.Instance[CstDTMethod];
            }
        }
        /// <summary>
        /// Backed by the ItestRule column, which the setter names explicitly.
        /// </summary>
        [BusinessProperty(true)]
        public EnumQTRule QTRule
        {
            get { return (EnumQTRule)__dataSource.ItestRule; }
            set { _SetProperty("ItestRule", value); }
        }

        #region 属性检查方法

       

        /// <summary>
        /// A null project id is allowed here; otherwise the id is passed to QCheckProjectCheck, and
        /// null is returned because no change data needs to be passed on.
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyQcProjectId(object oldVal, object newVal)
        {
            if (IsPropertyNull("QcProjectId"))
            {
                return null;
            }

            BRReferenceBEChecker.QCheckProjectCheck(QcProjectId);
            return null;

        }

       
        private ItemChangeEventArgs __CheckPropertyDtRate(Object oldVal, Object newVal)
        {
            if (IsPropertyNull("DtRate"))
            {
                return null;
            }

            // Valid range is 0 inclusive to 100 exclusive, and the resource receives 0 and 100 as
            // the bounds. For example, 0 and 99.5 pass, while 100 and -0.1 throw.
            if (DtRate < 0 || DtRate >= 100)
            {
                throw new CheckException(-1020110, this, CResource.CreateResource("U8.BAS.1020110", 0, 100));
            }
            return null;
        }

        private ItemChangeEventArgs __CheckPropertyDtNum(Object oldVal, Object newVal)
        {
            if (IsPropertyNull("DtNum"))
            {
                return null;
            }
            // Zero is accepted here, unlike the quantity checks in OperationRes, which reject
            // zero.
            if (DtNum < 0)
            {
                throw new CheckException(-1019945, this, CResource.CreateResource("U8.BAS.1019945"));
            }
            return null;
        }

        private ItemChangeEventArgs __CheckPropertyAqlVal(Object oldVal, Object newVal)
        {
            if (IsPropertyNull("AqlVal"))
            {
                return null;
            }

            // AqlVal is a string parsed with Convert.ToDecimal in the current culture. "0.65"
            // passes and "0" throws CheckException, while non-numeric text makes Convert throw
            // FormatException before this comparison.
            if (Convert.ToDecimal(AqlVal) <= 0)
            {
                throw new CheckException(-1019942, this, CResource.CreateResource("U8.BAS.1019942"));
            }

            return null;
        }

        private ItemChangeEventArgs __CheckPropertyDtMethod(Object oldVal, Object newVal)
        {
            if (IsPropertyNull("DtMethod"))
            {
                return null;
            }
            // Any method other than OftenTest clears CruleCode, which makes both CstDTMethod and
            // Crule read null afterwards.
            if (DtMethod != EnumDtMethod.OftenTest)
            {
                SetPropertyNull("CruleCode");
            }
            return null;
        }

        private ItemChangeEventArgs __CheckPropertyQTMethod(Object oldVal, Object newVal)
        {
            if (IsPropertyNull("QTMethod"))
            {
                return null;
            }
            if (QTMethod == EnumQTMethod.IQ)//检验时机为进料检验时，工序转序类型自动变为依序转入
            {
                // The assignment goes through the OpTransType setter. Switching QTMethod away from
                // IQ later does not restore the earlier transfer type.
                OpTransType = EnumOpTranslateType.NeedAfterPass;
            }
            return null;
        }

        private ItemChangeEventArgs __CheckPropertyCruleCode(Object oldVal, Object newVal)
        {
            if (IsPropertyNull("CruleCode"))
            {
                return null;
            }
            // The rule is loaded by its code; a null result means no rule has that code, and the
            // code is placed in the error message.
            CruleRefDs cRuleData = BASExecutor.BFBAS870_LoadCruleRef(this.CstDTMethod, this);
            if (cRuleData == null)
            {
                throw new CheckException(-1014115, this, CResource.CreateResource("U8.SFC.1014115", CstDTMethod));
            }
            return null;
        }
        #endregion

        #region 设置属性相关重载

        /// <summary>
        /// Sets the project by code instead of by id. A null code clears the column, and any other
        /// code must pass QCheckProjectCheck before its resolved Id is stored.
        /// </summary>
        public void SetQcProjectId(string projectCode)
        {
            if (projectCode == null)
            {
                SetPropertyNull("QcProjectId");
                return;
            }

            BRReferenceBEChecker.QCheckProjectCheck(projectCode);
            // The check on the previous line runs before the Id is read from QCheckProjectRef, so
            // the code has been validated before its Id is looked up and stored.
            this._SetPropertyValue("QcProjectId", QCheckProjectRef.Instance[projectCode].Id);
        }

        #endregion
        /// <summary>
        /// The base integrity checks run first, then the rule that a project is required.
        /// </summary>
        public override void CheckStructureIntegrity()
        {
            base.CheckStructureIntegrity();
            __CheckQcProject();

        }

        private void __CheckQcProject()
        {
            // A project is required for every method except IQ. For IQ, a null QcProjectId passes.
            if (QTMethod != EnumQTMethod.IQ)
            {
                if (IsPropertyNull("QcProjectId"))
                {
                    throw new CheckException(-1014100, this, CResource.CreateResource("U8.SFC.1014100"));
                }
            }
        }
    }

    /// <summary>
    /// Business item over one OperationResRow: a resource used by an operation, with its base
    /// quantities, rates and fee type.
    /// </summary>
    [WELNORENSortSeqAttribute]
    public class OperationRes : BusinessRowItem
    {
        #region Constructors

        OperationDs.OperationResRow __dataSource;
        /// <summary>
        /// Every instance is registered under the fixed name "OperationRes".
        /// </summary>
        public OperationRes(OperationDs.OperationResRow data)
            : base("OperationRes", data)
        {
            __dataSource = data;
        }
        #endregion


        [BusinessPropertyNullable(true)]
        public int OperationResId
        {
            get { return __dataSource.OperationResId; }
        }


        [BusinessProperty(false)]
        public int OperationId
        {
            get { return __dataSource.OperationId; }
            set { _SetProperty("OperationId", value); }
        }

        [BusinessProperty(true)]
        public int SortSeq
        {
            get { return __dataSource.SortSeq; }
            set { _SetProperty("SortSeq", value); }
        }

        /// <summary>
        /// Resolved on each read from ResId through ResourceRef.Instance; a null ResId gives null.
        /// </summary>
        [BusinessPropertyNullable(true)]
        [CalculateProperty]
        
        public ResourceRefItem Resource
        {
            get
            {
                if (__dataSource.IsResIdNull())
                {
                    return null;
                }
                return ResourceRef.Instance[ResId];
            }
        }

        [BusinessPropertyNullable(true)]
        public int ResId
        {
            get { return __dataSource.ResId; }
            set { _SetProperty("ResId", value); }
        }

        [BusinessPropertyNullable(true)]
        public EnumBaseType BaseType
        {
            get
            {
                
                // The stored integer is cast directly, so the getter does not check for null the
                // way Resource and ResActivity do.
                return (EnumBaseType)__dataSource.BaseType;
            }
            set { _SetProperty("BaseType", value); }
        }

        [BusinessPropertyNullable(true)]
        public decimal BaseQtyN
        {
            get { return __dataSource.BaseQtyN; }
            set { _SetProperty("BaseQtyN", value); }
        }

        [BusinessPropertyNullable(true)]
        public decimal BaseQtyD
        {
            get { return __dataSource.BaseQtyD; }
            set { _SetProperty("BaseQtyD", value); }
        }

        [BusinessPropertyNullable(true)]
        public EnumPlanFlag PlanFlag
        {
            get { return (EnumPlanFlag)__dataSource.PlanFlag; }
            set { _SetProperty("PlanFlag", value); }
        }

        [BusinessPropertyNullable(true)]
        public string ResActivity
        {
            get 
            {
                // The null test comes first so a DBNull column yields null instead of going
                // through the typed column getter.
                if (__dataSource.IsResActivityNull())
                {
                    return null;
                }
                return __dataSource.ResActivity;
                 }
            set { _SetProperty("ResActivity", value); }
        }

        [BusinessProperty(false)]
        public int VTid
        {
            get { return __dataSource.VTid; }
            set { _SetProperty("VTid", value); }
        }

        [BusinessPropertyNullable(true)]
        public decimal ResQty
        {
            get { return __dataSource.ResQty; }
            set { _SetProperty("ResQty", value); }
        }

        [BusinessPropertyNullable(true)]
        public decimal EfficiencyRate
        {
            // Backed by the EffRate column, so checks and IsPropertyNull refer to "EffRate".
            get { return __dataSource.EffRate; }
            set { _SetProperty("EffRate", value); }
        }

       

        [BusinessPropertyNullable(true)]
        public EnumFeeType FeeType
        {
            get 
            { 
                return (EnumFeeType) __dataSource.FeeType; }
            set { _SetProperty("FeeType", value); }
        }

       

        #region 检查方法

        /// <summary>
        /// Numerator and denominator (BaseQtyD below) must be strictly positive when set. For
        /// example, 1 passes, and both 0 and -2 throw the same -1019942 error.
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyBaseQtyN(object oldVal, object newVal)
        {
            if (IsPropertyNull("BaseQtyN"))
            {
                return null;
            }

            if (BaseQtyN <= 0)
            {
                throw new CheckException(-1019942, this, CResource.CreateResource("U8.BAS.1019942"));
            }
            return null;
        }

        private ItemChangeEventArgs __CheckPropertyBaseQtyD(object oldVal, object newVal)
        {
            if (IsPropertyNull("BaseQtyD"))
            {
                return null;
            }
            if (BaseQtyD <= 0)
            {
                throw new CheckException(-1019942, this, CResource.CreateResource("U8.BAS.1019942"));
            }
            return null;
        }

        /// <summary>
        /// Rather than returning null, this returns change args named "BaseType" that hold the old
        /// and new values under the key "ResId".
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyBaseType(object oldVal, object newVal)
        {
            if (IsPropertyNull("BaseType"))
            {
                return null;
            }

            ItemChangeEventArgs args = new ItemChangeEventArgs("BaseType");
            args.OldData["ResId"] = oldVal;
            args.NewData["ResId"] = newVal;
            return args;
        }

        private ItemChangeEventArgs __CheckPropertyEffRate(object oldVal, object newVal)
        {
            if (IsPropertyNull("EffRate"))
            {
                return null;
            }
            // The rate must be strictly positive when set. A null EffRate skips the test.
            if (EfficiencyRate <= 0)
            {
                throw new CheckException(-1019942, this, CResource.CreateResource("U8.BAS.1019942"));
            }
            return null;
        }

        private ItemChangeEventArgs __CheckPropertyResQty(object oldVal, object newVal)
        {
            if (IsPropertyNull("ResQty"))
            {
                return null;
            }
            // The quantity must be strictly positive when set. For example, 0.5 passes and 0
            // throws.
            if (this.ResQty <= 0)
            {
                throw new CheckException(-1019942, this, CResource.CreateResource("U8.BAS.1019942"));
            }
            return null;
        }

        private ItemChangeEventArgs __CheckPropertySortSeq(object oldVal, object newVal)
        {
            if (IsPropertyNull("SortSeq"))
            {
                return null;
            }

            // A sequence must be positive. The returned args carry only the old value, and the
            // collection's duplicate check for SortSeq does not read them.
            if (SortSeq <= 0)
            {
                throw new CheckException(-1019942, this, CResource.CreateResource("U8.BAS.1019942"));
            }

            ItemChangeEventArgs args = new ItemChangeEventArgs("SortSeq");
            args.OldData["SortSeq"] = oldVal;
            return args;
        }

        private ItemChangeEventArgs __CheckPropertyResId(object oldVal, object newVal)
        {
            if (IsPropertyNull("ResId"))
            {
                return null;
            }

            // Existence is checked through the executor by numeric id. The returned args hold old
            // and new ids under "ResId", which __CheckElement_Factor_ResId copies forward.
            if (!SFExecutor.BFResource_IsIdExist(ResId, this))
            {
                throw new CheckException(-1014002, this, CResource.CreateResource("U8.SFC.1014002", ResId));
            }

            ItemChangeEventArgs args = new ItemChangeEventArgs("ResId");
            args.OldData["ResId"] = oldVal;
            args.NewData["ResId"] = newVal;
            return args;
        }
        #endregion

        #region 设置属性相关
        /// <summary>
        /// Assigns the resource by code for a given work center. Both lookups run before anything
        /// is written, so a failed lookup leaves the row unchanged.
        /// </summary>
        public void SetResId(string resCode, int wcId)
        {
            int resId = SFExecutor.BFResource_GetIdByCode(resCode, this);
            // An id below 1 means no resource has this code.
            if (resId < 1)
            {
                throw new CheckException(-1014002, this, CResource.CreateResource("U8.SFC.1014002", resCode));
            }
            // The resource must also have a quantity entry for this work center, otherwise
            // -1014027 is thrown.
            int resQtyId = SFExecutor.BFResource_GetResQtyIdByResIdWcId(resId, wcId, this);
            if (resQtyId < 1)
            {
                throw new CheckException(-1014027, this, CResource.CreateResource("U8.SFC.1014027"));
            }
            this._SetProperty("ResId", resId);
            GetResData(resId, wcId);

        }

        /// <summary>
        /// Loads the full resource and copies the settings of its first quantity entry whose WcId
        /// matches. The values go through the public setters; if no entry matches, no property
        /// changes.
        /// </summary>
        public void GetResData(int resId, int wcID)
        {
            ResourceDs resDs = SFExecutor.BFResource_LoadData("LoadById", resId, this);
            Resource res = new Resource(resDs);
            int nResQtyCount=res.ResQtys.Count;
            ResQty resQty=null;
            // Linear scan that stops at the first match, so if two entries share a work center,
            // the later one is ignored.
            for (int i = 0; i < nResQtyCount; i++)
            {
                if (res.ResQtys[i].WcId == wcID)
                {
                    resQty=res.ResQtys[i];
                    break;
                }
            }
            if (resQty != null)
            {
                // BaseType and FeeType come from the resource itself, while ResQty and
                // EfficiencyRate come from the matching work-center entry.
                BaseType = res.BaseType;
                ResQty = resQty.Qty;
                EfficiencyRate = resQty.EfficiencyRate;
                FeeType = res.FeeType;
            }


        }

        #endregion

    }

    [WELNORENSortSeqAttribute("SortSeq",
        "SelsaRo.U8.SF.BE.OperationResCollection",
        10,
        10)]
    public class OperationResCollection : BusinessRowCollection, global::System.Collections.IEnumerable
    {
        #region Constructor

        /// <summary>
        /// Operation id given at construction and written into the OperationId of each new row.
        /// </summary>
        int __opId;
        /// <summary>
        /// Starts at 1 and is replaced by the SortSeq of the last row in view order, not the
        /// largest value. For example, a view holding rows with 10, 30 and 20 sets it to 20.
        /// </summary>
        int __currentSortSeq = 1;
        /// <summary>
        /// 构造函数
        /// </summary>
        public OperationResCollection(object name, System.Data.DataView data, int opId)
            : base(name, data)
        {
            __opId = opId;
            if (data.Count > 0)
                __currentSortSeq = (int)data[data.Count - 1]["SortSeq"];
        }


        #endregion

        #region public properties
        #endregion
        protected override void _SetDefaultValue(DataRow newRow)
        {
            base._SetDefaultValue(newRow);


            OperationDs.OperationResRow dr = (OperationDs.OperationResRow)newRow;

            // New rows inherit this collection's operation id after the base defaults are applied,
            // so callers need not set OperationId.
            dr.OperationId = __opId;
        }
        #region 索引器
		
        public new OperationRes this[int index]
        {
            get
            {
                // Delegates to the container's indexer and casts, so every element is expected to
                // be an OperationRes.
                return (OperationRes)((IBusinessRowItemContainer)this)[index];
            }
        }
      


		/// <summary>
		/// 通过id获取记录的方法
		/// </summary>
		/// <param name="id">行编号(Guid)</param>
		public new OperationRes this[Guid id] 
        {
			get
			{
				return (OperationRes)((IBusinessRowItemContainer)this)[id];
			}
		}
        #endregion

        #region methods



        public new OperationRes Insert(int index)
        {
            // Inserts through the base container and returns the new row typed, with OperationId
            // already filled in by _SetDefaultValue.
            return (OperationRes)((IBusinessRowItemContainer)this).Insert(index);
        }

        #endregion

        #region 检查方法
        private ItemChangeEventArgs __CheckElement_Factor_SortSeq(BusinessRowItem item, ItemChangeEventArgs args)
        {
            // With one row or fewer, no other row can clash, so the scan is skipped.
            if (Count <= 1)
            {
                return null;
            }
            OperationRes obj = (OperationRes)item;
            __CheckDupSeq(obj);
            return null;
        }

        /// <summary>
        /// Always returns args, whether or not a duplicate exists. A duplicate only adds a warning,
        /// and the row itself is included under "OperationResObject" beside the copied old and new
        /// ResId values.
        /// </summary>
        private ItemChangeEventArgs __CheckElement_Factor_ResId(BusinessRowItem item, ItemChangeEventArgs args)
        {
            OperationRes obj = (OperationRes)item;
            ItemChangeEventArgs result = new ItemChangeEventArgs("ResId");
            if (__CheckDupResId(obj))
            {
                result.Warnings.Add(CResource.CreateResource("U8.SFC.1014058"));
            }
            result.OldData["ResId"] = args.OldData["ResId"];
            result.NewData["ResId"] = args.NewData["ResId"];
            result.NewData["OperationResObject"] = (OperationRes)item;
            return result;
        }

        /// <summary>
        /// Same duplicate ResId and BaseType test as above, run when BaseType changes; it returns
        /// an args object that carries only the warning.
        /// </summary>
        private ItemChangeEventArgs __CheckElement_Factor_BaseType(BusinessRowItem item, ItemChangeEventArgs args)
        {
            OperationRes obj = (OperationRes)item;
            ItemChangeEventArgs result = new ItemChangeEventArgs("BaseType");
            if (__CheckDupResId(obj))
            {
                result.Warnings.Add(CResource.CreateResource("U8.SFC.1014058"));

            }
            return result;
        }

        /// <summary>
        /// Returns true when another row has the same non-null ResId and BaseType. For example,
        /// (R5, A) and (R5, B) do not match, while (R5, A) and (R5, A) do. Rows are compared by
        /// reference, so the row being checked is skipped.
        /// </summary>
        private bool __CheckDupResId(OperationRes obj)
        {
            int count = Count;
            if ((count == 1) ||
                obj.IsPropertyNull("ResId") ||
                obj.IsPropertyNull("BaseType"))
            {/*有pm为空的话，则不需要检查了，充其量就是还没设置合适而已*/
                return false;
            }
            for (int i = 0; i < count; i++)
            {
                OperationRes temp = this[i];
                if (!temp.IsPropertyNull("ResId") &&
                    !temp.IsPropertyNull("BaseType") &&
                    (temp.ResId == obj.ResId) &&
                    (temp.BaseType == obj.BaseType) &&
                    (temp != obj))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Throws on the first other row with an equal non-null SortSeq. Unlike the ResId check,
        /// this is an error, not a warning.
        /// </summary>
        private void __CheckDupSeq(OperationRes obj)
        {
            int count = Count;
            if ((count == 1) ||
                obj.IsPropertyNull("SortSeq"))
            {/*有pm为空的话，则不需要检查了，充其量就是还没设置合适而已*/
                return;
            }
            for (int i = 0; i < count; i++)
            {
                OperationRes temp = this[i];
                if (!temp.IsPropertyNull("SortSeq") &&
                    (temp != obj) &&
                    (temp.SortSeq == obj.SortSeq))
                {
                    throw new CheckException(-1019902, this, CResource.CreateResource("U8.BAS.1019902"));
                }
            }
        }
        #endregion



        /// <summary>
        /// Hides the base enumerator so a foreach over the collection type yields typed
        /// OperationRes items.
        /// </summary>
        public new OperationResEnumerator GetEnumerator()
        {
            return new OperationResEnumerator(this);
        }
    }


    /// <summary>
    /// Enumerator that returns each position as an OperationRes by going through the collection's
    /// typed indexer.
    /// </summary>
    public class OperationResEnumerator : BusinessRowCollectionEnumerator, global::System.Collections.IEnumerator
    {
        public OperationResEnumerator(OperationResCollection coll)
            : base(coll)
        {
        }

        public new OperationRes Current
        {
            // Reads the element at the base class's current index through the typed indexer of the
            // collection.
            get
            {
                OperationResCollection coll = (OperationResCollection)_coll;
                return coll[_nIndex];
            }
        }


        /// <summary>
        /// Current Enumerator Element Which is Business Row Item
        /// </summary>
        object IEnumerator.Current
        {
            // The non-generic interface member returns the same typed Current, so both enumeration
            // paths yield the same row.
            get
            {
                return Current;
            }
        }
    }

}
