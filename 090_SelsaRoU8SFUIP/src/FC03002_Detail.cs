/*
 * Backs a detail form for one summary row of a work-hour report: the caller passes in the report,
 * an order DataSet, a routing and a row index, and the class turns that summary row's header
 * values and its detail lines into XML for the UI and writes edits back into the detail entities.
 * Header values come from row 0 of the order DataSet, from the part reference and from the routing
 * detail matched by the summary's MoRoutingDId. Every detail value is read through a property that
 * indexes the line named by the base class's _CurrentDetailPropertyRow, so that row must be set
 * before any of them is read. Editing a qualified, refused or scrap quantity recomputes that
 * line's work hours. The paging methods move CurrentId through the report's summary rows and
 * reload shift data, and Save prunes all-zero lines, renumbers the rest and totals them into the
 * summary.
 */
using System;
using System.Collections;
using System.Data;

using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.BAS.BE;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.Exceptions;

namespace SelsaRo.U8.SF.UIP
{
    using SelsaRo.U8.WELNOREN.DP;
    using SelsaRo.U8.SF.BE;
    using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;

    public class FC03002_Detail : DPBill, IPageUpDown, IDataLoad, IBillCommand
    {
        /// <summary>
        /// Index of the shown summary row within WorkHrNoteSumS; it stays -1 until InitEntryData
        /// reads the "Row" entry.
        /// </summary>
        private int
            __currentId = -1;

        /// <summary>
        /// The whole report passed in through InitEntryData; each summary row shown by this form is
        /// taken from its WorkHrNoteSumS collection.
        /// </summary>
        private WorkHrNote __workHrNote;

        /// <summary>
        /// The summary row currently shown; paging, New and Delete reassign it, and Delete sets it
        /// to null, which makes Save return -1 and both XML builders emit empty data.
        /// </summary>
        private WorkHrNoteSum __workHrNoteSum;
        /// <summary>
        /// Reference to the detail lines of the current summary, reassigned in InitEntryData and
        /// getshiftdata.
        /// </summary>
        private BusinessRowCollection __workHrNoteDetails;

        /// <summary>
        /// Snapshot taken from the report's DataObject.Copy() when the form opens, before any edit
        /// here; QueryClose returns it under "EntityDataSet".
        /// </summary>
        private WorkHrNoteDs __copyData;

        /// <summary>
        /// Scratch value shared by two getters: __detailDQty860 resets and fills it, and
        /// __detailDUnCompletedQty reads it right afterwards, so the two must be evaluated in that
        /// order.
        /// </summary>
        private decimal __compQty;

        /// <summary>
        /// 完工報工單構造函數
        /// </summary>
        public FC03002_Detail()
            : base("SFC")
        {
        }

        /// <summary>
        /// Detail lines always come from reason index 0 of the current summary; any other reason
        /// entries are ignored by this form.
        /// </summary>
        protected BusinessRowCollection _Details
        {
            get
            {
                // Evaluated on every read, so the value follows the current __workHrNoteSum; a
                // null summary or reason list raises NullReferenceException, which DeleteDetail
                // catches and rewraps.
                return this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails;
            }
        }
        /// <summary>
        /// Order data supplied by the caller; the header getters read only Tables[0].Rows[0], and
        /// every one of them returns "" when this field is null.
        /// </summary>
        DataSet __orderdata;
        /// <summary>
        /// Routing of the order; __moRoutingDetail looks up the current summary's operation in it.
        /// </summary>
        MoRouting __moRouting;

        #region 生产订单表头

        /// <summary>
        /// 生产订单号；生产订单标识
        /// </summary>
        public string MoCode
        {
            get
            {
                if (__orderdata != null)
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["MoCode"]);
                return "";
            }
        }
        /// <summary>
        /// 生产订单数量；生产订单标识
        /// </summary>
        public string MoQty
        {
            get
            {
                if (__orderdata == null)
                    return "";
                else
                    return __orderdata.Tables[0].Rows[0]["Qty"].ToString();
            }
        }

        public string MoDId
        {
            get
            {
                // Unlike the other order fields, the order line id comes from the report entity
                // rather than from the order DataSet.
                if (this.__workHrNote.IsPropertyNull("MoDId"))
                {
                    return "";
                }
                return this.__workHrNote.MoDId.ToString();
            }
        }

