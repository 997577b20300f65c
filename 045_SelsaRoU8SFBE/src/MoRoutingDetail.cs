/*
 * Represents one operation line of a production-order routing as a view over a typed
 * MoroutingDetail row. Getters read the row directly, and setters send each write through
 * _SetProperty with a column name that sometimes differs from the property name (IsBF writes
 * BFFlag, OpUnitCode writes AuxUnitCode). The __CheckProperty* and __CheckChildFactor* methods
 * validate those columns and record old values. Inspection, resource and shift children are built
 * lazily from sibling tables in the same DataSet. SetOperationId copies a standard operation's
 * defaults, inspection settings and resources into the line, and _CheckCoherence rechecks that
 * every resource fits the line's work center.
 */
using System;
using System.Collections.Generic;
using System.Data;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNORENCommon.GSetup;

namespace SelsaRo.U8.SF.BE
{
    [WELNORENSortSeq("OpSeq")]
    public class MoRoutingDetail : BusinessRowItem
    {
        /// <summary>
        /// The typed row this item wraps. Every getter reads it directly, and the inspection
        /// preparer below also writes MoRoutingInspId on it without going through _SetProperty.
        /// </summary>
        private MoRoutingDs.MoroutingDetailRow __dataSource;
        /// <summary>
        /// Set once by BASExecutor.BFBas_IsHYStart in the constructor and never reassigned in this
        /// class. __CheckSubFlag runs its reference check and BalMachiningQty recalculation only
        /// when this is true.
        /// </summary>
        private bool __isHYstart = false;

        public MoRoutingDetail(MoRoutingDs.MoroutingDetailRow data)
            : base(data)
        {
            // Keeps its own typed reference to the row in addition to passing it to the base, so
            // property getters can use the typed accessors without casting.
            __dataSource = data;
            __isHYstart = BASExecutor.BFBas_IsHYStart(this);
        }

        #region 属性
        public Int32 MoRoutingDId
        {
            // Has no setter, so the id can only be read from the row. The resource and shift views
            // use it as their filter key and name suffix.
            get { return this.__dataSource.MoRoutingDId; }
        }

         
        public Int32 MoRoutingId
        {
            get { return this.__dataSource.MoRoutingId; }
            // Like every setter in this class, this one writes through _SetProperty with the
            // column name; the validators further down are named after those same column names.
            set { this._SetProperty("MoRoutingId", value); }
        }

        public String OpSeq
        {
            get { return this.__dataSource.OpSeq; }
            set { this._SetProperty("OpSeq", value); }
        }

        public Int32 OperationId
        {
            get { return this.__dataSource.OperationId; }
            set { this._SetProperty("OperationId", value); }
        }
        public OperationRefItem Operation
        {
            get
            {
                // Returns null in two cases: OperationId is null, or SFExecutor reports that the
                // id does not exist. Only after both tests pass is OperationRef indexed, so a
                // stale id yields null instead of reaching the lookup.
                if (IsPropertyNull("OperationId")) return null;
                if (!SFExecutor.BFOperation_IsIdExist(OperationId, this)) return null;
                return OperationRef.Instance[OperationId];
            }
        }
        
        public string Description
        {
            get { return this.__dataSource.Description; }
            set { this._SetProperty("Description", value); }
        }

        public Int32 WcId
        {
            get { return this.__dataSource.WcId; }
            set { this._SetProperty("WcId", value); }
        }
        public WorkCenterRefItem WorkCenter
        {
            get
            {
                // Unlike Operation, only a null test guards this lookup; any non-null WcId goes
                // straight to WorkCenterRef.Instance.
                if (this.__dataSource.IsWcIdNull()) return null;
                return WorkCenterRef.Instance[this.WcId];
            }
        }
        public DateTime StartDate
        {
            get { return this.__dataSource.StartDate; }
            set { this._SetProperty("StartDate", value); }
        }

        public DateTime DueDate
        {
            get { return this.__dataSource.DueDate; }
            set { this._SetProperty("DueDate", value); }
        }

        public Boolean SubFlag
        {
            get { return this.__dataSource.SubFlag; }
            set { this._SetProperty("SubFlag", value); }
        }

        public String SVendorCode
        {
            get { return this.__dataSource.SVendorCode; }
            set { this._SetProperty("SVendorCode", value); }
        }
        public VendorRefItem Vendor
        {
            get {
                // A null vendor code gives null; otherwise VendorRef is indexed by the code with
                // no existence check here.
                if (this.IsPropertyNull("SVendorCode")) return null;
                return VendorRef.Instance[this.SVendorCode];
            }
        }

