/*
 * Backs a bill-style entry screen that edits and submits the rows of an MOProcessDCLData dataset.
 * InitEntryData must run first: it takes the dataset from a Hashtable, resets each row's start and
 * due dates from its inventory's quality flag, preselects rows by the part selection and loads the
 * rounding scales. Until then __mom is null and the scales are zero. The __detailD* accessors all
 * read or write the row at _CurrentDetailPropertyRow, turning DBNull into text and keeping Qty,
 * AuxQty and ChangeRate consistent. The XML methods serialize the head and every row, and Save
 * checks the selected rows and then submits each one alone, collecting one message per row.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.Common;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;
using DisplayEnum = SelsaRo.U8.WELNOREN.DP.DisplayEnum;

namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    /// Acts as its own IDataLoad through DataLoader, so the bill framework's save and load calls
    /// land on this same instance and share its dataset and scales.
    /// </summary>
    public class MO03001_DCLEntry : DPBill, IBillCommand, IDataLoad
    {
        /// <summary>
        /// Parameter singleton whose ChgBenchmark decides, for group type 2 rows, whether quantity
        /// edits recompute AuxQty or ChangeRate.
        /// </summary>
        MParameters __mp = MParameters.Instance;
        /// <summary>
        /// Decimal places for AuxQty; stays 0 until InitEntryData loads it from BASExecutor.
        /// </summary>
        int auxscale = 0;
        /// <summary>
        /// Decimal places for ChangeRate; stays 0 if no ChangeRate scale record is found.
        /// </summary>
        int changeratescal = 0;
        /// <summary>
        /// Decimal places for Qty when it is derived from AuxQty times ChangeRate.
        /// </summary>
        int scale = 0;

        /// <summary>
        /// The edited dataset; null until InitEntryData, and every detail accessor, _DetailCount
        /// and Save dereference it.
        /// </summary>
        MOProcessDCLData __mom;

        /// <summary>
        /// Only stored and returned through CurrentId; nothing else in this class reads it.
        /// </summary>
        int __currentId = -1;
        /// <summary>
        /// Starts as Product, but InitEntryData's __SetDetail applies it only once the dataset is
        /// present.
        /// </summary>
        EnumMOProduct __partSelect = EnumMOProduct.Product;

        /// <summary>
        /// Passes "MOM" to the DPBill constructor.
        /// </summary>
        public MO03001_DCLEntry()
            : base("MOM")
		{ 
        }

        /// <summary>
        /// The setter reselects every row at once through __SetDetail, so it overwrites any per-row
        /// Selected flags the user changed, and it needs __mom to be loaded.
        /// </summary>
        public string PartSelect
        {
            get { return this._GetDisplayValue(__partSelect); }
            set
            {
                __partSelect = (EnumMOProduct)this._GetEnumValueFromDisplayValue((DisplayEnum.EnumDisplayType)38, value);
                __SetDetail();
            }
        }

        /// <summary>
        /// 明细子件数
        /// </summary>
        protected override int _DetailCount
        {
            // Counts all rows in MODCLData, selected or not.
            get { return __mom.MODCLData.Rows.Count; }
        }


        /// <summary>
        /// 子件当前行
        /// </summary>
        MOProcessDCLData.MODCLDataRow detail
        {
            // Casts the row at _CurrentDetailPropertyRow each time it is read, so callers must set
            // that index before using any __detailD* accessor, as the detail XML loop does.
            get { return (MOProcessDCLData.MODCLDataRow)__mom.MODCLData.Rows[this._CurrentDetailPropertyRow]; }
        }

        #region 明细属性
        private string __detailDSelect
        {
            get
            {
                // Shows the boolean Selected flag as its bool display text.
                return this._GetDisplayValue(detail.Selected);
            }
            set
            {
                // The display text is mapped to an integer and then to bool, so any non-zero value
                // selects the row.
                int i = this._GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.Enum_BoolType, value);
                detail.Selected = Convert.ToBoolean(i);
            }
        }

        /// <summary>
        /// Checking the column through the indexer first keeps the typed accessor from being read
        /// on DBNull, which in a typed DataSet throws; null fields become an empty string.
        /// </summary>
        private string __detailDMoCode { get { return detail["MoCode"]== DBNull.Value ? string.Empty : detail.MoCode.ToString(); } }

        private string __detailDSortSeq { get { return detail["MoSeq"] == DBNull.Value ? string.Empty : detail.MoSeq.ToString(); } }

        private string __detailDMDeptCode
        {
            get { return detail.IsMDeptNull() ? string.Empty : detail.MDept; }
            set
            {
                // An empty value clears MDept but leaves DeptName as it was; __detailDDeptName
                // hides it because it tests IsMDeptNull.
                if (value.Length == 0)
                    detail.SetMDeptNull();
                else
                {
                    // The department check runs before anything is written, so if it throws the
                    // row keeps its old department.
                    BRReferenceBEChecker.DepartmentCheck(value);
                    detail.MDept = value;
                    // DeptName is copied from the department reference at the moment the code is
                    // set, not looked up on read.
                    detail.DeptName = DepartmentRef.Instance[value].DeptName;
                }
            }
        }

        private string __detailDDeptName
        {
            get { return detail.IsMDeptNull() ? string.Empty : detail.DeptName; }
        }

        private string __detailDInvCode { get { return detail["InvCode"] == DBNull.Value ? string.Empty : detail.InvCode.ToString(); } }

        private string __detailDInvAddCode { get { return detail["InvAddCode"] == DBNull.Value ? string.Empty : detail.InvAddCode.ToString(); } }

        private string __detailDInvName { get { return detail["InvName"] == DBNull.Value ? string.Empty : detail.InvName.ToString(); } }

        private string __detailDInvStd { get { return detail["InvStd"] == DBNull.Value ? string.Empty : detail.InvStd.ToString(); } }

        private string __detailDBasEngineerFigNo { get { return detail["BasEngineerFigNo"] == DBNull.Value ? string.Empty : detail.BasEngineerFigNo.ToString(); } }

        /// <summary>
        /// Builds the column name from the index, so index 3 reads "InvFree_3"; the detail XML asks
        /// for indexes 1 through 10.
        /// </summary>
        private string __GetDetailDInvFreeProperty(int index)
        { return this.detail["InvFree_" + index] == DBNull.Value ? string.Empty : this.detail["InvFree_" + index].ToString(); }

        /// <summary>
        /// Writes the value as it is given, so an empty string is stored as an empty string rather
        /// than DBNull.
        /// </summary>
        private void __SetDetailDInvFreeProperty(int index, string value)
        { this.detail["InvFree_" + index] = value; }

        public void SetPartId(int row, string invCode, string[] freeItem)
        {
        }
        /// <summary>
        /// Same pattern over "InvDefine_" columns; the detail XML reads indexes 1 through 16.
        /// </summary>
        private string __GetDetailDInvDefineProperty(int index)
        { return this.detail["InvDefine_" + index] == DBNull.Value ? string.Empty : this.detail["InvDefine_" + index].ToString(); }

        private string __detailDOpSeq { get { return detail["OpSeq"] == DBNull.Value ? string.Empty : detail.OpSeq.ToString(); } }

        private string __detailDOpDesc { get { return detail["OpDesc"] == DBNull.Value ? string.Empty : detail.OpDesc.ToString(); } }

        /// <summary>
        /// Only the stored text "1" shows as true; any other non-null value shows as false.
        /// </summary>
        private string __detailDByproductFlag { get { return detail["ByProductFlag"] == DBNull.Value ? string.Empty : _GetDisplayValue(detail["ByProductFlag"].ToString() == "1"); } }

        /// <summary>
        /// The stored number is converted to Int16 and cast to EnumMassUnit so the unit shows as
        /// its display name.
        /// </summary>
        private string __detailDMassUnit { get { return detail["MassUnit"] == DBNull.Value ? string.Empty : _GetDisplayValue((EnumMassUnit)DataConvertor.ToInt16(detail["MassUnit"]));  } }

        private string __detailDMassDate { get { return detail["MassDate"] == DBNull.Value ? string.Empty : detail.MassDate.ToString(); } }

        private string __detailDMoLotCode
        {
            // An empty entry in the setter stores DBNull rather than an empty lot code.
            get { return detail.IsMoLotCodeNull() ? string.Empty : detail.MoLotCode; }
            set
            {
                if (value.Length == 0)
                    detail.SetMoLotCodeNull();
                else
                    detail.MoLotCode = value;
            }
        }
        private string __detailDLotNo
        {
            get { return detail.IsLotNoNull() ? string.Empty : detail.LotNo; }
            set
            {
                if (value.Length == 0)
                    detail.SetLotNoNull();
                else
                    detail.LotNo = value;
            }
        }

        /// <summary>
        /// Read-only; a null IsLot shows as empty rather than false.
        /// </summary>
        private string __detailDIsLot
        {
            get { return detail.IsIsLotNull() ? string.Empty : _GetDisplayValue(detail.IsLot); }
        }

        private string __detailDStartDate
        {
            // Shown as a short date string, so the time of day that __InitData stores is not
            // displayed.
            get { return detail.IsStartDateNull() ? string.Empty : detail.StartDate.ToShortDateString(); }
            set
            {
                // Clearing the start date leaves the due date untouched.
                if (value.Length == 0)
                    detail.SetStartDateNull();
                else
                {
                    DateTime time = DataConvertor.ToDateTime(value);

                    // The due date is read back through its short-date getter, so it is compared
                    // as midnight of its day; a start later than that raises the same error that
                    // __CheckData uses.
                    if (!detail.IsDueDateNull() && time > DataConvertor.ToDateTime(__detailDDueDate))
                        throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013046"));

                    detail.StartDate = DataConvertor.ToDateTime(value);
                    // For quality-managed inventory the due date is recalculated from the new
                    // start date through __GetDueDate, replacing any due date entered before.
                    if (InventoryRef.Instance[detail.InvCode].IsInvQuality)
                        detail.DueDate = __GetDueDate(detail);
                }
            }
        }
        private string __detailDDueDate
        {
            get { return detail.IsDueDateNull() ? string.Empty : detail.DueDate.ToShortDateString(); }
            set
            {
                // Clearing the due date leaves the start date untouched.
                if (value.Length == 0)
                    detail.SetDueDateNull();
                else
                {
                    DateTime time = DataConvertor.ToDateTime(value);

                    // Mirrors the start-date setter: a due date earlier than the stored start
                    // date, read as its short date, is rejected.
                    if (!detail.IsStartDateNull() && time < DataConvertor.ToDateTime(__detailDStartDate))
                        throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013046"));

                    detail.DueDate = DataConvertor.ToDateTime(value);
                }
            }
        }

        private string __detailDInvUnit { get { return detail["UnitCode"] == DBNull.Value ? string.Empty : detail.UnitCode.ToString(); } }

        private string __detailDQty
        {
            // A null quantity shows as "0", not as empty.
            get { return detail.IsQtyNull() ? "0" : detail.Qty.ToString(); }
            set
            {
                // An empty quantity is rejected with its own message, unlike ChangeRate and
                // AuxQty, where empty becomes 0 and fails the positive check instead.
                if (value.Length == 0)
                    throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013051"));
                else
                {
                    decimal d = DataConvertor.ToDecimal(value);
                    if (d <= 0)
                        throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019932"));
                    detail.Qty = d;
                    // AuxQty is derived from Qty when it is missing or zero, for group type 1, or
                    // for group type 2 counted by Count. Example: Qty 12 with ChangeRate 4 and
                    // auxscale 2 gives AuxQty 3.00. When ChangeRate is null, AuxQty is left
                    // unchanged.
                    if (detail.IsAuxQtyNull() || detail.AuxQty == 0 ||
                        (detail.GroupType == 1) ||
                        (detail.GroupType == 2 && __mp.ChgBenchmark == EnumChgBenchmark.Count))
                    {
                        decimal changeratevalue = 0;
                        if (detail.IsChangeRateNull())
                            detail.SetChangeRateNull();
                        else
                        {
                            // A zero ChangeRate yields AuxQty 0 instead of dividing by zero.
                            if (detail.ChangeRate != 0)
                                changeratevalue = DataConvertor.Round(detail.Qty / detail.ChangeRate, auxscale);
                            detail.AuxQty = changeratevalue;
                        }
                    }
                    else
                    {
                        // For group type 2 counted by AuxQty, Qty edits change the rate instead:
                        // Qty 10 with AuxQty 4 gives ChangeRate 2.5 at changeratescal places.
                        // Other group types only change Qty.
                        if ((detail.GroupType == 2 && __mp.ChgBenchmark == EnumChgBenchmark.AuxQty))
                        {
                            decimal auxqtyvalue = 0;
                            if (detail.IsAuxQtyNull())
                                detail.SetChangeRateNull();
                            else
                            {
                                if (detail.AuxQty != 0)
                                    auxqtyvalue = DataConvertor.Round(detail.Qty / detail.AuxQty, changeratescal);
                                detail.ChangeRate = auxqtyvalue;
                            }

                        }
                    }
                }

            }
        }

        private string __detailDChangeRate
        {
            get { return detail.IsChangeRateNull() ? "0" : detail.ChangeRate.ToString(); }
            set
            {
                // Empty input becomes 0 here so that the positive check below rejects it.
                decimal changeratevalue;
                if (value.Length == 0)
                    changeratevalue = 0;
                else
                    changeratevalue = DataConvertor.ToDecimal(value);

                if (changeratevalue <= 0)
                    throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019904"));
                detail.ChangeRate = changeratevalue;
                // With no AuxQty, or for group type 2 counted by Count, AuxQty follows the new
                // rate: Qty 12 with rate 3 gives AuxQty 4.
                if (detail.IsAuxQtyNull() ||//辅数量为空
                    (detail.GroupType == 2 && __mp.ChgBenchmark == EnumChgBenchmark.Count))
                {
                    decimal auxqtyvalue = 0;
                    if (detail.IsChangeRateNull())
                        detail.SetAuxQtyNull();
                    else
                    {
                        if (detail.ChangeRate != 0)
                            auxqtyvalue = DataConvertor.Round(detail.Qty / detail.ChangeRate, auxscale);
                        detail.AuxQty = auxqtyvalue;
                    }
                }
                else
                {
                    // Otherwise, for group type 1 or group type 2 counted by AuxQty, Qty follows
                    // the rate: AuxQty 3 with rate 4 gives Qty 12 at scale places.
                    if (detail.GroupType == 1 ||
                        (detail.GroupType == 2 && __mp.ChgBenchmark == EnumChgBenchmark.AuxQty))
                    {
                        if (!detail.IsAuxQtyNull() && !detail.IsChangeRateNull())
                        {
                            changeratevalue = DataConvertor.Round(detail.AuxQty * detail.ChangeRate, scale);
                            detail.Qty = changeratevalue;
                        }
                    }
                }

            }
        }

        private string __detailDAuxUnitCode
        {
            get { return detail.IsAuxUnitCodeNull() ? string.Empty : detail.AuxUnitCode; }
            set
            {
                // Clearing the unit clears the rate and the aux quantity together, so no aux
                // quantity is left without a unit; __CheckData then skips its aux checks for that
                // row.
                if (value.Length == 0)
                {
                    detail.SetAuxUnitCodeNull();
                    detail.SetChangeRateNull();
                    detail.SetAuxQtyNull();
                }
                else
                {
                    // The code is written first because __detailUnitRef looks up the unit from the
                    // row's AuxUnitCode.
                    detail.AuxUnitCode = value;
                    // The unit must pass BASBEValidater and belong to the same unit group as the
                    // row's GroupCode.
                    if (
                        !detail.IsAuxUnitCodeNull() &&
                        (!BASBEValidater.IsValidMetricUnit(__detailUnitRef)
                        || __detailUnitRef.GroupCode != detail.GroupCode))
                        throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019918", value));
                    // ChangeRate is reset to the unit's own rate before any quantity is derived.
                    detail.ChangeRate = __detailUnitRef.ChangeRate;
                    // With the unit's rate now in place, the same rule as the ChangeRate setter
                    // decides whether AuxQty or Qty is derived.
                    if (detail.IsAuxQtyNull()
                        || (detail.GroupType == 2 && __mp.ChgBenchmark == EnumChgBenchmark.Count))
                    {
                        decimal changeratevalue = 0;
                        if (detail.IsChangeRateNull())
                            detail.SetAuxQtyNull();
                        else
                        {
                            if (detail.ChangeRate != 0)
                                changeratevalue = DataConvertor.Round(detail.Qty / detail.ChangeRate, auxscale);
                            detail.AuxQty = changeratevalue;
                        }
                    }
                    else
                    {
                        if (detail.GroupType == 1
                            || (detail.GroupType == 2 && __mp.ChgBenchmark == EnumChgBenchmark.AuxQty))
                        {
                            if (!detail.IsAuxQtyNull() && !detail.IsChangeRateNull())
                            {
                                decimal auxqtyvalue = DataConvertor.Round(detail.AuxQty * detail.ChangeRate, scale);
                                detail.Qty = auxqtyvalue;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Derived from the unit reference each time it is read; a unit that fails validation shows
        /// an empty name.
        /// </summary>
        private string __detailDAuxUnitName
        {
            get
            {
                if (BASBEValidater.IsValidMetricUnit(__detailUnitRef))
                    return __detailUnitRef.UnitName;
                else
                    return string.Empty;
            }
        }
        private string __detailDAuxQty
        {
            get { return detail.IsAuxQtyNull() ? "0" : detail.AuxQty.ToString(); }
            set
            {
                decimal auxqtyvalue;
                // Empty input becomes 0 so that the positive check below rejects it.
                if (value.Length == 0)
                    auxqtyvalue = 0;
                else
                    auxqtyvalue = DataConvertor.ToDecimal(value);

                if (auxqtyvalue <= 0)
                    throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019932"));
                detail.AuxQty = auxqtyvalue;
                // Qty is derived when it is 0, for group type 1, or for group type 2 counted by
                // AuxQty: AuxQty 5 with rate 2.5 and scale 2 gives Qty 12.50.
                if (detail.Qty == 0 ||//数量为空或
                    detail.GroupType == 1 ||
                    (detail.GroupType == 2 && __mp.ChgBenchmark == EnumChgBenchmark.AuxQty))
                {
                    auxqtyvalue = DataConvertor.Round(detail.AuxQty * detail.ChangeRate, scale);
                    detail.Qty = auxqtyvalue;
                }
                else
                {
                    // For group type 2 counted by Count, the rate follows instead: Qty 12 with
                    // AuxQty 5 gives ChangeRate 2.4.
                    if (detail.GroupType == 2 && __mp.ChgBenchmark == EnumChgBenchmark.Count)//或辅计量单位组转换基准是件数
                    {
                        decimal changerateValue = 0;
                        if (detail.AuxQty != 0)
                            changerateValue = DataConvertor.Round(detail.Qty / detail.AuxQty, changeratescal);
                        detail.ChangeRate = changerateValue;
                    }
                }

            }
        }

        private string __detailDWhCode
        {
            get
            {
                return detail.IsWhCodeNull() ? string.Empty : detail.WhCode;
            }
            set
            {
                // An empty value clears WhCode, and __detailDWhName then hides the stale WhName.
                if (value.Length == 0)
                    detail.SetWhCodeNull();
                else
                {
                    BRReferenceBEChecker.WarehouseCheck(value);
                    // Warehouses whose SMFlag is set are refused with a message naming the entered
                    // code.
                    if (WarehouseRef.Instance[value].SMFlag)
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013113", value));
                    }
                    detail.WhCode = value;
                    // WhName is copied from the warehouse reference when the code is set.
                    detail.WhName = WarehouseRef.Instance[value].WhName;
                }
            }
        }

        private string __detailDWhName
        {
            get { return detail.IsWhCodeNull() ? string.Empty : detail.WhName; }
        }

        private string __detailDUrgent
        {
            // Only the stored text "1" shows as urgent; the setter stores the bool choice as an
            // sbyte.
            get { return detail["UrgentFlag"] == DBNull.Value ? string.Empty : _GetDisplayValue(DataConvertor.ToBoolean(detail["UrgentFlag"].ToString() == "1")); }
            set
            {
                int urgtent = this._GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.Enum_BoolType, value);
                detail.UrgentFlag = DataConvertor.ToSByte(urgtent);
            }
        }

        /// <summary>
        /// Reads "DBStrFree_" columns; the detail XML uses indexes 1 through 10.
        /// </summary>
        private string __GetDetailDBStrFreeProperty(int index)
        { return this.detail["DBStrFree_" + index] == DBNull.Value ? string.Empty : this.detail["DBStrFree_" + index].ToString(); }

        /// <summary>
        /// Reads "DBFree_" columns; the detail XML uses indexes 1 through 10.
        /// </summary>
        private string __GetDetailDBFreeProperty(int index)
        { return this.detail["DBFree_" + index] == DBNull.Value ? string.Empty : this.detail["DBFree_" + index].ToString(); }

        private string __detailDReasonCode { get { return detail["ReasonCode"] == DBNull.Value ? string.Empty : detail.ReasonCode.ToString(); } }

        private string __detailDReasonDesc { get { return detail["ReasonDesc"] == DBNull.Value ? string.Empty : detail.ReasonDesc.ToString(); } }

        private string __detailDRemark { get { return detail["Remark"] == DBNull.Value ? string.Empty : detail.Remark.ToString(); } }

        /// <summary>
        /// Returns null when the row has no inventory code instead of looking up an empty key.
        /// </summary>
        private InventoryRefItem __detailInvRef { get { return detail.IsInvCodeNull() ? null : InventoryRef.Instance[detail.InvCode]; } }

        /// <summary>
        /// Returns null when the row has no warehouse code.
        /// </summary>
        private WarehouseRefItem __detailWhRef { get { return detail.IsWhCodeNull() ? null : WarehouseRef.Instance[detail.WhCode]; } }

        /// <summary>
        /// Returns null when the row has no aux unit; the aux unit setter and the name getter both
        /// read it.
        /// </summary>
        private MetricUnitRefItem __detailUnitRef { get { return detail.IsAuxUnitCodeNull() ? null : MetricUnitRef.Instance[detail.AuxUnitCode]; } }
        /// <summary>
        /// Reads GroupType from the inventory master for the row's InvCode, not from the row's own
        /// GroupType field that the quantity setters branch on.
        /// </summary>
        private string __detailDGroupType { get { return InventoryRef.Instance[__mom.MODCLData.Rows[this._CurrentDetailPropertyRow]["InvCode"].ToString()].GroupType.ToString(); } }

        private string __detailDGroupCode { get { return detail["GroupCode"] == DBNull.Value ? string.Empty : detail.GroupCode.ToString(); } }

        private string __detailDCustomCode { get { return detail["CustomCode"] == DBNull.Value ? string.Empty : detail.CustomCode.ToString(); } }

        private string __detailDCustomName { get { return detail["CustomName"] == DBNull.Value ? string.Empty : detail.CustomName.ToString(); } }
        
        #endregion

        #region 数据状态获取方法实现、数据获取方法实现

        /// <summary>
        /// 实现对象头节点数据获取方法
        /// </summary>
        /// <param name="schemaName"></param>
        /// <param name="dataXml"></param>
        /// <returns></returns>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // The head carries one data row with only PartSelect.
            schemaName = "MO03001_DCLEntry";
            XmlDataCreator creator = new XmlDataCreator();
            creator.NewDataRow();
            creator.AddData("PartSelect", PartSelect);
            creator.EndDataRow();
            dataXml = creator.PushData();
            return true;
        }

        /// <summary>
        /// 实现对象细节节点数据获取方法
        /// </summary>
        /// <param name="schemaName"></param>
        /// <param name="dataXml"></param>
        /// <returns></returns>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // The detail uses the same schema name as the head.
            schemaName = "MO03001_DCLEntry";
            // With no dataset loaded, the detail is an empty string but still reports success.
            if (__mom == null)
            {
                dataXml = string.Empty;
                return true;
            }

            XmlDataCreator creator = new XmlDataCreator();

            // Moves _CurrentDetailPropertyRow through every row so the __detailD* accessors read
            // that row; when the loop ends, the last row is left current.
            for (int i = 0, iLen = __mom.MODCLData.Count; i < iLen; i++)
            {
                this._CurrentDetailPropertyRow = i;
                creator.NewDataRow();
                creator.AddData("DSelect", __detailDSelect);
                creator.AddData("DMoCode", __detailDMoCode);
                creator.AddData("DSortSeq", __detailDSortSeq);
                creator.AddData("DMDeptCode", __detailDMDeptCode);
                creator.AddData("DDeptName", __detailDDeptName);
                creator.AddData("DInvCode", __detailDInvCode);
                creator.AddData("DInvAddCode", __detailDInvAddCode);
                creator.AddData("DInvName", __detailDInvName);
                creator.AddData("DInvStd", __detailDInvStd);
                creator.AddData("DBasEngineerFigNo", __detailDBasEngineerFigNo);

                // Ten inventory free fields, numbered from 1.
                for (int j = 1; j <= 10; j++)
                { creator.AddData("DInvFree_" + j, __GetDetailDInvFreeProperty(j)); }

                // Sixteen inventory define fields, numbered from 1.
                for (int j = 1; j <= 16; j++)
                { creator.AddData("DInvDefine_" + j, __GetDetailDInvDefineProperty(j)); }

                creator.AddData("DOpSeq", __detailDOpSeq);
                creator.AddData("DOpDesc", __detailDOpDesc);
                creator.AddData("DByproductFlag", __detailDByproductFlag);
                creator.AddData("DMassUnit", __detailDMassUnit);
                creator.AddData("DMassDate ", __detailDMassDate);
                creator.AddData("DMoLotCode", __detailDMoLotCode);
                creator.AddData("DStartDate", __detailDStartDate);
                creator.AddData("DDueDate", __detailDDueDate);
                creator.AddData("DInvUnit", __detailDInvUnit);
                creator.AddData("DQty", __detailDQty);
                creator.AddData("DChangeRate", __detailDChangeRate);
                creator.AddData("DAuxUnitCode", __detailDAuxUnitCode);
                creator.AddData("DAuxUnitName", __detailDAuxUnitName);
                creator.AddData("DAuxQty", __detailDAuxQty);
                creator.AddData("DWhCode", __detailDWhCode);
                creator.AddData("DWhName", __detailDWhName);
                creator.AddData("DUrgent", __detailDUrgent);
                creator.AddData("DGroupType", __detailDGroupType);
                creator.AddData("DGroupCode", __detailDGroupCode);
                // Ten DBStrFree fields, then ten DBFree fields, numbered from 1.
                for (int j = 1; j <= 10; j++)
                { creator.AddData("DBStrFree_" + j, __GetDetailDBStrFreeProperty(j)); }

                for (int j = 1; j <= 10; j++)
                { creator.AddData("DBFree_" + j, __GetDetailDBFreeProperty(j)); }
                creator.AddData("DReasonCode", __detailDReasonCode);
                creator.AddData("DReasonDesc", __detailDReasonDesc);
                creator.AddData("DRemark", __detailDRemark);
                creator.AddData("DLotNo", __detailDLotNo);
                creator.AddData("DIsLot", __detailDIsLot);
                creator.EndDataRow();
            }
            dataXml = creator.PushData();
            return true;
        }
        #endregion
        #region 数据初始化方法
        /// <summary>
        /// Expects a Hashtable whose "MOProcessDCLData" entry holds the dataset. Dates and
        /// selection are set before the scales load; neither step rounds, so the zero scales do not
        /// matter yet.
        /// </summary>
        public override void InitEntryData(object data)
        {
            Hashtable hash = (Hashtable)data;
            __mom = (MOProcessDCLData)hash["MOProcessDCLData"];
            __InitData();
            __SetDetail();
            scale = BASExecutor.BFScale_GetScale(this);
            auxscale = BASExecutor.BFScale_GetAuxScale(this);
            // Takes the ChangeRate scale from the first row of the first table; with no result,
            // changeratescal stays 0.
            ScaleDs sd = BASExecutor.BFScale_LoadByCode("ChangeRate", this);
            if (sd != null)
                changeratescal = Convert.ToInt32(sd.Tables[0].Rows[0]["Scale"]);
  
        }


        #endregion
        #region 实现EntryAttribute中定义方法的操作
        /// <summary>
        /// Always returns null for every entry type.
        /// </summary>
        public override object EntryData(string entryType, object param)
        {
            return null;
        }
        /// <summary>
        /// Declares entry data as required, so the screen needs InitEntryData's Hashtable to work.
        /// </summary>
        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get { return EnumRequirmentOfEntryData.Required; }
        }
        #endregion
        #region IBillCommand实现
        /// <summary>
        /// 退出保存
        /// </summary>
        public void Undo()
        { }

        /// <summary>
        /// 新增
        /// </summary>
        public void New()
        { }

        /// <summary>
        /// 编辑
        /// </summary>
        public void Edit()
        {
            // Switches the bill to Modify mode so the detail rows can be edited.
            base._BillEditingMode = EnumBillEditingMode.Modify;
        }

        /// <summary>
        /// 删除子件
        /// </summary>
        public void DeleteDetail(int row)
        {

        }

        /// <summary>
        /// 删除主件
        /// </summary>
        public void Delete()
        {

        }
        #endregion
        #region DataLoader实现
        /// <summary>
        /// Returns this instance, so IDataLoad calls reach Save and CurrentId on this object.
        /// </summary>
        public IDataLoad DataLoader
        {
            get { return this; }
        }
        /// <summary>
        /// Validates all selected rows first, so one bad row stops the save before anything is
        /// submitted. Each selected row is then processed on its own, and rows that succeed are not
        /// undone when a later row fails. Returns 1 whenever no exception escapes.
        /// </summary>
        public int Save()
        {
            try
            {
                DateTime beforeTime = DateTime.Now;

                ArrayList Messages = new ArrayList();
                __CheckData();
                string currentMoCode = string.Empty;
                for (int i = 0; i < __mom.MODCLData.Rows.Count; i++)
                {
                    MOProcessDCLData.MODCLDataRow dr = (MOProcessDCLData.MODCLDataRow)__mom.MODCLData.Rows[i];
                    DataRowState state = dr.RowState;

                    if (dr.Selected)
                    {
                        // DataSet.Clone copies only the schema, so each call to the processor
                        // receives a dataset holding this one row.
                        MOProcessDCLData tmpMOM = (MOProcessDCLData)__mom.Clone();
                        tmpMOM.Tables[0].Rows.Add(dr.ItemArray);

                        Hashtable ht = MOMExecutor.BFMomProcess_MODCLProcess(tmpMOM, this);

                        // The processor's result Hashtable gives success under "YN" and a message
                        // text under "Doc".
                        bool isSuccess = (bool)ht["YN"];
                        string errorMessage = (string)ht["Doc"];
                        if (isSuccess)
                        {
                            // The change log is written when MoCode differs from the previous
                            // successful row's, so rows of one order are logged once only when
                            // they are adjacent.
                            if (currentMoCode != dr.MoCode)
                            {
                                currentMoCode = dr.MoCode;
                                // Logging happens only if at least one of the three MO log options
                                // is on.
                                if (MParameters.Instance.Options.MoLogNAStatus || MParameters.Instance.Options.MoLogFMStatus || MParameters.Instance.Options.MoLogOPStatus)
                                    MOMExecutor.BFMomProcess_SaveVariation(dr.MoId, currentMoCode, EnumVariationStatus.Close, EnumVariationMode.Both, 1, 1, this);
                            }
                            Messages.Add(CResource.CreateResource("U8.SFC.1014097", errorMessage));
                        }
                        else
                        {
                            string strMoCode = dr.MoCode;
                            int MoSeq = dr.MoSeq;
                            // The failure message carries the order code, its sequence and the
                            // processor's text.
                            Messages.Add(CResource.CreateResource("U8.SFC.1014098", strMoCode, MoSeq, errorMessage));
                        }
                    }
                }
                object[] Args = Messages.ToArray();
                // All per-row messages are pushed together after the loop.
                base._PushMessInfos(Args);
            }
            catch (NullReferenceException ex)
            {
                // A null reference, for example Save running before InitEntryData, is rethrown as
                // a runtime exception that keeps the original as its inner exception.
                throw new UFRunTimeException("the RLS entity object is null", ex);
            }

            return 1;
        }
        void IDataLoad.LoadById(object Id)
        {
  
        }
        public int CurrentId
        {
            get { return __currentId; }
            set { __currentId = value; }
        }
        object IDataLoad.CurrentId
        {
            get
            {
                return CurrentId;
            }
            set
            {
                // Unboxes straight to int, so a value of any other boxed type throws
                // InvalidCastException.
                CurrentId = (int)value;
            }
        }

        #endregion

        /// <summary>
        /// Sets Selected on every row to the given flag, whatever its byproduct flag.
        /// </summary>
        private void __SetDetail(bool flag)
        {

            foreach (MOProcessDCLData.MODCLDataRow dr in __mom.MODCLData)
            {
                dr.Selected = flag;
            }
        }
        /// <summary>
        /// Product selects rows with ByProductFlag 0, ByProduct selects those with 1, and ALL
        /// selects every row. Rows that fail the test are deselected, so a row with flag 2 is
        /// unselected under both Product and ByProduct. Any other selection value leaves all flags
        /// as they were.
        /// </summary>
        private void __SetDetail()
        {
            if (__partSelect == EnumMOProduct.Product)
            {
                foreach (MOProcessDCLData.MODCLDataRow dr in __mom.MODCLData)
                {
                    if (dr.ByProductFlag == 0)
                        dr.Selected = true;
                    else
                        dr.Selected = false;
                }
            }
            if (__partSelect == EnumMOProduct.ByProduct)
            {
                foreach (MOProcessDCLData.MODCLDataRow dr in __mom.MODCLData)
                {
                    if (dr.ByProductFlag == 1)
                        dr.Selected = true;
                    else
                        dr.Selected = false;
                }
            }
            if (__partSelect == EnumMOProduct.ALL)
            {
                foreach (MOProcessDCLData.MODCLDataRow dr in __mom.MODCLData)
                {
                    dr.Selected = true;
                }
            }

        }

        /// <summary>
        /// Checks only selected rows and throws on the first failure, in this order: department
        /// present, start not after due, Qty positive, and when an aux unit is set, non-zero rate
        /// and aux quantity.
        /// </summary>
        private void __CheckData()
        {
            foreach (MOProcessDCLData.MODCLDataRow dr in __mom.MODCLData.Rows)
            {
                if (!dr.Selected) continue;
                if (dr.IsMDeptNull())
                    throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013052"));

                if (!dr.IsStartDateNull() && !dr.IsDueDateNull())
                {
                    if (dr.StartDate > dr.DueDate)
                        throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013046"));
                }

                // Null, zero and negative quantities all give the same message as the Qty setter.
                if (dr.IsQtyNull() || dr.Qty == 0 || dr.Qty < 0)
                    throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019932"));

                if (dr["AuxUnitCode"] != DBNull.Value && dr.AuxUnitCode.Length > 0)
                {
                    if (dr.IsChangeRateNull() || dr.ChangeRate == 0 || dr.IsAuxQtyNull() || dr.AuxQty == 0)
                        throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013050"));
                }
            }

        }

        /// <summary>
        /// Overwrites whatever dates arrived with the data. Quality-managed inventory gets the
        /// current date and time as start and a computed due date, and all other rows have both
        /// dates cleared.
        /// </summary>
        private void __InitData()
        {
            foreach (MOProcessDCLData.MODCLDataRow dr in __mom.MODCLData.Rows)
            {
                InventoryRefItem bruser = InventoryRef.Instance[dr.InvCode];
                if (bruser.IsInvQuality)
                {
                    dr.StartDate = DateTime.Now;
                    dr.DueDate = __GetDueDate(dr);
                }

                else
                {
                    dr.SetStartDateNull();
                    dr.SetDueDateNull();
                }
            }
        }

        /// <summary>
        /// Adds MassDate to the start date in the unit given by MassUnit: 1 is years, 2 months, 3
        /// days. Unit 0, any other unit, or a null MassDate or MassUnit returns the start date
        /// itself. Example: MassUnit 2 with MassDate 6 gives six months after the start. StartDate
        /// must already be set, as both callers ensure.
        /// </summary>
        private DateTime __GetDueDate(MOProcessDCLData.MODCLDataRow dr)
        {
            DateTime dueDate = dr.StartDate;
            if (dr.IsMassDateNull()) return dueDate;
            if (dr.IsMassUnitNull()) return dueDate;
            switch (dr.MassUnit)
            {
                case 0: dueDate = dr.StartDate; break;
                case 1: dueDate = dr.StartDate.AddYears(dr.MassDate); break;
                case 2: dueDate = dr.StartDate.AddMonths(dr.MassDate); break;
                case 3: dueDate = dr.StartDate.AddDays(dr.MassDate); break;
                default: break;
            }
            return dueDate;
        }
    }
}