        public string MoSeq
        {
            get
            {
                if (__orderdata != null)
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["SortSeq"]);
                return "";
            }
        }

        public string PartId
        {
            get
            {
                if (__orderdata != null)
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["PartId"]);
                return "";
            }
        }
        public PartRefItem Part
        {
            get
            {
                // PartId is "" when there is no order data, so no part is looked up; a non-empty
                // value is parsed as an int and used as the key into the part reference cache.
                if (PartId == "")
                    return null;
                return PartRef.Instance[int.Parse(PartId)];
            }
        }
        /// <summary>
        /// 存货编码
        /// </summary>
        public string InvCode
        {
            get { return BASBEValidater.IsValidPart(Part) ? Part.InvCode : ""; }
        }


        /// <summary>
        /// 获取存货自由项信息
        /// </summary>
        public string GetInvFreeProperty(int index)
        {
            string result = "";
            // Reads column "Free" + index; the head builder asks for indices 1 to 10, so columns
            // Free1 through Free10 must exist in the order table.
            if (__orderdata != null)
                result = Convert.ToString(__orderdata.Tables[0].Rows[0]["Free" + index]);
            return result;
        }
        /// <summary>
        /// 获取存货信息
        /// </summary>
        public string GetInvDefineProperty(int index)
        {
            string result = "";
            // The head builder passes indices 1 to 16 into InvDefined; an invalid part yields ""
            // instead.
            if (BASBEValidater.IsValidPart(Part))
                result = Part.Inventory.InvDefined[index].ToString();
            return result;
        }

        public string InvName
        {
            get { return BASBEValidater.IsValidPart(Part) ? Part.Inventory.InvName : ""; }
        }

        public string InvStd
        {
            get { return BASBEValidater.IsValidPart(Part) ? Part.Inventory.InvStd : ""; }
        }

        public string InvAddCode
        {
            get { return BASBEValidater.IsValidPart(Part) ? Part.Inventory.InvAddCode : ""; }
        }

        public string InvUnit
        {
            get { return BASBEValidater.IsValidPart(Part) ? Part.Inventory.ComMetricUnit.UnitName : ""; }
        }

        /// <summary>
        /// 工艺路线明细
        /// </summary>
        private MoRoutingDetail __moRoutingDetail
        {
            get
            {
                // Recomputed on every access: the summary's MoRoutingDId is looked up by id in the
                // routing's detail list, and null comes back when the summary has no id or
                // GetIndexByid reports a negative position.
                if (!this.__workHrNoteSum.IsPropertyNull("MoRoutingDId"))
                {
                    int pos = this.__moRouting.MoRoutingDetails.GetIndexByid(this.__workHrNoteSum.MoRoutingDId);
                    if (pos < 0)
                    {
                        return null;
                    }
                    return this.__moRouting.MoRoutingDetails[pos];
                }
                return null;
            }
        }

        public string OpSeq
        {
            get { return __moRoutingDetail != null ? __moRoutingDetail.OpSeq : ""; }
        }

        public string Description
        {
            get { return __moRoutingDetail != null ? __moRoutingDetail.Description : ""; }
        }

        public string WcCode
        {
            get { return __moRoutingDetail != null ? __moRoutingDetail.WorkCenter.WcCode : ""; }
        }

        public string WcDescription
        {
            get { return __moRoutingDetail != null ? __moRoutingDetail.WorkCenter.Description : ""; }
        }

        #endregion

        #region 汇总部分

        /// <summary>
        /// 辅计量单位
        /// </summary>
        private string OpUnitCode
        {
            get
            {
                string result = "";

                // The null test is on AuxUnitCode while the value returned is OpUnitCode; both are
                // read from the current summary.
                if (!this.__workHrNoteSum.IsPropertyNull("AuxUnitCode"))
                    result = this.__workHrNoteSum.OpUnitCode.ToString();
                return result;
            }
        }

        public string OpUnitName
        {
            get
            {
                string result = "";

                // Shown only when AuxUnitCode is set; the unit name comes from the summary's
                // ComMetricUnit reference.
                if (!this.__workHrNoteSum.IsPropertyNull("AuxUnitCode"))
                    result = this.__workHrNoteSum.ComMetricUnit.UnitName;
                return result;

            }
        }

        private string ChangeRate
        {
            get
            {
                string result = "";

                if (!this.__workHrNoteSum.IsPropertyNull("ChangeRate"))
                    result = this.__workHrNoteSum.ChangeRate.ToString();
                return result;
            }
        }

        private string AuxMoQty
        {
            get
            {
                string result = "";

                // Converts the order quantity to the auxiliary unit by dividing by ChangeRate,
                // e.g. MoQty "100" with ChangeRate 4 gives "25". MoQty is "" without order data,
                // and Convert.ToDecimal("") throws a FormatException; a ChangeRate of zero throws
                // DivideByZeroException.
                if (!this.__workHrNoteSum.IsPropertyNull("ChangeRate"))
                    result = (Convert.ToDecimal(MoQty) / this.__workHrNoteSum.ChangeRate).ToString();
                return result;

            }
        }

        private string UnCompletedQty
        {
            get
            {
                decimal result = new decimal(0);
                // A blank MoQty counts as zero, so without order data the result is the negated
                // completed quantity.
                if (MoQty.Length > 0)
                    result = Convert.ToDecimal(MoQty);
                // Example: MoQty 100 with 40 already completed on this operation gives "60".
                result -= CompletedQty;
                return result.ToString();
            }
        }

        private decimal CompletedQty
        {
            get
            {
                decimal completedQty = new decimal(0);
                // Each read calls SFExecutor with the summary's routing detail id and this form;
                // without a MoRoutingDId the completed quantity is zero.
                if (!this.__workHrNoteSum.IsPropertyNull("MoRoutingDId"))
                {
                    completedQty = SFExecutor.BFWorkHrNote_GetCompletedQtyByMoRoutingDId(this.__workHrNoteSum.MoRoutingDId, this);
                }
                return completedQty;
            }
        }


        private string AuxUnCompletedQty
        {
            get
            {
                string result = "";
                if (!this.__workHrNoteSum.IsPropertyNull("ChangeRate"))
                    result = (Convert.ToDecimal(UnCompletedQty) / this.__workHrNoteSum.ChangeRate).ToString();
                return result;

            }
        }

        private string PerWorkHr
        {
            get
            {
                string result = "";

                // PerWorkHr is the per-unit factor that RefreshWorkHr multiplies by the finishing
                // quantity.
                if (!this.__workHrNoteSum.IsPropertyNull("PerWorkHr"))
                    result = this.__workHrNoteSum.PerWorkHr.ToString();
                return result;
            }
        }

        public string BasEngineerFigNo
        {
            get
            {
                string result = "";
                // The engineering drawing number is shown only for a valid part whose own field is
                // not null.
                if (BASBEValidater.IsValidPart(Part) && !Part.IsPropertyNull("BasEngineerFigNo"))
                    result = Part.BasEngineerFigNo;
                return result;
            }
        }
        #endregion

        #region 明細部分

        /// <summary>
        /// 取明細資料有幾筆
        /// </summary>
        override protected int _DetailCount
        {
            get
            {
                // Count of detail lines under reason 0; the base class uses it to size the detail
                // grid.
                return this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails.Count;
            }
        }

        private string __detailDSortSeq
        {
            get
            {
                // Like every detail getter below, this indexes the line chosen by
                // _CurrentDetailPropertyRow, which _ApplyDetailXmlSchemaAndData sets before
                // reading each row.
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                string result = "";
                if (!detail.IsPropertyNull("SortSeq"))
                    result = detail.SortSeq.ToString();
                return result;
            }
        }
        private WorkShiftRefItem __shift
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                // Yields the shift entity only when WorkShiftId is set; callers pass the result to
                // IsValidWorkShift, which handles the null case.
                if (!detail.IsPropertyNull("WorkShiftId"))
                {
                    return detail.WorkShift;
                }
                return null;
            }
        }

        private string __detailDWsCode
        {
            get
            {
                return BASBEValidater.IsValidWorkShift(__shift) ? __shift.Code : "";
            }
            set
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                // An empty code clears the line's shift; any other text is handed to
                // SetWorkShiftId.
                if (value.Equals(""))
                {
                    detail.SetPropertyNull("WorkShiftId");
                }
                else
                {
                    detail.SetWorkShiftId(value);
                }
            }
        }

        private string __detailDWsDescription
        {
            get
            {
                return BASBEValidater.IsValidWorkShift(__shift) ? __shift.Description : "";
            }
        }

        private string __detailDEmployCode
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                if (!detail.IsPropertyNull("EmployCode"))
                    return detail.EmployCode;
                return "";
            }
            set
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                // Clearing sets the field null rather than to an empty string, so the getter then
                // returns "".
                if (value.Equals(""))
                    detail.SetPropertyNull("EmployCode");
                else
                {
                    // The typed code is stored first so that the Employee reference can resolve
                    // from it, then the field is overwritten with the code held by the resolved
                    // employee record.
                    detail.EmployCode = value;
                    detail.EmployCode = detail.Employee.EmplCode;
                }
            }
        }

        private string __detailDEmployeeName
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                return BASBEValidater.IsValidEmployee(detail.Employee) ? detail.Employee.EmplName : "";
            }
        }

        private string __detailDEQId
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                if (!detail.IsPropertyNull("EQId"))
                    return detail.EQId.ToString();
                return "";
            }

        }

        private string __detailDEQCode
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                return BASBEValidater.IsValidMachine(detail.Machine) ? detail.Machine.MachineCode : "";
            }
            set
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                // An empty code clears EQId; any other text goes to SetEQId, and the machine
                // getters below then resolve through detail.Machine.
                if (value.Equals(""))
                {
                    detail.SetPropertyNull("EQId");
                }
                else
                {
                    detail.SetEQId(value);
                }
            }
        }

        private string __detailDMachineName
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                return BASBEValidater.IsValidMachine(detail.Machine) ? detail.Machine.MachineName : "";
            }
        }

        private string __detailDMachineStd
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                return BASBEValidater.IsValidMachine(detail.Machine) ? detail.Machine.MachineStd : "";
            }
        }

        private string __detailDMachineType
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                return BASBEValidater.IsValidMachine(detail.Machine) ? detail.Machine.MachineType : "";
            }
        }

        private SelsaRo.U8.SF.BE.MoRoutingDShift __moRoutingDShift
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                // Finds the routing shift whose id equals the line's MoRoutingShiftId within the
                // current routing detail's shift list; null when the line has no id or the id is
                // not found.
                if (!detail.IsPropertyNull("MoRoutingShiftId"))
                {
                    int pos = this.__moRoutingDetail.MoRoutingDShifts.GetIndexByid(detail.MoRoutingShiftId);
                    if (pos < 0)
                    {
                        return null;
                    }
                    return this.__moRoutingDetail.MoRoutingDShifts[pos];
                }
                return null;
            }
        }

        private string __detailDMoRoutingShiftId
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                string result = "";
                if (!detail.IsPropertyNull("MoRoutingShiftId"))
                    result = detail.MoRoutingShiftId.ToString();
                return result;
            }
        }

        private string __detailDQty
        {
            get
            {
                decimal result = new decimal(0);
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                // Lines linked to a routing shift take their planned quantity from that shift
                // (zero if it cannot be found); other lines fall back to the shift match in
                // __detailDQty860.
                if (!detail.IsPropertyNull("MoRoutingShiftId"))
                {
                    if (this.__moRoutingDShift != null)
                        result = this.__moRoutingDShift.Qty;
                }
                else
                {
                    result = Convert.ToDecimal(this.__detailDQty860);
                }
                return result.ToString();
            }
        }

        private string __detailDUnCompletedQty
        {
            get
            {
                decimal result = new decimal(0);
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                if (!detail.IsPropertyNull("MoRoutingShiftId"))
                {
                    // For a linked line: planned quantity minus what SFExecutor reports as
                    // completed for that routing shift, e.g. 50 - 20 gives "30".
                    result = Convert.ToDecimal(this.__detailDQty) - SFExecutor.BFWorkHrNote_GetCompletedQtyByMoRoutingShiftId(detail.MoRoutingShiftId, this);
                }
                else
                {
                    // Reading __detailDQty860 here also refills __compQty, so the subtraction
                    // below uses the completed quantity of the same match; e.g. a shift with Qty
                    // 50 and CompletedQty 20 gives "30".
                    if (this.__detailDQty860.Length > 0)
                        result += Convert.ToDecimal(this.__detailDQty860);
                    result -= this.__compQty;
                }
                return result.ToString();
            }
        }
        private string __detailDQty860
        {
            get
            {
                decimal result = new decimal(0);
                // Reset on every read so a previous line's value never leaks into this one.
                this.__compQty = new decimal(0);
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                // Without a shift the planned quantity stays 0 and the line's own qualified
                // quantity counts as completed, so the uncompleted quantity comes out as minus
                // that figure.
                if (detail.IsPropertyNull("WorkShiftId"))
                {
                    this.__compQty = detail.QualifiedQty;
                }
                else
                {
                    int i = this.__moRoutingDetail.MoRoutingDShifts.Count;
                    // Linear scan for the first routing shift whose WorkShiftId equals the line's;
                    // if none matches, both the quantity and __compQty stay 0.
                    for (int j = 0; j < i; j++)
                    {
                        if (this.__moRoutingDetail.MoRoutingDShifts[j].WorkShiftId.Equals(detail.WorkShiftId) == true)
                        {
                            result = this.__moRoutingDetail.MoRoutingDShifts[j].Qty;
                            this.__compQty = this.__moRoutingDetail.MoRoutingDShifts[j].CompletedQty;
                            break;
                        }
                    }
                }
                return result.ToString();
            }
        }

        private string __detailDQualifiedQty
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                if (!detail.IsPropertyNull("QualifiedQty"))
                    return detail.QualifiedQty.ToString();
                return "";
            }
            set
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                // A blank entry is stored as zero rather than null, so the getter then shows "0".
                if (value.Equals(""))
                    detail.QualifiedQty = new decimal(0);
                else
                    detail.QualifiedQty = Convert.ToDecimal(value);
                // Every change to qualified, refused or scrap quantity recomputes the line's
                // WorkHr, overwriting any hours typed in by hand.
                this.RefreshWorkHr(detail);
            }
        }

        private string __detailDRefusedQty
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                if (!detail.IsPropertyNull("RefusedQty"))
                    return detail.RefusedQty.ToString();
                return "";
            }
            set
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                if (value.Equals(""))
                    detail.RefusedQty = new decimal(0);
                else
                    detail.RefusedQty = Convert.ToDecimal(value);
                this.RefreshWorkHr(detail);
            }
        }

        private string __detailDScrapQty
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                if (!detail.IsPropertyNull("ScrapQty"))
                    return detail.ScrapQty.ToString();
                return "";
            }
            set
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                // Same blank-as-zero rule and work-hour refresh as the qualified and refused
                // setters.
                if (value.Equals(""))
                    detail.ScrapQty = new decimal(0);
                else
                    detail.ScrapQty = Convert.ToDecimal(value);
                this.RefreshWorkHr(detail);
            }
        }

        private string __detailDWorkHr
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                if (!detail.IsPropertyNull("WorkHr"))
                    return detail.WorkHr.ToString();
                return "";
            }
            // Setting hours directly does not call RefreshWorkHr, so the typed value stands until
            // one of the three quantities is edited again.
            set
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    detail.WorkHr = new decimal(0);
                }
                else
                {
                    detail.WorkHr = Convert.ToDecimal(value);
                }
            }
        }

        private string __detailDFinishingQty
        {
            get
            {
                decimal result = new decimal(0);
                // Sums qualified, refused and scrap quantity, counting a null field as zero; e.g.
                // 10 + 2 + 1 gives "13".
                if (this.__detailDQualifiedQty.Length > 0)
                    result += Convert.ToDecimal(this.__detailDQualifiedQty);
                if (this.__detailDRefusedQty.Length > 0)
                    result += Convert.ToDecimal(this.__detailDRefusedQty);
                if (this.__detailDScrapQty.Length > 0)
                    result += Convert.ToDecimal(this.__detailDScrapQty);
                return result.ToString();
            }
        }

        private string __GetDetailDDefineProperty(int index)
        {
            WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
            // The detail builder asks for indices 22 to 37, sixteen user-defined items per line.
            return detail.UserDefinedItem[index].ToString();
        }
        private void __SetDetailDDefineProperty(int index, string val)
        {
            WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
            detail.UserDefinedItem[index] = val;
        }

        private string __detailDAuxQty
        {
            get
            {
                string result = "";
                // Planned line quantity in the auxiliary unit, e.g. 50 / 4 gives "12.5"; "" when
                // the summary has no ChangeRate.
                if (!this.__workHrNoteSum.IsPropertyNull("ChangeRate"))
                    result = (Convert.ToDecimal(this.__detailDQty) / this.__workHrNoteSum.ChangeRate).ToString();
                return result;
            }
        }

        private string __detailDUnCompletedAuxQty
        {
            get
            {
                string result = "";
                // Uncompleted line quantity in the auxiliary unit, using the same ChangeRate
                // division.
                if (!this.__workHrNoteSum.IsPropertyNull("ChangeRate"))
                    result = (Convert.ToDecimal(this.__detailDUnCompletedQty) / this.__workHrNoteSum.ChangeRate).ToString();
                return result;
            }
        }

        private string __detailDQualifiedReasonCode
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                if (detail.IsPropertyNull("QualifiedReasonCode"))
                    return "";

                return detail.QualifiedReasonCode;
            }
            set
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                if (value == "")
                    detail.SetPropertyNull("QualifiedReasonCode");
                else
                {
                    // As with the employee code, the raw code is stored so the QualifiedReason
                    // reference resolves, then it is replaced by that reason record's ReasonCode.
                    detail.QualifiedReasonCode = value;
                    detail.QualifiedReasonCode = detail.QualifiedReason.ReasonCode;
                }
            }
        }

        private string __detailDQualifiedReasonDesc
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                return BASBEValidater.IsValidReason(detail.QualifiedReason) ? detail.QualifiedReason.ReasonName : "";
            }
        }

        private string __detailDRefusedReasonCode
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                if (detail.IsPropertyNull("RefusedReasonCode"))
                    return "";

                return detail.RefusedReasonCode;
            }
            set
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                if (value == "")
                    detail.SetPropertyNull("RefusedReasonCode");
                else
                {
                    // Same store-then-normalize step through the RefusedReason reference.
                    detail.RefusedReasonCode = value;
                    detail.RefusedReasonCode = detail.RefusedReason.ReasonCode;
                }
            }
        }

        private string __detailDRefusedReasonDesc
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                return BASBEValidater.IsValidReason(detail.RefusedReason) ? detail.RefusedReason.ReasonName : "";
            }
        }

        private string __detailDScrapReasonCode
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                if (detail.IsPropertyNull("ScrapReasonCode"))
                    return "";

                return detail.ScrapReasonCode;
            }
            set
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                if (value == "")
                    detail.SetPropertyNull("ScrapReasonCode");
                else
                {
                    // Same store-then-normalize step through the ScrapReason reference.
                    detail.ScrapReasonCode = value;
                    detail.ScrapReasonCode = detail.ScrapReason.ReasonCode;
                }
            }
        }

        private string __detailDScrapReasonDesc
        {
            get
            {
                WorkHrNoteDetail detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[base._CurrentDetailPropertyRow];
                return BASBEValidater.IsValidReason(detail.ScrapReason) ? detail.ScrapReason.ReasonName : "";
            }
        }

        /// <summary>
        /// 更新工时 应完工工时=标准工时(工序工时/日定额工时)*应完成数量
        /// </summary>
        /// <param name="detail"></param>
        private void RefreshWorkHr(WorkHrNoteDetail detail)
        {
            // Example: PerWorkHr 0.25 and a finishing quantity of 13 give WorkHr 3.25; the product
            // is rounded to four decimal places.
            decimal FinishingQty = Convert.ToDecimal(this.__detailDFinishingQty);
            detail.WorkHr = Math.Round((this.__workHrNoteSum.PerWorkHr * FinishingQty), 4);
        }
        #endregion

        #region 输入参数约定
        /// <summary>
        /// 进入界面时，从调用此列传入需要显示的行进数据。
        /// </summary>
        /// <param name="data">参数表</param>
        public override void InitEntryData(object data)
        {
            // The caller must supply the keys "WorkHrNote", "OrderData", "MoRouting", "Row" and
            // "EditingMode"; a missing key makes the casts on the int and enum entries fail.
            Hashtable para = (Hashtable)data;
            this.__workHrNote = (WorkHrNote)para["WorkHrNote"];
            // The copy is taken before the summary row is chosen or any shift data loaded, so it
            // reflects the report as it arrived.
            this.__copyData = (WorkHrNoteDs)this.__workHrNote.DataObject.Copy();
            this.__orderdata = (DataSet)para["OrderData"];
            this.__moRouting = (MoRouting)para["MoRouting"];
            CurrentId = (int)para["Row"];
            __workHrNoteSum = this.__workHrNote.WorkHrNoteSumS[CurrentId];
            __workHrNoteDetails = this._Details;
            // The editing mode is set before getshiftdata, which reads it to decide whether to
            // load shift data.
            base._BillEditingMode = (EnumBillEditingMode)para["EditingMode"];
            getshiftdata();
        }
        private void getshiftdata()
        {
            // In any mode other than New, GetSum runs first: it returns false and writes the
            // totals into the summary when the lines carry any quantity or hours, so routing shift
            // data is loaded only when all detail totals are zero.
            if (this._BillEditingMode != EnumBillEditingMode.New && GetSum())
            {
                this.__workHrNoteSum.__GetMoRoutingShiftData(this.__workHrNote.MoRoutingId,
                    this.__workHrNoteSum.MoRoutingDId);
                // The shift loader may rebuild the detail lines, so the cached reference is
                // refreshed afterwards.
                __workHrNoteDetails = this._Details;
            }
        }
        /// <summary>
        /// 退出编辑时，销毁一些对象，并且取得需要更新数据库的数据集。
        /// </summary>
        /// <param name="isOk">用户选择是否修改</param>
        /// <param name="data">返回用户修改后的数据集，由外部类对数据进行保存，本类不写数据库</param>
        /// <returns>是否成功</returns>
        public override bool QueryClose(bool isOk, out object data)
        {
            Hashtable returnPara = new Hashtable();
            // The entry snapshot is returned whether or not the user confirmed, and before the
            // check below.
            returnPara["EntityDataSet"] = this.__copyData;//首先生成数据集的拷贝。
            data = returnPara;

            // Only a confirmed close with a current summary is checked; a cancel, or a form whose
            // summary was deleted, always closes.
            if (isOk && !object.Equals(this.__workHrNoteSum, null)) //退出时知否要简单检查一下。
            {
                try
                {
                    //check structure of all rows
                    this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails.CheckStructureIntegrity();

                }
                catch (RowStructureIntegrityException)
                {
                    // A structure violation in any detail line keeps the form open by returning
                    // false.
                    return false;
                }
            }
            return true;
        }


        #region return entity for entry

        private bool GetSum()
        {
            decimal qualifiedQty = new decimal(0);
            decimal refusedQty = new decimal(0);
            decimal scrapQty = new decimal(0);
            decimal workHr = new decimal(0);
            // Totals all four measures across the reason-0 detail lines, e.g. qualified 5 and 3,
            // refused 1, hours 2 give totals 8, 1, 0 and 2.
            int count = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails.Count;
            for (int i = 0; i < count; i++)
            {
                qualifiedQty += this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[i].QualifiedQty;
                refusedQty += this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[i].RefusedQty;
                scrapQty += this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[i].ScrapQty;
                workHr += this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[i].WorkHr;
            }
            // The four totals are added together before the comparison, so only their combined sum
            // decides; when it is zero the summary fields are left untouched and the method
            // returns true.
            if (qualifiedQty + refusedQty + scrapQty + workHr != new decimal(0))
            {
                this.__workHrNoteSum.QualifiedQty = qualifiedQty;
                this.__workHrNoteSum.RefusedQty = refusedQty;
                this.__workHrNoteSum.ScrapQty = scrapQty;
                this.__workHrNoteSum.WorkHr = workHr;
                return false;
            }
            return true;
        }

        public override SelsaRo.U8.WELNOREN.DP.EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                // Tells the base class that the entry data is a set of rows the form can page
                // through.
                return EnumRequirmentOfEntryData.RowsEnumerable;
            }
        }
        #endregion
        #endregion

        #region 操作接口
        #region IPageUpDown 成员

        public void LoadFirst()
        {
            // Already at the first row raises UFNoDataException instead of reloading it.
            if (CurrentId == 0)
                throw new UFNoDataException();
            CurrentId = 0;
            // Each paging method replaces the current summary and then reloads shift data, which
            // also writes fresh totals into that summary when its lines carry values.
            __workHrNoteSum = this.__workHrNote.WorkHrNoteSumS[CurrentId];
            this.getshiftdata();
        }

        public void LoadNext()
        {
            // Moving past the last index of WorkHrNoteSumS raises UFNoDataException.
            if (CurrentId >= __workHrNote.WorkHrNoteSumS.Count - 1)
                throw new UFNoDataException();
            CurrentId += 1;
            __workHrNoteSum = this.__workHrNote.WorkHrNoteSumS[CurrentId];
            this.getshiftdata();
        }

        #endregion



        #region IDataLoad 成员

        public IDataLoad DataLoader
        {
            get { return this; }
        }

        /// <summary>
        /// </summary>
        /// <param name="Id"></param>
        public void LoadById(int Id)
        {
            // Rejects any index outside 0 to Count - 1 with UFNoDataException before touching
            // CurrentId.
            if (Id < 0 || Id >= __workHrNote.WorkHrNoteSumS.Count)
                throw new UFNoDataException();
            CurrentId = Id;
            __workHrNoteSum = this.__workHrNote.WorkHrNoteSumS[CurrentId];
            this.getshiftdata();
        }

        public void LoadPrev()
        {
            // At index 0 or below there is no previous row.
            if (CurrentId <= 0)
                throw new UFNoDataException();
            CurrentId -= 1;
            __workHrNoteSum = this.__workHrNote.WorkHrNoteSumS[CurrentId];
            this.getshiftdata();
        }

        public void LoadLast()
        {
            // Already at the last row raises UFNoDataException; an empty collection gives Count -
            // 1 = -1, which matches only while CurrentId is -1.
            if (CurrentId == __workHrNote.WorkHrNoteSumS.Count - 1)
                throw new UFNoDataException();
            CurrentId = __workHrNote.WorkHrNoteSumS.Count - 1;
            __workHrNoteSum = this.__workHrNote.WorkHrNoteSumS[CurrentId];
            this.getshiftdata();
        }

        void IDataLoad.LoadById(object Id)
        {
            // The boxed id must be an int, otherwise the cast throws InvalidCastException.
            LoadById((int)Id);
        }

        public int CurrentId
        {
            get { return this.__currentId; }
            set { this.__currentId = value; }
        }
        object IDataLoad.CurrentId
        {
            get
            {
                return this.CurrentId;
            }
            set
            {
                // Accepts only a boxed int; the setter moves the index but does not reload the
                // summary row.
                this.CurrentId = (int)value;
            }
        }
        #endregion





        #region IBillCommand 成员

        public void New()
        {
            // With a current summary the index moves to Count, one past the last existing row;
            // with none, the existing CurrentId is reused.
            if (!object.Equals(this.__workHrNoteSum, null))
            {
                CurrentId = this.__workHrNote.WorkHrNoteSumS.Count;
            }
            // Unlike the paging methods, shift data is not reloaded here.
            __workHrNoteSum = this.__workHrNote.WorkHrNoteSumS[CurrentId];
        }

        public void Edit()
        {
            // Only the mode changes; the current summary and its lines stay as loaded.
            base._BillEditingMode = EnumBillEditingMode.Modify;
        }

        /// <param name="row"></param>
        public void DeleteDetail(int row)
        {
            IBusinessRowItemContainer details = null;
            try
            {
                // Only the lookup of the detail list is guarded: a null summary or reason list
                // surfaces as UFRunTimeException with the original as inner exception.
                details = this._Details;

            }
            catch (NullReferenceException ne)
            {

                throw new UFRunTimeException("Some bom MOrderDetail entity object is null", ne);
            }
            details.Remove(row);

            // The base class's row bookkeeping is updated after the entity removal so the grid
            // stays aligned with the remaining lines.
            base._SynchroDataSortDelete(row);
        }

        public void Delete()
        {
            IBusinessRowItemContainer details = null;
            try
            {
                details = this.__workHrNote.WorkHrNoteSumS;
            }
            catch (NullReferenceException ne)
            {

                throw new UFRunTimeException("Some bom entity object is null", ne);
            }
            // Removes the current summary from the report by its index; CurrentId is left
            // unchanged.
            details.Remove(CurrentId);
            __workHrNoteSum = null;
        }

        public int Save()
        {
            // Returns -1 with no current summary, 0 for a blank one and 1 once the summary has
            // been checked and prepared.
            if (object.Equals(this.__workHrNoteSum, null))
                return -1; //there is no data

            try
            {
                if (this.__workHrNoteSum.IsBlank())
                    return 0; //if blank, don't save.

                // Throws from the entity if the summary's structure is invalid; only
                // NullReferenceException is rewrapped here.
                this.__workHrNoteSum.CheckStructureIntegrity();
            }
            catch (NullReferenceException ne)
            {

                throw new UFRunTimeException("the bom entity object is null", ne);
            }
            // All-zero lines are removed before totalling, so GetSum and the reason rebuild see
            // only lines that carry a value.
            this.DeleteMore();
            GetSum();
            this.__workHrNoteSum.GetWorkhrNoteReasons();
            return 1; //update the database ok.
        }

        private void DeleteMore()
        {
            int count = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails.Count;
            WorkHrNoteDetail detail;
            // Walks backwards so removing a line does not shift the indices still to be visited.
            for (int i = count - 1; i >= 0; i--)
            {
                detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[i];
                // A line is dropped only when all four of qualified, refused, scrap and hours are
                // zero.
                if (detail.QualifiedQty == 0 && detail.RefusedQty == 0 && detail.ScrapQty == 0 && detail.WorkHr == 0)
                {
                    DeleteDetail(i);
                }
            }
            count = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails.Count;
            for (int i = 0; i < count; i++)
            {
                detail = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails[i];
                detail.SortSeq = i + 1;
            }
        }

        public virtual void Undo()
        {
        }
        #endregion
        #endregion

        /// <summary>
        /// 表头UI定义默认模式，自动填充UI控件为准。
        /// </summary>
        /// <param name="schemaName"></param>
        /// <param name="dataXml"></param>
        /// <returns></returns>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "SF03002_DetailHead";
            // Without a current summary, for example after Delete, the schema is still named but
            // the data is empty.
            if (object.Equals(__workHrNoteSum, null))
            {
                dataXml = "";
                return true;
            }
            XmlDataCreator dataCreator = new XmlDataCreator();
            dataCreator.NewDataRow();
            dataCreator.AddData("MoCode", this.MoCode);
            dataCreator.AddData("MoSeq", this.MoSeq);
            dataCreator.AddData("MoDId", this.MoDId);
            dataCreator.AddData("PartId", this.PartId);
            dataCreator.AddData("InvCode", this.InvCode);
            dataCreator.AddData("InvName", this.InvName);
            dataCreator.AddData("InvStd", this.InvStd);
            dataCreator.AddData("BasEngineerFigNo", this.BasEngineerFigNo);
            dataCreator.AddData("InvAddCode", this.InvAddCode);
            dataCreator.AddData("InvUnit", this.InvUnit);
            dataCreator.AddData("OpSeq", this.OpSeq);
            dataCreator.AddData("Description", this.Description);
            dataCreator.AddData("WcCode", this.WcCode);
            dataCreator.AddData("WcDescription", this.WcDescription);
            dataCreator.AddData("OpUnitName", this.OpUnitName);
            dataCreator.AddData("OpUnitCode", this.OpUnitCode);
            dataCreator.AddData("ChangeRate", this.ChangeRate);
            dataCreator.AddData("MoQty", this.MoQty);
            dataCreator.AddData("AuxMoQty", this.AuxMoQty);
            dataCreator.AddData("AuxUnCompletedQty", this.AuxUnCompletedQty);
            dataCreator.AddData("PerWorkHr", this.PerWorkHr);

            // Ten free-item fields, InvFree_1 to InvFree_10, taken from columns Free1 to Free10 of
            // the order row.
            for (int i = 1; i <= 10; i++)
            {
                dataCreator.AddData("InvFree_" + i, this.GetInvFreeProperty(i));
            }
            // Sixteen defined-item fields, InvDefine_1 to InvDefine_16, taken from the part's
            // InvDefined values.
            for (int i = 1; i <= 16; i++)
            {
                dataCreator.AddData("InvDefine_" + i, this.GetInvDefineProperty(i)); ;
            }

            // The editprop field is always sent empty.
            dataCreator.AddData("editprop", "");

            dataCreator.EndDataRow();
            dataXml = dataCreator.PushData();
            return true;
        }

        /// <summary>
        /// 表身UI定义默认模式，自动填充UI控件为准。
        /// </summary>
        /// <param name="schemaName"></param>
        /// <param name="dataXml"></param>
        /// <returns></returns>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "SF03002_DetailDetail";
            if (object.Equals(__workHrNoteSum, null))
            {
                dataXml = "";
                return true;
            }

            XmlDataCreator dataCreator = new XmlDataCreator();

            // One XML row is produced per reason-0 detail line, so an empty list yields data with
            // no rows.
            int len = this.__workHrNoteSum.WorkhrNoteReasons[0].WorkHrNoteDetails.Count;

            for (int i = 0; i < len; i++)
            {
                // Every detail getter reads the line at _CurrentDetailPropertyRow, so it must be
                // set before any field of this row is added.
                this._CurrentDetailPropertyRow = i;
                dataCreator.NewDataRow();
                dataCreator.AddData("DSortSeq", this.__detailDSortSeq);
                dataCreator.AddData("DWsCode", this.__detailDWsCode);
                dataCreator.AddData("DWsDescription", this.__detailDWsDescription);
                dataCreator.AddData("DEmployCode", this.__detailDEmployCode);
                dataCreator.AddData("DEmployeeName", this.__detailDEmployeeName);
                dataCreator.AddData("DEQId", this.__detailDEQId);
                dataCreator.AddData("DEQCode", this.__detailDEQCode);
                dataCreator.AddData("DMachineName", this.__detailDMachineName);
                dataCreator.AddData("DMachineStd", this.__detailDMachineStd);
                dataCreator.AddData("DMachineType", this.__detailDMachineType);
                dataCreator.AddData("DQty", this.__detailDQty);
                dataCreator.AddData("DQualifiedQty", this.__detailDQualifiedQty);
                dataCreator.AddData("DRefusedQty", this.__detailDRefusedQty);
                dataCreator.AddData("DScrapQty", this.__detailDScrapQty);
                dataCreator.AddData("DWorkHr", this.__detailDWorkHr);
                // DUnCompletedQty reruns __detailDQty860 itself, so it does not depend on the
                // earlier DQty read having filled __compQty.
                dataCreator.AddData("DUnCompletedQty", this.__detailDUnCompletedQty);
                dataCreator.AddData("DFinishingQty", this.__detailDFinishingQty);
                dataCreator.AddData("DMoRoutingShiftId", this.__detailDMoRoutingShiftId);
                dataCreator.AddData("DAuxQty", this.__detailDAuxQty);
                dataCreator.AddData("DUnCompletedAuxQty", this.__detailDUnCompletedAuxQty);
                dataCreator.AddData("DQualifiedReasonCode", this.__detailDQualifiedReasonCode);
                dataCreator.AddData("DQualifiedReasonDesc", this.__detailDQualifiedReasonDesc);
                dataCreator.AddData("DRefusedReasonCode", this.__detailDRefusedReasonCode);
                dataCreator.AddData("DRefusedReasonDesc", this.__detailDRefusedReasonDesc);
                dataCreator.AddData("DScrapReasonCode", this.__detailDScrapReasonCode);
                dataCreator.AddData("DScrapReasonDesc", this.__detailDScrapReasonDesc);
                // Sixteen defined fields, DDefine_22 to DDefine_37, map straight to the same
                // user-defined item indices.
                for (int j = 22; j <= 37; j++)
                {
                    dataCreator.AddData("DDefine_" + j, this.__GetDetailDDefineProperty(j));
                }
                dataCreator.AddData("editprop", "");
                dataCreator.EndDataRow();

            }


            dataXml = dataCreator.PushData();
            return true;
        }
        #region 其他


        #endregion
    }
}