        public Decimal LtRate
        {
            get { return this.__dataSource.LtRate; }
            set { this._SetProperty("LtRate", value); }
        }

        public Boolean LastFlag
        {
            get { return this.__dataSource.LastFlag; }
            set { this._SetProperty("LastFlag", value); }
        }
         
        public String Remark
        {
            get { return this.__dataSource.Remark; }
            set { this._SetProperty("Remark", value); }
        }

        public Decimal BalQualifiedQty
        {
            get { return this.__dataSource.BalQualifiedQty; }
            set { this._SetProperty("BalQualifiedQty", value); }
        }

        public Decimal BalRefusedQty
        {
            get { return this.__dataSource.BalRefusedQty; }
            set { this._SetProperty("BalRefusedQty", value); }
        }

        public Decimal BalScrapQty
        {
            get { return this.__dataSource.BalScrapQty; }
            set { this._SetProperty("BalScrapQty", value); }
        }

        public Decimal BalDeclareQty
        {
            get { return this.__dataSource.BalDeclareQty; }
            set { this._SetProperty("BalDeclareQty", value); }
        }

        public Decimal BalMachiningQty
        {
            get { return this.__dataSource.BalMachiningQty; }
            set { this._SetProperty("BalMachiningQty", value); }
        }

        public Decimal QualifiedQty
        {
            get { return this.__dataSource.QualifiedQty; }
            set { this._SetProperty("QualifiedQty", value); }
        }

        public Decimal RefusedQty
        {
            get { return this.__dataSource.RefusedQty; }
            set { this._SetProperty("RefusedQty", value); }
        }

        public Decimal ScrapQty
        {
            get { return this.__dataSource.ScrapQty; }
            set { this._SetProperty("ScrapQty", value); }
        }
         
        public Boolean IsBF
        {
            // IsBF, IsFee, IsPlanSub and IsReportPoint read and write the columns BFFlag, FeeFlag,
            // PlanSubFlag and ReportFlag. Those column names are what __GetOperationData passes to
            // _SetProperty.
            get { return this.__dataSource.BFFlag; }
            set { this._SetProperty("BFFlag", value); }
        }

        public Boolean IsFee
        {
            get { return this.__dataSource.FeeFlag; }
            set { this._SetProperty("FeeFlag", value); }
        }

        public Boolean IsPlanSub
        {
            get { return this.__dataSource.PlanSubFlag; }
            set { this._SetProperty("PlanSubFlag", value); }
        }

        public Boolean IsReportPoint
        {
            get { return this.__dataSource.ReportFlag; }
            set { this._SetProperty("ReportFlag", value); }
        }

        public String OpUnitCode
        {
            // Stored in the AuxUnitCode column, which is why its validator is
            // __CheckPropertyAuxUnitCode rather than one named after OpUnitCode.
            get { return this.__dataSource.AuxUnitCode; }
            set { this._SetProperty("AuxUnitCode", value); }
        }
        public MetricUnitRefItem ComMetricUnit
        {
            get
            {
                // Tests the AuxUnitCode column on the row for null, then resolves the unit through
                // MetricUnitRef by that code.
                if (this.__dataSource.IsAuxUnitCodeNull()) return null;
                return MetricUnitRef.Instance[this.__dataSource.AuxUnitCode];
            }
        }

        public Int32 DeliveryDays
        {
            get { return this.__dataSource.DeliveryDays; }
            set { this._SetProperty("DeliveryDays", value); }
        }

        public Decimal ChangeRate
        {
            get { return this.__dataSource.ChangeRate; }
            set { this._SetProperty("ChangeRate", value); }
        }

        public Int32 MoRoutingInspId
        {
            // Links this line to its row in the MoroutingInsp table. The inspection preparer fills
            // this value when it is null and otherwise looks the row up by it.
            get { return this.__dataSource.MoRoutingInspId; }
            set { this._SetProperty("MoRoutingInspId", value); }
        }

        #region MoRoutingDInsp
        public MoRoutingDInsp MoRoutingDInsp
        {
            get {
                // The first read finds no stored item and creates one under the key
                // "MoRoutingDInsp", the same suffix used by
                // __PrepareInnerItemDataSource_MoRoutingDInsp below; later reads return the stored
                // item.
                MoRoutingDInsp itm = (MoRoutingDInsp)this._GetInnerDataItem("MoRoutingDInsp");
                if (itm == null)  itm = (MoRoutingDInsp)this._CreateInnerDataItem("MoRoutingDInsp" );
                return itm;
            }
        }

