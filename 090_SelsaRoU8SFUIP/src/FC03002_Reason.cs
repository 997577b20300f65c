/*
 * Shows and edits the reason-level detail rows of one summary entry of a work hour note, together
 * with header fields taken from the production order and its routing. InitEntryData unpacks a
 * Hashtable holding the note, the order DataSet, the routing, the starting row index and the
 * editing mode, and keeps a copy of the note's data object. Header properties read the first row
 * of the order data, the part looked up by PartId and the routing detail matched by MoRoutingDId.
 * Detail properties read the reason row at _CurrentDetailPropertyRow, and editing a quantity
 * recomputes that row's work hours. The XML apply methods serialize the header and every detail
 * row, the Load methods move CurrentId through WorkHrNoteSumS, and Save drops all-zero rows,
 * renumbers and rolls the totals up into the summary entry.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Exceptions;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.SF.UIP
{
    /// <summary>
    /// Header properties return strings and fall back to "" when their source is missing, so the
    /// XML builders can add them without null checks.
    /// </summary>
    public class FC03002_Reason : DPBill, IPageUpDown, IDataLoad, IBillCommand
    {
        /// <summary>
        /// The note handed in by InitEntryData. Its WorkHrNoteSumS list is what the navigation, New
        /// and Delete methods index.
        /// </summary>
        private WorkHrNote __workHrNote;
        /// <summary>
        /// The summary entry at CurrentId. Nearly every property reads it, and it is set back to
        /// null by Delete, which Save and the XML builders check for.
        /// </summary>
        private WorkHrNoteSum __workHrNoteSum;
        /// <summary>
        /// Snapshot of the note's data object taken in InitEntryData before any edit. QueryClose
        /// hands it back under "EntityDataSet" whatever the outcome.
        /// </summary>
        private WorkHrNoteDs __copyData; //复制数据
        /// <summary>
        /// Order query result. Header properties read only Tables[0].Rows[0] and return "" while
        /// this is null.
        /// </summary>
        private DataSet __orderdata; //查询结果集
        /// <summary>
        /// Routing whose detail list is searched by the summary's MoRoutingDId.
        /// </summary>
        private MoRouting __moRouting; //工艺路线
        /// <summary>
        /// Stays -1 until InitEntryData assigns the starting row.
        /// </summary>
        private int __currentId = -1; //工时说明的INDEX

        #region IBillBizRef 成员
        /// <summary>
        /// Passes the module code "SFC" to the DPBill base.
        /// </summary>
        public FC03002_Reason()
            : base("SFC")
        {
        }

        /// <summary>
        /// Reason rows of the current summary. DeleteDetail relies on this getter throwing
        /// NullReferenceException when no summary is current.
        /// </summary>
        protected BusinessRowCollection _Details
        {
            get
            {
                return __workHrNoteSum.WorkhrNoteReasons;
            }
        }
        #region 表头属性

        /// <summary>
        /// 生产订单号
        /// </summary>
        public string MoCode
        {
            get
            {
                // Only the first row of the first table is used, even if the query returned more.
                if (__orderdata != null)
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["MoCode"]);
                return "";
            }
        }

        /// <summary>
        /// 生产订单表体的ID
        /// </summary>
        public string MoDId
        {
            get
            {
                // Unlike the other order fields, the detail id comes from the note itself, not
                // from the order DataSet.
                if (__workHrNote.IsPropertyNull("MoDId"))
                    return "";
                return __workHrNote.MoDId.ToString();
            }
        }

        /// <summary>
        /// 生产订单的MO SEQ
        /// </summary>
        public string MoSeq
        {
            get
            {
                if (__orderdata != null)
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["SortSeq"]);
                return "";
            }
        }

        /// <summary>
        /// 生产订单的料品的ID
        /// </summary>
        public string PartId
        {
            get
            {
                if (__orderdata != null)
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["PartId"]);
                return "";
            }
        }

        /// <summary>
        /// 生产订单的料品的对象
        /// </summary>
        public PartRefItem Part
        {
            get
            {
                // Part is null when PartId is "". Otherwise the text is converted to int and used
                // as the key into PartRef.Instance.
                if (PartId == "")
                    return null;
                return PartRef.Instance[Convert.ToInt32(PartId)];
            }
        }

        /// <summary>
        /// 生产订单的物料编码
        /// </summary>
        public string InvCode
        {
            get
            {
                string refVal = "";
                // InvCode and the other inventory properties below read nothing from Part unless
                // BASBEValidater.IsValidPart accepts it.
                if (BASBEValidater.IsValidPart(Part))
                    refVal = Part.InvCode;
                return refVal;
            }
        }

        /// <summary>
        /// 物料自由项的辅助属性
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetInvFreeProperty(int index)
        {
            string refVal = "";
            if (__orderdata != null)
                refVal = Convert.ToString(__orderdata.Tables[0].Rows[0]["Free" + index]);
            return refVal;
        }

        /// <summary>
        /// 物料自定义项
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetInvDefineProperty(int index)
        {
            string refVal = "";
            // The index goes straight into InvDefined. The header builder passes 1 to 16.
            if (BASBEValidater.IsValidPart(Part))
                refVal = Part.Inventory.InvDefined[index].ToString();
            return refVal;
        }

        /// <summary>
        /// 生产订单的物料名称
        /// </summary>
        public string InvName
        {
            get
            {
                string refVal = "";
                if (BASBEValidater.IsValidPart(Part))
                    refVal = Part.Inventory.InvName;
                return refVal;
            }
        }

        /// <summary>
        /// 生产订单的物料规格型号
        /// </summary>
        public string InvStd
        {
            get
            {
                string refVal = "";
                if (BASBEValidater.IsValidPart(Part))
                    refVal = Part.Inventory.InvStd;
                return refVal;
            }
        }

        /// <summary>
        /// 生产订单的辅助计量单位编码
        /// </summary>
        public string InvAddCode
        {
            get
            {
                string refVal = "";
                if (BASBEValidater.IsValidPart(Part))
                    refVal = Part.Inventory.InvAddCode;
                return refVal;
            }
        }

        /// <summary>
        /// 生产订单的主计量单位名称
        /// </summary>
        public string InvUnit
        {
            get
            {
                string refVal = "";
                if (BASBEValidater.IsValidPart(Part))
                    refVal = Part.Inventory.ComMetricUnit.UnitName;
                return refVal;
            }
        }

        /// <summary>
        /// 生产订单的工艺线路的表身对象
        /// </summary>
        private MoRoutingDetail __moRoutingDetail
        {
            get
            {
                // Returns null when the summary has no MoRoutingDId or GetIndexByid reports a
                // negative index, so every routing property below yields "" in those cases.
                if (!__workHrNoteSum.IsPropertyNull("MoRoutingDId"))
                {
                    int index = __moRouting.MoRoutingDetails.GetIndexByid(__workHrNoteSum.MoRoutingDId);
                    if (index < 0)
                        return null;
                    return __moRouting.MoRoutingDetails[index];
                }
                return null;
            }
        }

        /// <summary>
        /// 生产订单的工艺线路的工序号
        /// </summary>
        public string OpSeq
        {
            get
            {
                // Each read of __moRoutingDetail repeats the lookup; the result is not cached.
                if (__moRoutingDetail != null)
                    return __moRoutingDetail.OpSeq;
                return "";
            }
        }

        /// <summary>
        /// 生产订单的工艺线路的工序描述
        /// </summary>
        public string Description
        {
            get
            {
                if (__moRoutingDetail != null)
                    return __moRoutingDetail.Description;
                return "";
            }
        }

        /// <summary>
        /// 生产订单的工艺线路的工作中心编码
        /// </summary>
        public string WcCode
        {
            get
            {
                if (__moRoutingDetail != null)
                    return __moRoutingDetail.WorkCenter.WcCode;
                return "";
            }
        }

        /// <summary>
        /// 生产订单的工艺线路的工作描述
        /// </summary>
        public string WcDescription
        {
            get
            {
                if (__moRoutingDetail != null)
                    return __moRoutingDetail.WorkCenter.Description;
                return "";
            }
        }

        /// <summary>
        /// 工时说明的辅助计量单位编码
        /// </summary>
        private string OpUnitCode
        {
            get
            {
                string refVal = "";
                // Empty when the summary's AuxUnitCode property is null; otherwise OpUnitCode as
                // text.
                if (!__workHrNoteSum.IsPropertyNull("AuxUnitCode"))
                    refVal = __workHrNoteSum.OpUnitCode.ToString();
                return refVal;
            }
        }

        /// <summary>
        /// 生产订单的辅助计量单位名称
        /// </summary>
        public string OpUnitName
        {
            get
            {
                string refVal = "";
                // The unit name is read from the summary's ComMetricUnit only when AuxUnitCode is
                // set.
                if (!__workHrNoteSum.IsPropertyNull("AuxUnitCode"))
                    refVal = __workHrNoteSum.ComMetricUnit.UnitName;
                return refVal;
            }
        }

        /// <summary>
        /// 换算率
        /// </summary>
        private string ChangeRate
        {
            get
            {
                string refVal = "";
                if (!__workHrNoteSum.IsPropertyNull("ChangeRate"))
                    refVal = __workHrNoteSum.ChangeRate.ToString();
                return refVal;
            }
        }

        /// <summary>
        /// 订单数量
        /// </summary>
        private string AuxMoQty
        {
            get
            {
                string refVal = "";
                // Order quantity in the auxiliary unit: MoQty 100 with ChangeRate 4 gives "25".
                if (!__workHrNoteSum.IsPropertyNull("ChangeRate"))  //换算率不能为0
                    refVal = (Convert.ToDecimal(MoQty) / __workHrNoteSum.ChangeRate).ToString();
                return refVal;
            }
        }

        /// <summary>
        /// 生产订单的订单数量
        /// </summary>
        public string MoQty
        {
            get
            {
                // The Qty column of the first order row, as text.
                if (__orderdata == null)
                    return "";
                else
                    return __orderdata.Tables[0].Rows[0]["Qty"].ToString();
            }
        }

        /// <summary>
        /// 未完工数量（订单数量-已完工数量）
        /// </summary>
        private string UnCompletedQty
        {
            get
            {
                // MoQty minus CompletedQty, with an empty MoQty counted as 0. For example, 100
                // ordered and 30 completed gives "70".
                decimal sum = new Decimal(0);
                if (MoQty.Length > 0)
                    sum = Convert.ToDecimal(MoQty);
                sum = sum - CompletedQty;
                return sum.ToString();
            }
        }

        /// <summary>
        /// 已完工数量（已存在的完工报工单数量之和）
        /// </summary>
        private Decimal CompletedQty
        {
            get
            {
                Decimal sum = new Decimal(0);
                WorkHrNoteSum wrecord = __workHrNoteSum;
                // Completed quantity comes from SFExecutor for the summary's routing detail and is
                // 0 when MoRoutingDId is null. Every read makes that call again.
                if (!wrecord.IsPropertyNull("MoRoutingDId"))
                    sum = SFExecutor.BFWorkHrNote_GetCompletedQtyByMoRoutingDId(wrecord.MoRoutingDId, this);
                return sum;
            }
        }

        /// <summary>
        /// 辅助未完工数量（未完工数量/换算率）
        /// </summary>
        private string AuxUnCompletedQty
        {
            get
            {
                string refVal = "";
                // Uncompleted quantity in the auxiliary unit: 70 with ChangeRate 4 gives "17.5".
                if (!__workHrNoteSum.IsPropertyNull("ChangeRate"))  //换算率不能为0
                    refVal = (Convert.ToDecimal(UnCompletedQty) / __workHrNoteSum.ChangeRate).ToString();
                return refVal;
            }
        }

        /// <summary>
        /// 单位工时
        /// </summary>
        private string PerWorkHr
        {
            get
            {
                string refVal = "";
                if (!__workHrNoteSum.IsPropertyNull("PerWorkHr"))
                    refVal = __workHrNoteSum.PerWorkHr.ToString();
                return refVal;
            }
        }

        /// <summary>
        /// 生产订单的图号
        /// </summary>
        public string BasEngineerFigNo
        {
            get
            {
                string refVal = "";
                // Needs both a valid part and a non-null figure number on it; otherwise "".
                if (BASBEValidater.IsValidPart(Part) && !Part.IsPropertyNull("BasEngineerFigNo"))
                    refVal = Part.BasEngineerFigNo;
                return refVal;
            }
        }
        #endregion
        #region 表身属性
        /// <summary>
        /// 从列表到表身时移行后该法返回的明细数量
        /// </summary>
        protected override int _DetailCount
        {
            get
            {
                // Row count reported to the base class for the detail grid, taken from the current
                // summary's reason rows.
                return __workHrNoteSum.WorkhrNoteReasons.Count;
            }
        }

        /// <summary>
        /// 报工明细子表的行记录号
        /// </summary>
        private string __detailDSortSeq
        {
            get
            {
                // Every detail property works on the row at _CurrentDetailPropertyRow, which the
                // base class or the detail XML loop must set first.
                WorkhrNoteReason r = __workHrNoteSum.WorkhrNoteReasons[_CurrentDetailPropertyRow];
                string refVal = "";
                if (!r.IsPropertyNull("SortSeq"))
                    refVal = r.SortSeq.ToString();
                return refVal;
            }
        }

        /// <summary>
        /// 报工明细子表的完工合格品数量
        /// </summary>
        private string __detailDQualifiedQty
        {
            get
            {
                WorkhrNoteReason r = __workHrNoteSum.WorkhrNoteReasons[_CurrentDetailPropertyRow];
                if (!r.IsPropertyNull("QualifiedQty"))
                    return r.QualifiedQty.ToString();
                return "";
            }
            set
            {
                WorkhrNoteReason r = __workHrNoteSum.WorkhrNoteReasons[_CurrentDetailPropertyRow];
                // An empty entry is stored as 0, not null, so GetSum and DeleteMore can do
                // arithmetic on it. RefreshWorkHr then recomputes the row's work hours.
                if (value.Equals(""))
                    r.QualifiedQty = new Decimal(0);
                else
                    r.QualifiedQty = Convert.ToDecimal(value);
                RefreshWorkHr(r);
            }
        }

        /// <summary>
        /// 报工明细子表的次品数量
        /// </summary>
        private string __detailDRefusedQty
        {
            get
            {
                WorkhrNoteReason r = __workHrNoteSum.WorkhrNoteReasons[_CurrentDetailPropertyRow];
                if (!r.IsPropertyNull("RefusedQty"))
                    return r.RefusedQty.ToString();
                return "";
            }
            set
            {
                WorkhrNoteReason r = __workHrNoteSum.WorkhrNoteReasons[_CurrentDetailPropertyRow];
                // Same rule as the qualified quantity: "" becomes 0, and work hours are recomputed
                // after the change.
                if (value.Equals(""))
                    r.RefusedQty = new Decimal(0);
                else
                    r.RefusedQty = Convert.ToDecimal(value);
                RefreshWorkHr(r);
            }
        }

        /// <summary>
        /// 报工明细子表的废品数量
        /// </summary>
        private string __detailDScrapQty
        {
            get
            {
                WorkhrNoteReason r = __workHrNoteSum.WorkhrNoteReasons[_CurrentDetailPropertyRow];
                if (!r.IsPropertyNull("ScrapQty"))
                    return r.ScrapQty.ToString();
                return "";
            }
            set
            {
                WorkhrNoteReason r = __workHrNoteSum.WorkhrNoteReasons[_CurrentDetailPropertyRow];
                // Same rule again for scrap: "" becomes 0, followed by a work hour refresh.
                if (value.Equals(""))
                    r.ScrapQty = new Decimal(0);
                else
                    r.ScrapQty = Convert.ToDecimal(value);
                RefreshWorkHr(r);
            }
        }

        /// <summary>
        /// 报工明细子表的完工数量（合格品数量+次品数量+废品数量）
        /// </summary>
        private string __detailDFinishingQty
        {
            get
            {
                // Finishing quantity is the sum of the three quantities that are present. For
                // example, 8 qualified, 1 refused and 1 scrap give "10".
                Decimal sum = new Decimal(0);
                if (__detailDQualifiedQty.Length > 0)
                    sum = sum + Convert.ToDecimal(__detailDQualifiedQty);
                if (__detailDRefusedQty.Length > 0)
                    sum = sum + Convert.ToDecimal(__detailDRefusedQty);
                if (__detailDScrapQty.Length > 0)
                    sum = sum + Convert.ToDecimal(__detailDScrapQty);
                return sum.ToString();
            }
        }

        /// <summary>
        /// 报工明细子表的工时
        /// </summary>
        private string __detailDWorkHr
        {
            get
            {
                WorkhrNoteReason r = __workHrNoteSum.WorkhrNoteReasons[_CurrentDetailPropertyRow];
                if (!r.IsPropertyNull("WorkHr"))
                    return r.WorkHr.ToString();
                return "";
            }
            set
            {
                WorkhrNoteReason r = __workHrNoteSum.WorkhrNoteReasons[_CurrentDetailPropertyRow];
                // WorkHr can be typed directly, but the next edit to any quantity on the row
                // overwrites it through RefreshWorkHr.
                if (value.Equals(""))
                    r.WorkHr = new Decimal(0);
                else
                    r.WorkHr = Convert.ToDecimal(value);
            }
        }

        /// <summary>
        /// 报工明细子表的原因编码
        /// </summary>
        private string __detailDReasonCode
        {
            get
            {
                WorkhrNoteReason r = __workHrNoteSum.WorkhrNoteReasons[_CurrentDetailPropertyRow];
                if (!r.IsPropertyNull("ReasonCode"))
                    return r.ReasonCode.ToString();
                return "";
            }
            set
            {
                WorkhrNoteReason r = __workHrNoteSum.WorkhrNoteReasons[_CurrentDetailPropertyRow];
                // An empty entry sets ReasonCode to null and skips the reason lookup below.
                if (value.Equals(""))
                {
                    r.SetPropertyNull("ReasonCode");
                    return;
                }
                // The typed value is assigned first. It is then replaced by the ReasonCode that
                // r.Reason reports once that assignment is made.
                r.ReasonCode = value;
                r.ReasonCode = r.Reason.ReasonCode;
            }
        }

        /// <summary>
        /// 报工明细子表的原因描述
        /// </summary>
        private string __detailDReasonDesc
        {
            get
            {
                WorkhrNoteReason r = __workHrNoteSum.WorkhrNoteReasons[_CurrentDetailPropertyRow];
                // Empty unless BASBEValidater.IsValidReason accepts the row's Reason.
                if (BASBEValidater.IsValidReason(r.Reason))
                    return r.Reason.ReasonName;
                return "";
            }
        }

        /// <summary>
        /// 报工明细子表的自定义项
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private string __GetDetailDDefineProperty(int index)
        {
            WorkhrNoteReason r = __workHrNoteSum.WorkhrNoteReasons[_CurrentDetailPropertyRow];
            // The index goes straight into UserDefinedItem. The detail XML builder passes 22 to
            // 37.
            return r.UserDefinedItem[index].ToString();
        }

        /// <summary>
        /// 报工明细子表的自定义项
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private void __SetDetailDDefineProperty(int index, string val)
        {
            WorkhrNoteReason r = __workHrNoteSum.WorkhrNoteReasons[_CurrentDetailPropertyRow];
            // Writes the value as given into the current row's UserDefinedItem slot.
            r.UserDefinedItem[index] = val;
        }

        /// <summary>
        /// 原因对应的工时：单位工时*报工明细的完工数量
        /// </summary>
        /// <param name="detail"></param>
        private void RefreshWorkHr(WorkhrNoteReason detail)
        {
            // The quantity is taken through __detailDFinishingQty, so it comes from the row at
            // _CurrentDetailPropertyRow, which is the row every setter passes in. For example,
            // PerWorkHr 0.5 and a finishing quantity of 10 give 5. Math.Round on a decimal uses
            // banker's rounding at 4 places.
            Decimal sum = Convert.ToDecimal(__detailDFinishingQty);
            detail.WorkHr = Math.Round(__workHrNoteSum.PerWorkHr * sum, 4);
        }
        #endregion
        #endregion
        public override void InitEntryData(object data)
        {
            // Expects a Hashtable with the keys "WorkHrNote", "OrderData", "MoRouting", "Row" and
            // "EditingMode". A missing "Row" makes the int unboxing throw.
            System.Collections.Hashtable ht = (System.Collections.Hashtable)data;
            __workHrNote = (WorkHrNote)ht["WorkHrNote"];
            // The copy is taken before anything is changed, so QueryClose can return the pre-edit
            // state.
            __copyData = (WorkHrNoteDs)__workHrNote.DataObject.Copy();
            __orderdata = (DataSet)ht["OrderData"];
            __moRouting = (MoRouting)ht["MoRouting"];
            // CurrentId has to be set before the summary is looked up, because the lookup indexes
            // with it.
            this.CurrentId = (int)ht["Row"];
            __workHrNoteSum = __workHrNote.WorkHrNoteSumS[this.CurrentId];
            this._BillEditingMode = (EnumBillEditingMode)ht["EditingMode"];
        }

        public override bool QueryClose(bool isOk, out object data)
        {
            // data is always filled with the snapshot, even when the method returns false.
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht["EntityDataSet"] = __copyData;
            data = ht;
            // Only a confirmed close with a current summary is checked. A
            // RowStructureIntegrityException from the reason rows turns into a false result, while
            // other exceptions propagate.
            if (isOk && __workHrNoteSum != null)
            {
                try
                {
                    __workHrNoteSum.WorkhrNoteReasons.CheckStructureIntegrity();
                }
                catch (RowStructureIntegrityException)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// <para>退出时根据表体计算出表头字段的数值;</para>
        /// <para>如果表体全为0则返回true;</para>
        /// <para>否则,返回false.</para>
        /// </summary>
        /// <returns></returns>
        private bool GetSum()
        {
            // Adds up the four figures over all reason rows. For example, rows (8,1,0,4) and
            // (2,0,1,1.5) give qualified 10, refused 1, scrap 1 and work hours 5.5. These are
            // written to the summary and false is returned. If the four totals add to zero, the
            // summary is left untouched and the result is true.
            Decimal qualifiedSum = new Decimal(0);
            Decimal refusedSum = new Decimal(0);
            Decimal scrapSum = new Decimal(0);
            Decimal workHrSum = new Decimal(0);
            int count = __workHrNoteSum.WorkhrNoteReasons.Count;
            for (int i = 0; i < count; i++)
            {
                qualifiedSum = qualifiedSum + __workHrNoteSum.WorkhrNoteReasons[i].QualifiedQty;
                refusedSum = refusedSum + __workHrNoteSum.WorkhrNoteReasons[i].RefusedQty;
                scrapSum = scrapSum + __workHrNoteSum.WorkhrNoteReasons[i].ScrapQty;
                workHrSum = workHrSum + __workHrNoteSum.WorkhrNoteReasons[i].WorkHr;
            }
            if ((qualifiedSum + refusedSum + scrapSum + workHrSum) != 0)
            {
                __workHrNoteSum.QualifiedQty = qualifiedSum;
                __workHrNoteSum.RefusedQty = refusedSum;
                __workHrNoteSum.ScrapQty = scrapSum;
                __workHrNoteSum.WorkHr = workHrSum;
                return false;
            }
            return true;
        }
        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            // Tells the framework that this entry dialog needs data entry.
            get
            {
                //返回需要进行数据录入的标志;
                return EnumRequirmentOfEntryData.EditingRequired;
            }
        }

        #region IDataLoad 成员
        public void LoadFirst()
        {
            // Throws UFNoDataException when already on the first entry; otherwise it moves to
            // index 0 and reloads the summary.
            if (CurrentId == 0)
                throw new UFNoDataException();
            this.CurrentId = 0;
            __workHrNoteSum = __workHrNote.WorkHrNoteSumS[CurrentId];
        }

        public void LoadNext()
        {
            // Also throws for an empty list, since Count - 1 is then -1 and any CurrentId passes
            // the test.
            if (CurrentId >= __workHrNote.WorkHrNoteSumS.Count - 1)
                throw new UFNoDataException();
            this.CurrentId++;
            __workHrNoteSum = __workHrNote.WorkHrNoteSumS[CurrentId];
        }

        public void LoadById(int Id)
        {
            // Rejects any index outside 0 to Count - 1 before moving.
            if (Id < 0 || Id >= __workHrNote.WorkHrNoteSumS.Count)
                throw new UFNoDataException();
            this.CurrentId = Id;
            __workHrNoteSum = __workHrNote.WorkHrNoteSumS[CurrentId];
        }

        public void LoadPrev()
        {
            // Throws at index 0 or below; otherwise it steps back one entry and reloads the
            // summary.
            if (CurrentId <= 0)
                throw new UFNoDataException();
            this.CurrentId--;
            __workHrNoteSum = __workHrNote.WorkHrNoteSumS[CurrentId];
        }

        public void LoadLast()
        {
            // Throws when already on the last entry; otherwise it jumps to Count - 1.
            if (CurrentId == __workHrNote.WorkHrNoteSumS.Count - 1)
                throw new UFNoDataException();
            this.CurrentId = __workHrNote.WorkHrNoteSumS.Count - 1;
            __workHrNoteSum = __workHrNote.WorkHrNoteSumS[CurrentId];
        }
        #endregion

        #region IBillBizRef 成员
        /// <summary>
        /// 返回数据导航指针
        /// </summary>
        public IDataLoad DataLoader
        {
            // This object serves as its own navigator through the IDataLoad members below.
            get { return this; }
        }

        /// <summary>
        /// 创建新 Order 对象
        /// </summary>
        public void New()
        {
            // With a summary current, CurrentId moves to Count, one past the last index. After a
            // Delete, when the summary is null, CurrentId is kept. The summary is then read from
            // the list at that index.
            if (__workHrNoteSum != null)
                this.CurrentId = __workHrNote.WorkHrNoteSumS.Count;
            __workHrNoteSum = __workHrNote.WorkHrNoteSumS[CurrentId];
        }

        /// <summary>
        /// 令报工进入可编辑状态
        /// </summary>
        public void Edit()
        {
            // Only switches the editing mode; no data is touched.
            this._BillEditingMode = EnumBillEditingMode.Editing; ;
        }

        /// <summary>
        /// 删除明细
        /// </summary>
        /// <param name="row"></param>
        public void DeleteDetail(int row)
        {
            // The row is removed from the reason collection first, then _SynchroDataSortDelete
            // tells the base class about the same index so its detail bookkeeping stays in step.
            IBusinessRowItemContainer iirdc = null;
            try
            {
                iirdc = this._Details;
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("Some bom MOrderDetail entity object is null", ex);
            }
            iirdc.Remove(row);
            this._SynchroDataSortDelete(row);
        }

        /// <summary>
        /// 删除报工
        /// </summary>
        public void Delete()
        {
            // Removes the summary at CurrentId but leaves CurrentId unchanged.
            IBusinessRowItemContainer iirdc = null;
            try
            {
                iirdc = __workHrNote.WorkHrNoteSumS;
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("Some bom entity object is null", ex);

            }
            iirdc.Remove(CurrentId);
            //此时删除后没有当前记录，需要置空
            __workHrNoteSum = null;
        }

        /// <summary>
        /// 获取UI保存的数据
        /// </summary>
        /// <returns>保存的制订状态:-1没有数据;0空白不保存;1保存</returns>
        public int Save()
        {
            // Returns -1 when no summary is current, and 0 for a blank summary without pruning or
            // totalling. Integrity failures other than NullReferenceException propagate to the
            // caller.
            if (__workHrNoteSum == null)
                return -1;
            try
            {
                if (__workHrNoteSum.IsBlank())
                    return 0;
                __workHrNoteSum.CheckStructureIntegrity();
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("the bom entity object is null", ex);
            }
            // Zero rows are dropped before totalling. The result of GetSum is ignored, so Save
            // returns 1 either way.
            DeleteMore();
            GetSum();
            return 1;
        }

        private void DeleteMore()
        {
            // Walks backwards so that removing a row does not shift the indexes still to be
            // visited.
            int count = __workHrNoteSum.WorkhrNoteReasons.Count;
            WorkhrNoteReason note;
            //删除数据都是0的行
            for (int i = count - 1; i >= 0; i--)
            {
                note = __workHrNoteSum.WorkhrNoteReasons[i];
                if (note.QualifiedQty == new Decimal(0) && note.RefusedQty == new Decimal(0)
                    && note.ScrapQty == new Decimal(0) && note.WorkHr == new Decimal(0))
                    DeleteDetail(i);
            }
            //重排序号
            count = __workHrNoteSum.WorkhrNoteReasons.Count;
            // Renumbers the survivors from 1. If rows 1, 2 and 3 exist and row 2 is all zeros, the
            // remaining two become 1 and 2.
            for (int i = 0; i < count; i++)
            {
                note = __workHrNoteSum.WorkhrNoteReasons[i];
                note.SortSeq = i + 1;
            }
        }

        public virtual void Undo()
        {
        }
        #endregion

        #region IDataLoad 成员
        void IDataLoad.LoadById(object Id)
        {
            // The framework passes the id as object; it is unboxed to int and bounds-checked by
            // the typed overload.
            this.LoadById((int)Id);
        }

        /// <summary>
        /// Index into WorkHrNoteSumS of the summary being shown.
        /// </summary>
        public int CurrentId
        {
            get
            {
                return this.__currentId;
            }
            set
            {
                this.__currentId = value;
            }
        }
        /// <summary>
        /// Object-typed view for the framework; setting it unboxes to int.
        /// </summary>
        object IDataLoad.CurrentId
        {
            get
            {
                return this.CurrentId;
            }
            set
            {
                this.CurrentId = (int)value;
            }
        }
        #endregion

        #region IBillCommand 成员

        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // The schema name is assigned before the null check, so it is filled even when no
            // summary is current and the XML stays empty.
            dataXml = ""; schemaName = "SF03002_DetailHead";
            if (Object.Equals(__workHrNoteSum, null))
            {
                dataXml = "";
                return true;
            }
            // Builds one header row. Each value is read through the properties above, so a missing
            // order, part or routing detail gives empty fields.
            XmlDataCreator dc = new XmlDataCreator();
            dc.NewDataRow();
            dc.AddData("MoCode", this.MoCode);
            dc.AddData("MoSeq", this.MoSeq);
            dc.AddData("MoDId", this.MoDId);
            dc.AddData("PartId", this.PartId);
            dc.AddData("InvCode", this.InvCode);
            dc.AddData("InvName", this.InvName);
            dc.AddData("InvStd", this.InvStd);
            dc.AddData("BasEngineerFigNo", this.BasEngineerFigNo);
            dc.AddData("InvAddCode", this.InvAddCode);
            dc.AddData("InvUnit", this.InvUnit);
            dc.AddData("OpSeq", this.OpSeq);
            dc.AddData("Description", this.Description);
            dc.AddData("WcCode", this.WcCode);
            dc.AddData("WcDescription", this.WcDescription);
            dc.AddData("OpUnitName", this.OpUnitName);
            dc.AddData("OpUnitCode", this.OpUnitCode);
            dc.AddData("ChangeRate", this.ChangeRate);
            dc.AddData("MoQty", this.MoQty);
            dc.AddData("AuxMoQty", this.AuxMoQty);
            dc.AddData("AuxUnCompletedQty", this.AuxUnCompletedQty);
            dc.AddData("PerWorkHr", this.PerWorkHr);
            //物料的自由项
            for (int i = 1; i < 11; i++)
            {
                dc.AddData("InvFree_" + i, this.GetInvFreeProperty(i));
            }
            //物料的自定义项
            for (int i = 1; i < 17; i++)
            {
                dc.AddData("InvDefine_" + i, this.GetInvDefineProperty(i));
            }
            //编辑的列的列表
            dc.AddData("editprop", "");
            dc.EndDataRow();
            dataXml = dc.PushData();
            return true;
        }

        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // Same null handling as the header: the schema name is always set, and the XML is
            // empty without a summary.
            dataXml = ""; schemaName = "SF03002_DetailDetail";
            if (Object.Equals(__workHrNoteSum, null))
            {
                dataXml = "";
                return true;
            }
            XmlDataCreator dc = new XmlDataCreator();

            int count = __workHrNoteSum.WorkhrNoteReasons.Count;
            for (int i = 0; i < count; i++)
            {
                // Pointing _CurrentDetailPropertyRow at row i makes every detail property read
                // that row. After the loop it is left at the last row, or unchanged when there are
                // no rows.
                this._CurrentDetailPropertyRow = i;
                dc.NewDataRow();
                dc.AddData("DSortSeq", this.__detailDSortSeq);
                dc.AddData("DQualifiedQty", this.__detailDQualifiedQty);
                dc.AddData("DRefusedQty", this.__detailDRefusedQty);
                dc.AddData("DScrapQty", this.__detailDScrapQty);
                dc.AddData("DWorkHr", this.__detailDWorkHr);
                dc.AddData("DReasonCode", this.__detailDReasonCode);
                dc.AddData("DReasonDesc", this.__detailDReasonDesc);
                // Adds DDefine_22 to DDefine_37 from the row's UserDefinedItem.
                for (int j = 22; j < 38; j++)
                    dc.AddData("DDefine_" + j, this.__GetDetailDDefineProperty(j));
                dc.AddData("editprop", "");
                dc.EndDataRow();
            }
            // Output holds one XML row per reason row, in collection order.
            dataXml = dc.PushData();
            return true;
        }
        #endregion

    }
}