        private void __PrepareInnerItemDataSource_MoRoutingDInsp(out object objName, out object data, out string[] cols)
        {
            objName = "MoRoutingDInsp";

            // The inspection table is taken from the DataSet that holds this row, so the detail
            // row and its inspection row must belong to one MoRoutingDs instance.
            DataTable table = this.__dataSource.Table.DataSet.Tables["MoroutingInsp"];
            MoRoutingDs.MoroutingInspRow rowData;

            // With no link yet, a fresh inspection row is added and its MoRoutingInspId is copied
            // straight into the detail row. A later call therefore takes the lookup branch and
            // finds the same row.
            if(__dataSource.IsMoRoutingInspIdNull())
            {
                rowData = (MoRoutingDs.MoroutingInspRow)table.NewRow();
                table.Rows.Add(rowData);
                __dataSource.MoRoutingInspId = rowData.MoRoutingInspId;
            }
            else
            {
                // Selects by the stored id and uses the first match; if no row carries that id,
                // rows[0] throws IndexOutOfRangeException.
                DataRow[] rows = table.Select("MoRoutingInspId=" + this.MoRoutingInspId.ToString());
                rowData = (MoRoutingDs.MoroutingInspRow)rows[0];
            }
            data = rowData;
            cols = null;
        }
        #endregion

        #region MoRoutingDRes
        public MoRoutingDResCollection MoRoutingDRess
        {
            get
            {
                MoRoutingDResCollection itm = (MoRoutingDResCollection)this._GetInnerDataItem("MoRoutingDRess");
                if (itm == null) itm = (MoRoutingDResCollection)this._CreateInnerDataItem("MoRoutingDRess");
                return itm;
            }
        }

        private void __PrepareInnerItemDataSource_MoRoutingDRess(out object objName, out DataView dv, out object[] param)
        {
            string resFilter = this.MoRoutingDId.ToString();
            DataTable table = this._DataSource.Table.DataSet.Tables["MoroutingRes"];
            // The view holds only current, non-deleted resource rows whose MoRoutingDId equals
            // this line's id, ordered by ResSeq. For id 57 the filter is "MoRoutingDId=57".
            dv = new DataView(table, "MoRoutingDId=" + resFilter, "ResSeq ASC", DataViewRowState.CurrentRows);
            // The name carries the id ("MoRoutingDRess_57" for id 57), so each detail line gets a
            // distinct resource view name; param passes the same id as an int.
            objName = "MoRoutingDRess_" + resFilter;
            param = new object[1];
            param[0] = this.MoRoutingDId;
        }
        #endregion

        #region MoRoutingDShift
        public MoRoutingDShiftCollection MoRoutingDShifts
        {
            get
            {
                MoRoutingDShiftCollection itm = (MoRoutingDShiftCollection)this._GetInnerDataItem("MoRoutingDShifts");
                if (itm == null) itm = (MoRoutingDShiftCollection)this._CreateInnerDataItem("MoRoutingDShifts");
                return itm;
            }
        }

        private void __PrepareInnerItemDataSource_MoRoutingDShifts(out object objName, out DataView dv, out object[] param)
        {
            string shFilter = this.MoRoutingDId.ToString();
            DataTable table = this._DataSource.Table.DataSet.Tables["MoroutingShift"];
            // Follows the resource-view pattern but over MoroutingShift, sorted by SortSeq. For id
            // 57 the view name becomes "MoRoutingDShifts_57".
            dv = new DataView(table, "MoRoutingDId=" + shFilter, "SortSeq ASC", DataViewRowState.CurrentRows);
            objName = "MoRoutingDShifts_" + shFilter;
            param = new object[1];
            param[0] = this.MoRoutingDId;
        }
        #endregion

        public UserDefinedItems UserDefinedItem
        {
            get
            {
                // Uses the direct-item pair rather than the inner-item pair. Its preparer below
                // supplies only a name and null columns.
                UserDefinedItems itm = (UserDefinedItems)base._GetDirectDataItem("UserDefinedItem");
                if (itm == null) itm = (UserDefinedItems)this._CreateDirectDataItem("UserDefinedItem");
                return itm;
            }
        }

        private void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols)
        {
            objName = "UserDefinedItem";
            cols = null;
        }

        #endregion 属性

        #region 校验属性
        private ItemChangeEventArgs __CheckPropertyOpSeq(object oldVal, object newVal)
        {
            // Performs no validation: any OpSeq change is accepted and only the old value is
            // recorded.
            ItemChangeEventArgs ice = new ItemChangeEventArgs("OpSeq");
            ice.OldData["OpSeq"] = oldVal;
            return ice;
        }
        private ItemChangeEventArgs __CheckPropertyOperationId(object oldVal, object newVal)
        {
            // newVal is unboxed to int before the reference check, so the value passed in must be
            // a boxed Int32.
            BRReferenceBEChecker.OperationCheck((int)newVal); 

            ItemChangeEventArgs ice = new ItemChangeEventArgs("OperationId");
            ice.OldData["OperationId"] = oldVal;
            return ice;
        }

        private ItemChangeEventArgs __CheckPropertyWcId(object oldVal, object newVal)
        {
            // After the work center itself passes, __CheckWcRes rechecks every resource line that
            // has a ResId against the line's work center.
            BRReferenceBEChecker.WorkCenterCheck((int)newVal);
            __CheckWcRes(); 
            ItemChangeEventArgs ice = new ItemChangeEventArgs("WcId");
            ice.OldData["WcId"] = oldVal;
            return ice;
        }

        private ItemChangeEventArgs __CheckPropertyStartDate(object oldVal, object newVal)
        {
            // A null StartDate skips the order check entirely; the comparison runs only when both
            // dates are present.
            if (IsPropertyNull("StartDate")) return null;

            // Equal dates pass. A start on the 5th with a due date on the 3rd throws -1013014,
            // with both dates in the message.
            if (!IsPropertyNull("DueDate") && StartDate > DueDate)
            {
                throw new CheckException(-1013014, this, CResource.CreateResource("U8.MOM.1013014", this.StartDate, this.DueDate));
            }

            ItemChangeEventArgs ice = new ItemChangeEventArgs("StartDate");
            ice.OldData["StartDate"] = oldVal;
            return ice;
        }

        private ItemChangeEventArgs __CheckPropertyDueDate(object oldVal, object newVal)
        {
            // Mirrors the StartDate check, so whichever date is changed second raises the same
            // error when the order is reversed.
            if (IsPropertyNull("DueDate")) return null;

            if (!IsPropertyNull("StartDate") && StartDate > DueDate)
            {
                throw new CheckException(-1013014, this, CResource.CreateResource("U8.MOM.1013014", this.StartDate, this.DueDate));
            }

            ItemChangeEventArgs ice = new ItemChangeEventArgs("DueDate");
            ice.OldData["DueDate"] = oldVal;
            return ice;
        }

        private ItemChangeEventArgs __CheckPropertyLtRate(object oldVal, object newVal)
        {
            // Reads the property rather than newVal. The range is inclusive, so 0 and 100 pass,
            // while -1 or 100.5 throws -1020108 with the bounds 0 and 100.
            if (this.LtRate < 0 || this.LtRate > 100)
            {
                throw new CheckException(-1020108, this, CResource.CreateResource(
                                 "U8.BAS.1020108", 0, 100));
            }
            ItemChangeEventArgs ice = new ItemChangeEventArgs("LtRate");
            ice.OldData["LtRate"] = oldVal;
            return ice;
        }

        private ItemChangeEventArgs __CheckPropertySVendorCode(object oldVal, object newVal)
        {
            // Clearing the vendor code needs no check and returns null, so no change args are
            // produced.
            if (IsPropertyNull("SVendorCode")) return null;
            BRReferenceBEChecker.VendorCheck(this.SVendorCode);

            ItemChangeEventArgs ice = new ItemChangeEventArgs("SVendorCode");
            ice.OldData["SVendorCode"] = oldVal;
            return ice;
        }

        private ItemChangeEventArgs __CheckChildFactorResId(ItemChangeEventArgs args)
        {
            // Returns null whether or not the check passes and signals failure only by throwing. A
            // null WcId skips the check because there is no work center to match.
            if (IsPropertyNull("WcId")) return null;
            __CheckWcRes();
            return null;
        }

        private void __CheckWcRes()
        {
            // Loops over all resource lines and passes on an empty collection. Lines with a null
            // ResId are skipped. For the others, SFExecutor looks up a resource quantity id for
            // the ResId and WcId pair, and a result below 1 throws -1014027.
            int m_Count = this.MoRoutingDRess.Count;
            for (int i = 0; i < m_Count; i++)
            {
                if (!this.MoRoutingDRess[i].IsPropertyNull("ResId") &&
                    SFExecutor.BFResource_GetResQtyIdByResIdWcId(this.MoRoutingDRess[i].ResId, this.WcId, this) < 1)
                    throw new CheckException(-1014027, this, CResource.CreateResource("U8.SFC.1014027"));
            }
        }

        private ItemChangeEventArgs __CheckChildFactorQtMethod(ItemChangeEventArgs args)
        {
            // Throws -1014146 only when all three conditions hold: BalDeclareQty is nonzero, the
            // transfer type is OpPass and QtMethod is None. With BalDeclareQty 0, any combination
            // passes.
            if (this.BalDeclareQty != 0 && this.MoRoutingDInsp.OpTransType == EnumOpTranslateType.OpPass
                && this.MoRoutingDInsp.QtMethod == EnumQTMethod.None)
                throw new CheckException(-1014146, this, CResource.CreateResource("U8.SFC.1014146"));

            return null;
        }

        private ItemChangeEventArgs __CheckPropertySubFlag(object oldVal, object newVal)
        {
            // A null SubFlag is skipped. Otherwise __CheckSubFlag may rewrite BalMachiningQty,
            // SVendorCode, DeliveryDays or IsFee, and this method still returns null.
            if (IsPropertyNull("SubFlag")) return null;
            __CheckSubFlag();
            return null;
        }
        private void __CheckSubFlag()
        {
            if (__isHYstart)
            {
                // Runs only when the row is already in Modified state, so Added and Unchanged rows
                // skip both the reference check and the quantity recalculation.
                if (this.__dataSource.RowState == DataRowState.Modified)
                {
                    // If other records reference the flag for this MoRoutingDId, the change is
                    // refused with -8712019 before any field is touched.
                    if (SFExecutor.BFSfc_IsSubFlagReferenceByMoRoutingDId(MoRoutingDId, this))
                        throw new CheckException(-8712019, this,
                            CResource.CreateResource("U8.SFC.8712019"));
                    // Applies only to the first operation. A true SubFlag zeroes BalMachiningQty;
                    // a false one recomputes it as the parent routing row's Qty minus QualifiedQty
                    // and ScrapQty. For Qty 100, QualifiedQty 30 and ScrapQty 5, it becomes 65.
                    if (SubFlag && FirstFlag) BalMachiningQty = 0;
                    if (!SubFlag && FirstFlag) BalMachiningQty = this.__dataSource.MoroutingRow.Qty - QualifiedQty - ScrapQty;
                }
            }
            // Runs for every row state. A non-subcontracted line loses its vendor and gets
            // DeliveryDays 0, while a subcontracted line has IsFee cleared, so this check never
            // leaves SubFlag and IsFee both true.
            if (!this.SubFlag)
            {
                this.SetPropertyNull("SVendorCode");
                DeliveryDays = 0;
            }
            else IsFee = false;
        }
         
        private ItemChangeEventArgs __CheckPropertyDeliveryDays(object oldVal, object newVal)
        {
            if (IsPropertyNull("DeliveryDays")) return null;
            __CheckDeliveryDays();
            return null;
        }
        private void __CheckDeliveryDays()
        {
            // Zero is accepted; only negative values throw -1019945.
            if (DeliveryDays < 0)
            {
                throw new CheckException(-1019945, this, CResource.CreateResource(
                                 "U8.BAS.1019945"));
            }
        }

        protected ItemChangeEventArgs __CheckPropertyAuxUnitCode(object oldVal, object newVal)
        {
            if (IsPropertyNull("AuxUnitCode")) return null;

            BRReferenceBEChecker.MetricUnitCheck(this.OpUnitCode);

            ItemChangeEventArgs ice = new ItemChangeEventArgs("AuxUnitCode");
            ice.OldData["AuxUnitCode"] = oldVal;
            // Unlike the other validators, this one also records newVal in NewData.
            ice.NewData["AuxUnitCode"] = newVal;
            return ice;
        }
         
        protected ItemChangeEventArgs __CheckPropertyChangeRate(object oldVal, object newVal)
        {
            // A null rate skips validation; otherwise __CheckChangeRate rejects zero and negative
            // rates.
            if (IsPropertyNull("ChangeRate")) return null;
            __CheckChangeRate();
            ItemChangeEventArgs ice = new ItemChangeEventArgs("ChangeRate");
            ice.OldData["ChangeRate"] = oldVal;
            return ice;
        }
        private void __CheckChangeRate()
        {
            // A rate of 0 or -0.5 throws -1019942, while any positive value such as 0.01 passes.
            if (ChangeRate <= 0)
            {
                throw new CheckException(-1019942, this, CResource.CreateResource(
                                 "U8.BAS.1019942"));
            }
        }
        #endregion 校验属性

        /// <summary>
        /// 通过工序ID，初始化相关信息
        /// </summary>
        /// <param name="id"></param>
        private void __GetOperationData(Int32 id, decimal moqty,PartRefItem Part)
        {
            // Loads the standard operation by id through the "LoadById" query and wraps the data
            // in an Operation object, so its values and null tests can be read.
            OperationDs dt = SFExecutor.BFOperation_LoadData("LoadById", id, this);//单个工序数据
            Operation opOper = new Operation(dt);
            int cnt = MoRoutingDRess.Count;
            IBusinessRowItemContainer resContainer = MoRoutingDRess;
            // Removes every existing resource line from the last index down, so each Remove(i)
            // hits a position that is still valid. Three lines are removed at 2, 1, then 0.
            for (int i = cnt - 1; i >= 0; i--)
            {
                resContainer.Remove(i);
            }

            // Each field copy follows one rule: a null source field nulls the target, otherwise
            // the value is written through _SetProperty under the column name.
            if (opOper.IsPropertyNull("Description")) this.SetPropertyNull("Description");
            else this._SetProperty("Description", opOper.Description);

            if (opOper.IsPropertyNull("WcId")) this.SetPropertyNull("WcId");
            else this._SetProperty("WcId", (opOper.WcId));

            this._SetProperty("SubFlag", (opOper.IsSub));               //委外标记

            this._SetProperty("BFFlag", (opOper.IsBF));                 //是否bf件
            this._SetProperty("FeeFlag", (
                opOper.IsFee));                //是否费用件
            this._SetProperty("ReportFlag", (
                opOper.IsReportPoint));          //是否报工点

            this._SetProperty("PlanSubFlag", (
                opOper.IsPlanSub));         //是否允许计划外转委外
            // DeliveryDays is the exception to that rule: a null source becomes 0 instead of null,
            // matching what __CheckSubFlag writes for non-subcontracted lines.
            if (opOper.IsPropertyNull("DeliveryDays")) this._SetProperty("DeliveryDays", 0);
            else this._SetProperty("DeliveryDays", (
                    opOper.DeliveryDays));         //到货天数

            if (opOper.IsPropertyNull("SVendorCode")) this.SetPropertyNull("SVendorCode");
            else this._SetProperty("SVendorCode", (
              opOper.SVendorCode));          //外协单位
            if (opOper.IsPropertyNull("Remark")) this.SetPropertyNull("Remark");
            else this._SetProperty("Remark", (
                opOper.Remark));

            // Writes OperationId again from the loaded operation, after SetOperationId has already
            // set it.
            if (opOper.IsPropertyNull("OperationId")) this.SetPropertyNull("OperationId");
            else this._SetProperty("OperationId", (opOper.OperationId));    //标准工序ID

            //自定义项
            for (int i = 22; i < 38; i++)
            {
                // Copies user-defined items 22 through 37, sixteen slots, each converted with
                // ToString from the source value.
                this.UserDefinedItem[i] = opOper.UserDefinedItem[i].ToString();
            }
            //质量检验参数
            if (opOper.OperationInsp.IsPropertyNull("QTMethod"))
            {
                // Inspection settings follow the same null-or-copy rule on the MoRoutingDInsp
                // child, which is created on first access if the row has no inspection link yet.
                this.MoRoutingDInsp.SetPropertyNull("QtMethod");
            }
            else
            {
                this.MoRoutingDInsp.QtMethod = opOper.OperationInsp.QTMethod;    //检验方式
            }
            if (opOper.OperationInsp.IsPropertyNull("DtMethod"))
            {
                this.MoRoutingDInsp.SetPropertyNull("DtMethod");
            }
            else
            {
                this.MoRoutingDInsp.DtMethod = opOper.OperationInsp.DtMethod;  //检验方法
            }
            if (opOper.OperationInsp.IsPropertyNull("DtRate"))
            {
                this.MoRoutingDInsp.SetPropertyNull("DtRate");
            }
            else
            {
                this.MoRoutingDInsp.DtRate = opOper.OperationInsp.DtRate;   //抽检比例
            }
            if (opOper.OperationInsp.IsPropertyNull("DtNum"))
            {
                this.MoRoutingDInsp.SetPropertyNull("DtNum");
            }
            else
            {
                this.MoRoutingDInsp.DtNum = opOper.OperationInsp.DtNum;   //抽检数量
            }
            if (opOper.OperationInsp.IsPropertyNull("DtStyle"))
            {
                this.MoRoutingDInsp.SetPropertyNull("DtStyle");
            }
            else
            {
                this.MoRoutingDInsp.DtStyle = opOper.OperationInsp.DtStyle;   //抽检方式
            }
            if (opOper.OperationInsp.IsPropertyNull("QcProjectId"))
            {
                this.MoRoutingDInsp.SetPropertyNull("QcProjectId");
            }
            else
            {
                this.MoRoutingDInsp.QcProjectId = opOper.OperationInsp.QcProjectId; //检验项目
            }
            if (opOper.OperationInsp.IsPropertyNull("QtLevel"))
            {
                this.MoRoutingDInsp.SetPropertyNull("QtLevel");
            }
            else
            {
                this.MoRoutingDInsp.QtLevel = opOper.OperationInsp.QtLevel;     //检验水平
            }
            if (opOper.OperationInsp.IsPropertyNull("AqlVal"))
            {
                this.MoRoutingDInsp.SetPropertyNull("AqlVal");
            }
            else
            {
                this.MoRoutingDInsp.AqlVal = opOper.OperationInsp.AqlVal;   //允收质量水平
            }

            //检验单位
            if (PartRef.Instance.IsValidRefItem(Part) 
                && MoRoutingDInsp.QtMethod != EnumQTMethod.None && Part.Inventory.GroupType != GroupTypes.Service)
            {
                // This branch depends on QtMethod, copied just above. The unit is taken from the
                // part's inventory only when the part is a valid reference, the method is not None
                // and the inventory is not a service type; otherwise DtUnit is nulled.
                this.MoRoutingDInsp.DtUnit = Part.Inventory.ComUnitCode;
            }
            else
            {
                this.MoRoutingDInsp.SetPropertyNull("DtUnit");
            }

            

            if (opOper.OperationInsp.IsPropertyNull("OpTransType"))
            {
                this.MoRoutingDInsp.SetPropertyNull("OpTransType");
            }
            else
            {
                this.MoRoutingDInsp.OpTransType = opOper.OperationInsp.OpTransType;  //工序转换方式
            }
            if (opOper.OperationInsp.IsPropertyNull("CruleCode"))
            {
                this.MoRoutingDInsp.SetPropertyNull("CruleCode");
            }
            else
            {
                this.MoRoutingDInsp.CstDTMethod = opOper.OperationInsp.CstDTMethod;   //成本取数规则
            }

            if (opOper.OperationInsp.IsPropertyNull("ItestRule"))
            {
                this.MoRoutingDInsp.SetPropertyNull("ItestRule");
            }
            else
            {
                this.MoRoutingDInsp.QTRule = opOper.OperationInsp.QTRule;        //合格品规则
            }

            MoRoutingDRes resOper;
            // Walks the source operation's resources and fills the detail resource at the same
            // index i, after the earlier loop has emptied the collection.
            int m_Count = opOper.OperationRess.Count;
            for (int i = 0; i < m_Count; i++)
            {
                
                resOper = MoRoutingDRess[i];
                resOper.SetPropertyNull("BaseType");//DataRow没保护此项默认值时向DataRow赋默认值会导致Modified状态
                resOper.ResSeq = opOper.OperationRess[i].SortSeq;               //资源排序号
                resOper.ResId = opOper.OperationRess[i].ResId;                  //资源ID
                resOper.ResActivity = (opOper.OperationRess[i].ResActivity);    //资源作业码
                resOper.BaseType = (opOper.OperationRess[i].BaseType);          //计价基础
                resOper.PlanFlag = (opOper.OperationRess[i].PlanFlag);

                if (opOper.OperationRess[i].IsPropertyNull("ResQty")) resOper.SetPropertyNull("ResQty");       //资源数量
                else resOper.ResQty = (opOper.OperationRess[i].ResQty);

                if (opOper.OperationRess[i].IsPropertyNull("EffRate")) resOper.SetPropertyNull("EffRate");    //资源效率
                else resOper.EfficiencyRate = (opOper.OperationRess[i].EfficiencyRate);

                if (opOper.OperationRess[i].IsPropertyNull("FeeType")) resOper.SetPropertyNull("FeeType");    //费用性质
                else resOper.FeeType = (opOper.OperationRess[i].FeeType);

                // With BaseQtyN 2, BaseQtyD 4 and moqty 10, a quantity-based resource gets 2/4*10
                // = 5 hours, while any other base type gets 0.5. A BaseQtyD of 0 throws
                // DivideByZeroException.
                if (resOper.BaseType == EnumBaseType.BaseQtyN)//如果计价基础是数量，作业工时等于标准值*生产订单工序数量/ （工序基准数量/基准值）
                    resOper.WorkHour = opOper.OperationRess[i].BaseQtyN / opOper.OperationRess[i].BaseQtyD * moqty;
                else
                    //否则作业工时等于标准值
                    resOper.WorkHour = (opOper.OperationRess[i].BaseQtyN / opOper.OperationRess[i].BaseQtyD);

                
                
            }
        }

        /// <summary>
        /// 车间分批数量与工序数量的校验
        /// </summary>
        private void __CheckShiftQty()
        {
            // With no shift lines there is nothing to check.
            if (this.MoRoutingDShifts.Count < 1) return;

            int M_Count = this.MoRoutingDShifts.Count;
            // Each shift must have a positive quantity. A zero or negative one throws -1019942,
            // the same code that __CheckChangeRate uses.
            for (int i = 0; i < M_Count; i++)
                if (MoRoutingDShifts[i].Qty<= 0) 
                    throw new CheckException(-1019942, this, CResource.CreateResource("U8.BAS.1019942")); 
            
            // Compares the MoQty on the first shift line with the collection total from GetAllQty.
            // With MoQty 100, shifts of 60 and 40 pass, while 60 and 30 throw -1014068.
            if (MoRoutingDShifts[0].MoQty != MoRoutingDShifts.GetAllQty())
                throw new CheckException(-1014068, this, CResource.CreateResource(
                                 "U8.SFC.1014068"));
        }
        /// <summary>
        /// 设置工序参数，通过工序编码
        /// </summary>
        /// <param name="opCode"></param>
        public void SetOperationId(string opCode,decimal moqty,PartRefItem Part)
        {
            // A null or empty code only nulls OperationId. The description, work center,
            // inspection and resource data copied earlier stay as they are.
            if (opCode == null || opCode == "") { this.SetPropertyNull("OperationId"); return; }

            // Checks the code before resolving it through OperationRef. The id is set before
            // __GetOperationData reloads every field derived from the operation, including the
            // resource lines.
            BRReferenceBEChecker.OperationCheck(opCode);
            Int32 opId = OperationRef.Instance[opCode].OperationId;
            this._SetProperty("OperationId", opId);

            __GetOperationData(opId, moqty, Part);

        }
        /// <summary>
        /// 设置工作中心，通过工作中心代码
        /// </summary>
        /// <param name="Code"></param>
        public void SetWcId(string Code)
        {
            if (Code == null || Code == "")
            {
                // Clearing the work center is refused with -1014027 while any resource line
                // exists, whether or not its ResId is set.
                if (this.MoRoutingDRess.Count > 0)
                    throw new CheckException(-1014027, this, CResource.CreateResource("U8.SFC.1014027"));

                this.SetPropertyNull("WcId");
                return;
            }
            // Checks the code, converts it to its WcId through WorkCenterRef and writes that id.
            BRReferenceBEChecker.WorkCenterCheck(Code);
            this._SetProperty("WcId", WorkCenterRef.Instance[Code].WcId);
        }

        protected override void _CheckCoherence()
        {
            // Runs only the work-center and resource match, the same check the WcId and ResId
            // validators call.
            __CheckWcRes();
        }

        public override void CheckStructureIntegrity()
        {
            // Adds nothing to the base check.
            base.CheckStructureIntegrity();
        }

        public Decimal WorkHour
        {
            get 
            {
                if (this.MoRoutingDRess == null) return 0;
                // Sums WorkHour only over resources whose BaseType is BaseQtyN and whose FeeType
                // is Fee. Two such lines of 5 and 3 hours, plus a non-fee line, give 8.
                Decimal totalWorkHour = 0;
                for (int i = 0; i < this.MoRoutingDRess.Count; i++)
                    if (this.MoRoutingDRess[i].BaseType == EnumBaseType.BaseQtyN && this.MoRoutingDRess[i].FeeType == EnumFeeType.Fee)
                        totalWorkHour += this.MoRoutingDRess[i].WorkHour;
                return totalWorkHour;
            }
        }

        public Boolean FirstFlag
        {
            // Decides whether __CheckSubFlag rewrites BalMachiningQty when SubFlag is validated on
            // a modified row.
            get { return this.__dataSource.FirstFlag; }
            set { this._SetProperty("FirstFlag", value); }
        }
        public System.Int32 MoId
        {
            get { return this.__dataSource.MoId; }
            set { this._SetProperty("MoId", value); }
        }

        public System.Int32 MoDId
        {
            get { return this.__dataSource.MoDId; }
            set { this._SetProperty("MoDId", value); }
        }
    }
}
