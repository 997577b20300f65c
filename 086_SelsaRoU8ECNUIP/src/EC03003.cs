/*
 * Backs a screen that queries BOMs through engineering change notices (ECNs) and applies batch
 * edits to the rows the user ticks. The string properties and setters fill one shared filter, and
 * _LoadData passes it to EcnBomBatchProcess. The raw result is kept, and a renamed copy is
 * returned for display, with one selection flag per row. Before a batch operation, GetEntryData
 * turns the ticked rows into a small process table and hands a parameter object to an entry
 * dialog. GetEntryReturnData stores what the dialog returns, and the Batch methods then pass that
 * parameter and this object to the processor. Results come back through the IBomBatchProcess
 * members, which label each result key with the BOM it refers to.
 */
using System;
using System.Data;
using System.Collections;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.FilterStructs.BOM;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.DP.Exceptions;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.FilterStructs.ECN;

namespace SelsaRo.U8.ECN.UIP
{
    /// <summary>
    /// <para>Description: 描述变更批量处理</para>
    /// </summary>
    public class EC03003 : DPQuery, IBomBatchProcess
    {
        /// <summary>
        /// Single filter that every query property and setter writes into; _LoadData hands it to
        /// RetrieveBomList, and __PrepareComponent updates its component part before the query
        /// runs.
        /// </summary>
        private BatchEcnBomFilter __filter = new BatchEcnBomFilter();
        private bool __selectAll = false;
        /// <summary>
        /// One flag per row of the loaded list, rebuilt by _LoadData. It is indexed by row
        /// position, which is the same in __bomList and __bomShowList because the second is a copy
        /// of the first.
        /// </summary>
        private bool[] __select = null;
        /// <summary>
        /// Raw retrieval result with its original column names; __AddRowToProcessInfo reads "type",
        /// "VersionEffDate" and the other source columns from it.
        /// </summary>
        private BatchEcnBomDs __bomList = null;
        /// <summary>
        /// Display copy of __bomList with extra and renamed columns; this is what _LoadData returns
        /// and what __GetBomItemDesc searches.
        /// </summary>
        private BatchEcnBomDs __bomShowList = null;
        /// <summary>
        /// Selected rows in the shape the batch processor reads through
        /// IBomBatchProcess.ProcessInfo; rebuilt from __select by __InitProcessInfo.
        /// </summary>
        private DataTable __processInfo = null;
        /// <summary>
        /// Parameter objects for the batch operations: each is created in GetEntryData, may be
        /// replaced in GetEntryReturnData, and is then passed to the matching Batch method.
        /// </summary>
        private AddComponentDefine __addComp = null;
        private ModifyComponentDefine __mdiComp = null;
        private ComponentReplaceFilter __repComp = null;
        private ComponentDeleteFilter __delComp = null;
        private BatchSubstitutesDefine __addSubs = null;
        /// <summary>
        /// Cache filled on first use by __systemDateSettings.
        /// </summary>
        private WELNORENDateSettings __dateSettings = null;
        /// <summary>
        /// Summary description for EC03003.
        /// </summary>
        public EC03003()
            : base("ECN")
        { }

        /// <summary>BOM类型</summary>
        public string BomType
        {
            // Shows the enum as its display text; the setter maps display text back to the enum.
            get { return _GetDisplayValue(__filter.BomTypeRange); }
            set
            {
                // An empty string selects every BOM type instead of being looked up as display
                // text.
                if (value.Length == 0)
                    __filter.BomTypeRange = EnumBomTypeSelection.ALL;
                else
                    __filter.BomTypeRange = (EnumBomTypeSelection)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumBomTypeSelection, value);
            }
        }
        /// <summary>起始母件2：料品编号</summary>
        public string SCode
        {
            get { return __filter.StartBom.Parent.InvCode; }
            set { __filter.StartBom.Parent.InvCode = value; }
        }
        /// <summary>起始母件2：料品附加属性</summary>
        public string SAddCode
        {
            get { return __filter.StartBom.Parent.InvAddCode; }
            set { __filter.StartBom.Parent.InvAddCode = value; }
        }
        /// <summary>起始母件2：设置自由项属性(value)</summary>
        /// <param name="index">自由项索引(从1开始)</param>
        /// <param name="value">属性值</param>
        public void SetSInvFreeProperty(int index, string value)
        {
            // Index is 1-based per the summary and goes straight to the filter's collection
            // without a range check.
            __filter.StartBom.Parent.InvFreeItems[index] = value;
        }
        /// <summary>起始母件2：获取自由项属性(value)</summary>
        /// <param name="index">自由项索引(从1开始)</param>
        /// <returns>属性值</returns>
        public string GetSInvFreeProperty(int index)
        {
            return __filter.StartBom.Parent.InvFreeItems[index];
        }
        /// <summary>起始母件2：版本</summary>
        public string SVersion
        {
            // An empty setter value becomes version 0, so the getter then returns "0" rather than
            // an empty string.
            get { return __filter.StartBom.StdInfo.VersionID.ToString(); }
            set
            {
                if (value == string.Empty)
                    __filter.StartBom.StdInfo.VersionID = 0;
                else
                    __filter.StartBom.StdInfo.VersionID = DataConvertor.ToInt32(value);
            }
        }

        public string SVersionEffDate
        {
            get { return __filter.StartBom.StdInfo.StartDate.ToString(); }
            set
            {
                // An empty value falls back to the system minimum date from the date settings, not
                // DateTime.MinValue as the ECN date setters below use.
                if (value == string.Empty)
                    __filter.StartBom.StdInfo.StartDate = __SystemMinDate;
                else
                    __filter.StartBom.StdInfo.StartDate = DataConvertor.ToDateTime(value);
            }
        }

        /// <summary>起始母件2：适用</summary>
        public string SIdentCode
        {
            get { return __filter.StartBom.SubInfo.SubCode; }
            set { __filter.StartBom.SubInfo.SubCode = value; }
        }
        /// <summary>截至母件2：料品编号</summary>
        public string ECode
        {
            get { return __filter.EndBom.Parent.InvCode; }
            set { __filter.EndBom.Parent.InvCode = value; }
        }
        /// <summary>截至母件2：料品附加属性</summary>
        public string EAddCode
        {
            get { return __filter.EndBom.Parent.InvAddCode; }
            set { __filter.EndBom.Parent.InvAddCode = value; }
        }
        /// <summary>子件：根据料品编号和自由项设置物料</summary>
        /// <param name="invCode">料品编号</param>
        /// <param name="freeItem">自由项</param>
        public void SetComponentId(string invCode, string[] freeItem)
        {
            // the filter holds the part's id and codes; an empty code clears it
            ComponentFilterItem component = __filter.Component;
            // A non-empty code is first checked by PartCheck and then resolved to a part id
            // through the part cache. An empty code sets the id to 0, which __ComponentPart treats
            // as "no component".
            if (invCode.Length > 0)
            {
                SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.PartCheck(invCode, freeItem);
                component.PartId = PartRef.Instance.GetPartRefItem(invCode, freeItem).PartId;
            }
            else
            {
                component.PartId = 0;
            }
            component.InvCode = invCode;
            // Copies at most ten free items, shifted to 1-based slots. For example, a
            // three-element array fills InvFree 1 to 3 and leaves the slots from 4 upward
            // untouched; a null array copies nothing.
            for (int i = 0; freeItem != null && i < freeItem.Length && i < 10; i++) component.SetInvFree(i + 1, freeItem[i]);
        }

        /// <summary>The part and inventory of the filter's component, from the reference caches; null when none is chosen.</summary>
        private PartRefItem __ComponentPart
        {
            // Looks the part up in the PartRef cache by the filter component's id; an id of 0
            // short-circuits to null.
            get { return ((BatchBomFilter)__filter).Component.PartId == 0 ? null : PartRef.Instance[((BatchBomFilter)__filter).Component.PartId]; }
        }

        /// <summary>
        /// Derived from __ComponentPart, so it is null whenever no component part is set.
        /// </summary>
        private InventoryRefItem __ComponentInventory
        {
            get { return __ComponentPart == null ? null : __ComponentPart.Inventory; }
        }
        /// <summary>截至母件2：设置自由项属性(value)</summary>
        /// <param name="index">自由项索引(从1开始)</param>
        /// <param name="value">属性值</param>
        public void SetEInvFreeProperty(int index, string value)
        {
            __filter.EndBom.Parent.InvFreeItems[index] = value;
        }
        /// <summary>截至母件2：获取自由项属性(value)</summary>
        /// <param name="index">自由项索引(从1开始)</param>
        /// <returns>属性值</returns>
        public string GetEInvFreeProperty(int index)
        {
            return __filter.EndBom.Parent.InvFreeItems[index];
        }
        /// <summary>截至母件2：版本</summary>
        public string EVersion
        {
            get { return __filter.EndBom.StdInfo.VersionID.ToString(); }
            set
            {
                if (value == string.Empty)
                    __filter.EndBom.StdInfo.VersionID = 0;
                else
                    __filter.EndBom.StdInfo.VersionID = DataConvertor.ToInt32(value);
            }
        }
        /// <summary>
        /// Same rule as SVersionEffDate: an empty value falls back to the system minimum date.
        /// </summary>
        public string EVersionEffDate
        {
            get { return __filter.EndBom.StdInfo.StartDate.ToString(); }
            set
            {
                if (value == string.Empty)
                    __filter.EndBom.StdInfo.StartDate = __SystemMinDate;
                else
                    __filter.EndBom.StdInfo.StartDate = DataConvertor.ToDateTime(value);
            }
        }


        /// <summary>截至母件2：适用</summary>
        public string EIdentCode
        {
            get { return __filter.EndBom.SubInfo.SubCode; }
            set { __filter.EndBom.SubInfo.SubCode = value; }
        }
        /// <summary>描述变更单2：起始单号</summary>
        public string SDocCode
        {
            get { return __filter.StartEcn.DocCode; }
            set { __filter.StartEcn.DocCode = value; }
        }
        /// <summary>描述变更单2：起始等级</summary>
        public string SGradeCode
        {
            get { return __filter.StartEcn.GradeCode; }
            set { __filter.StartEcn.GradeCode = value; }
        }
        /// <summary>描述变更单2：起始部门</summary>
        public string SDepCode
        {
            get { return __filter.StartEcn.DepCode; }
            set { __filter.StartEcn.DepCode = value; }
        }
        /// <summary>描述变更单2：起始原因</summary>
        public string SReasonCode
        {
            get { return __filter.StartEcn.ReasonCode; }
            set { __filter.StartEcn.ReasonCode = value; }
        }
        /// <summary>描述变更单2：起始审核日期</summary>
        public string SAuditDate
        {
            // The getter formats with ToLongDateString. The setter turns an empty string into
            // DateTime.MinValue and parses anything else with DataConvertor.
            get { return __filter.StartEcn.AuditDate.ToLongDateString(); }
            set
            {
                DateTime dt = DateTime.MinValue;
                if (value != string.Empty)
                    dt = DataConvertor.ToDateTime(value);
                __filter.StartEcn.AuditDate = dt;
            }
        }
        /// <summary>描述变更单2：起始日期</summary>
        public string SDocDate
        {
            get { return __filter.StartEcn.DocDate.ToLongDateString(); }
            set
            {
                DateTime dt = DateTime.MinValue;
                if (value != string.Empty)
                    dt = DataConvertor.ToDateTime(value);
                __filter.StartEcn.DocDate = dt;
            }
        }
        /// <summary>描述变更单2：起始发布日期</summary>
        public string SReleaseDate
        {
            get { return __filter.StartEcn.ReleaseDate.ToLongDateString(); }
            set
            {
                DateTime dt = DateTime.MinValue;
                if (value != string.Empty)
                    dt = DataConvertor.ToDateTime(value);
                __filter.StartEcn.ReleaseDate = dt;
            }
        }
        /// <summary>描述变更单2：起始序号</summary>
        public string SSeq
        {
            get { return __filter.StartEcn.Seq.ToString(); }
            set
            {
                // Parsed with Convert.ToInt16, so text outside the short range (-32768 to 32767)
                // throws OverflowException rather than being stored; an empty value stores 0.
                int ss = 0;
                if (value != string.Empty)
                    ss = Convert.ToInt16(value);
                __filter.StartEcn.Seq = ss;
            }
        }
        /// <summary>描述变更单2：截止单号</summary>
        public string EDocCode
        {
            get { return __filter.EndEcn.DocCode; }
            set { __filter.EndEcn.DocCode = value; }
        }
        /// <summary>描述变更单2：截至等级</summary>
        public string EGradeCode
        {
            get { return __filter.EndEcn.GradeCode; }
            set { __filter.EndEcn.GradeCode = value; }
        }
        /// <summary>描述变更单2：截止部门</summary>
        public string EDepCode
        {
            get { return __filter.EndEcn.DepCode; }
            set { __filter.EndEcn.DepCode = value; }
        }
        /// <summary>描述变更单2：截止原因</summary>
        public string EReasonCode
        {
            get { return __filter.EndEcn.ReasonCode; }
            set { __filter.EndEcn.ReasonCode = value; }
        }
        /// <summary>描述变更单2：截止审核日期</summary>
        public string EAuditDate
        {
            get { return __filter.EndEcn.AuditDate.ToLongDateString(); }
            set
            {
                DateTime dt = DateTime.MinValue;
                if (value != string.Empty)
                    dt = DataConvertor.ToDateTime(value);
                __filter.EndEcn.AuditDate = dt;
            }
        }
        /// <summary>描述变更单2：截止日期</summary>
        public string EDocDate
        {
            get { return __filter.EndEcn.DocDate.ToLongDateString(); }
            set
            {
                DateTime dt = DateTime.MinValue;
                if (value != string.Empty)
                    dt = DataConvertor.ToDateTime(value);
                __filter.EndEcn.DocDate = dt;
            }
        }
        /// <summary>描述变更单2：截至发布日期</summary>
        public string EReleaseDate
        {
            get { return __filter.EndEcn.ReleaseDate.ToLongDateString(); }
            set
            {
                DateTime dt = DateTime.MinValue;
                if (value != string.Empty)
                    dt = DataConvertor.ToDateTime(value);
                __filter.EndEcn.ReleaseDate = dt;
            }
        }
        /// <summary>描述变更单2：截止序号</summary>
        public string ESeq
        {
            get { return __filter.EndEcn.Seq.ToString(); }
            set
            {
                int ss = 0;
                if (value != string.Empty)
                    ss = Convert.ToInt16(value);
                __filter.EndEcn.Seq = ss;
            }
        }
        /// <summary>描述变更单2：状态</summary>
        public string EcnStatus
        {
            get { return _GetDisplayValue(__filter.EcnStatus); }
            // Unlike BomType, there is no empty-string shortcut here: the value always goes
            // through the display-text lookup.
            set { __filter.EcnStatus = (EnumEcnStatus)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumEcnStatus, value); }
        }
        /// <summary>被替代件：料品编号</summary>
        public string CInvCode
        {
            get { return __filter.Component.InvCode; }
            set { __filter.Component.InvCode = value; }
        }
        /// <summary>被替代件：料品附加属性</summary>
        public string CInvAddCode
        {
            get
            {
                // Returns empty only when the filter's own add-code is null. Otherwise the
                // add-code is read from the cached inventory of the resolved part, not from the
                // filter field that the setter writes.
                if (__filter.Component.InvAddCode == null)
                    return string.Empty;
                return __ComponentInventory.InvAddCode;
            }
            set { __filter.Component.InvAddCode = value; }
        }
        /// <summary>被替代件：设置自由项属性(value)</summary>
        /// <param name="index">自由项索引(从1开始)</param>
        /// <param name="value">属性值</param>
        public void SetCInvFreeProperty(int index, string value)
        {
            __filter.Component.SetInvFree(index, value);
        }
        /// <summary>被替代件：获取自由项属性(value)</summary>
        /// <param name="index">自由项索引(从1开始)</param>
        /// <returns>属性值</returns>
        public string GetCInvFreeProperty(int index)
        {
            return __filter.Component.GetInvFree(index);
        }
        /// <summary>被替代件：料品名称</summary>
        public string InvName
        {
            get
            {
                // Empty when no valid inventory is resolved, for example when the component part
                // id is 0.
                if (!BASBEValidater.IsValidInventory(__ComponentInventory))
                    return string.Empty;
                return __ComponentInventory.InvName;
            }
        }
        /// <summary>被替代件：规格型号</summary>
        public string InvStd
        {
            get
            {
                if (!BASBEValidater.IsValidInventory(__ComponentInventory))
                    return string.Empty;
                return __ComponentInventory.InvStd;
            }
        }
        /// <summary>被替代件：获取自由项属性定义(用于显示需要)</summary>
        /// <param name="index">自由项索引(从1开始)</param>
        /// <returns>属性值</returns>
        public string GetBStrFreeItemDefProperty(int index)
        {
            // When no inventory is resolved, returns the display text for false instead of the
            // item's definition flag.
            if (!BASBEValidater.IsValidInventory(__ComponentInventory))
                return _GetDisplayValue(false);
            return _GetDisplayValue(__ComponentInventory.StrFreeItemDefinition[index]);
        }
        /// <summary>全选</summary>
        public string SelectAll
        {
            get { return _GetDisplayValue(__selectAll); }
            set
            {
                if (value == string.Empty)
                {
                    __selectAll = false;
                }

                // After storing the flag, copies it into every row's selection slot. Nothing is
                // copied when no list is loaded or the list is empty.
                __selectAll = _GetBoolValue(value);
                if (__bomShowList != null && __bomShowList.BomList.Rows.Count > 0)
                {
                    int index = 0;
                    foreach (BatchEcnBomDs.BomListRow row in __bomShowList.BomList.Rows)
                        __select[index++] = __selectAll;
                }
            }
        }
        /// <summary>被替代件：基本型别号</summary>
        public string BasEngineerFigNo
        {
            get
            {
                if (!BASBEValidater.IsValidPart(__ComponentPart))
                    return string.Empty;
                return __ComponentPart.BasEngineerFigNo;
            }
        }
        #region 1.0.8 选择列进行批量操作
        /// <summary>
        /// Reads and writes the selection flag of the detail row that the base class reports as
        /// current, so it sets one row where SelectAll sets them all.
        /// </summary>
        private string __detailselcol
        {
            get { return _GetDisplayValue(__select[_CurrentDetailPropertyRow]); }
            set { __select[_CurrentDetailPropertyRow] = _GetBoolValue(value); }
        }
        #endregion
        #region protected function
        /// <summary>
        /// Fixed schema name "EC03003" with no data XML; returning true reports that a schema was
        /// supplied.
        /// </summary>
        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
        {
            schemaName = "EC03003";
            dataXml = string.Empty;
            return true;
        }

        /// <summary>
        /// Clears the select-all state and the process table, resolves the component part, shares
        /// the context with the processor and runs the query; the selection flags are rebuilt
        /// further down.
        /// </summary>
        protected override DataSet _LoadData()
        {
            __selectAll = false;
            __CreateProcressInfo();
            __processInfo.Clear();
            __PrepareComponent();
            EcnBomBatchProcess.Instance.context = context;
            __bomList = EcnBomBatchProcess.Instance.RetrieveBomList(__filter);

            // A null result becomes an empty dataset, so the column edits below still have a
            // BomList table to work on.
            if (__bomList == null)
                __bomShowList = new BatchEcnBomDs();
            else
                __bomShowList = __bomList.Copy() as BatchEcnBomDs;

            // Adds the selection, unit name, type description, state and second id columns; of
            // these, the loop below fills selcol, EBomId, BomTypeDesc and UnitName.
            __bomShowList.BomList.Columns.Add("selcol", typeof(string)).AllowDBNull = true;
            __bomShowList.BomList.Columns.Add("UnitName", typeof(string));
            __bomShowList.BomList.Columns.Add("BomTypeDesc", typeof(string));
            __bomShowList.BomList.Columns.Add("BomState", typeof(string));
            __bomShowList.BomList.Columns.Add("EBomId", typeof(string));
            string selectInit = _GetDisplayValue(__selectAll);
            int index = 0;
            // Sized to the row count; every flag starts false because __selectAll was reset at the
            // top.
            __select = new bool[__bomShowList.BomList.Rows.Count];
            foreach (BatchEcnBomDs.BomListRow row in __bomShowList.BomList.Rows)
            {
                __select[index++] = __selectAll;

                row["selcol"] = string.Empty;
                // EBomId holds the BOM id as a string column next to the integer BomId.
                row["EBomId"] = row["BomId"];
                // Converts the numeric BOM type into its display text, using the enum type to pick
                // the text.
                row["BomTypeDesc"] = _GetDisplayValue((EnumBOMCatalogType)row.BomType);
                // Unit name comes from the metric unit cache, keyed by the row's component unit
                // code.
                row["UnitName"] = MetricUnitRef.Instance[row.ComUnitCode].UnitName;
            }
            // The numeric type column must be renamed before the description takes the name
            // "BomType", because a DataTable rejects two columns with the same name.
            // __GetBomItemDesc later reads "BomTypeEnum" as the number and "BomType" as the text.
            __bomShowList.BomList.Columns["BomType"].ColumnName = "BomTypeEnum";
            __bomShowList.BomList.Columns["BomTypeDesc"].ColumnName = "BomType";
            __bomShowList.BomList.Columns["ComUnitCode"].ColumnName = "UnitCode";
            // Free1 to Free10 become InvFree_1 to InvFree_10 in the display copy only.
            __bomShowList.BomList.Columns["Free1"].ColumnName = "InvFree_1";
            __bomShowList.BomList.Columns["Free2"].ColumnName = "InvFree_2";
            __bomShowList.BomList.Columns["Free3"].ColumnName = "InvFree_3";
            __bomShowList.BomList.Columns["Free4"].ColumnName = "InvFree_4";
            __bomShowList.BomList.Columns["Free5"].ColumnName = "InvFree_5";
            __bomShowList.BomList.Columns["Free6"].ColumnName = "InvFree_6";
            __bomShowList.BomList.Columns["Free7"].ColumnName = "InvFree_7";
            __bomShowList.BomList.Columns["Free8"].ColumnName = "InvFree_8";
            __bomShowList.BomList.Columns["Free9"].ColumnName = "InvFree_9";
            __bomShowList.BomList.Columns["Free10"].ColumnName = "InvFree_10";
            return __bomShowList;

        }
        /// <summary>
        /// Re-resolves the component part from the code and free items already in the filter, so a
        /// code typed through CInvCode gets a part id before the query. Nothing happens when the
        /// code is empty. Any exception from the check or lookup is caught here, and the load then
        /// continues.
        /// </summary>
        private void __PrepareComponent()
        {
            if (string.IsNullOrEmpty(__filter.Component.InvCode))
                return;
            try
            {
                SetComponentId(__filter.Component.InvCode, __filter.Component.InvFrees);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Delete, save and undo do nothing on this screen; _Save reports 0.
        /// </summary>
        protected override void _Delete(int row)
        {}

        protected override int _Save()
        {return 0;}

        protected override void _UnDo()
        {}
        #endregion
        #region lookup
        public void RelateBomForm(int aBomID)
        { }

        #endregion

        #region implements of IBomBatchProcess
        /// <summary>
        /// 批量替代
        /// </summary>
        public void BatchSubstitutes()
        {
            // Passes the parameter prepared through the entry dialog, and this object as the
            // IBomBatchProcess source. The selected rows come from the process table that
            // GetEntryData built when the dialog was opened.
            EcnBomBatchProcess.Instance.BatchSubstitutes(__addSubs, this);
        }

        /// <summary>
        /// 批量Component添加
        /// </summary>
        public void BatchComponentAdd()
        {
            // Uses __addComp as set by GetEntryData or replaced by GetEntryReturnData.
            EcnBomBatchProcess.Instance.ComponentAdd(__addComp, this);
        }
        /// <summary>
        /// 批量Component删除
        /// </summary>
        public void BatchComponentDelete()
        {
            EcnBomBatchProcess.Instance.ComponentDelete(__delComp, this);
        }
        /// <summary>
        /// 批量Component替代
        /// </summary>
        public void BatchComponentReplace()
        {
            EcnBomBatchProcess.Instance.ComponentReplace(__repComp, this);
        }
        /// <summary>
        /// 批量Component修改
        /// </summary>
        public void BatchComponentModify()
        {
            EcnBomBatchProcess.Instance.ComponentModify(__mdiComp, this);
        }
        /// <summary>
        /// 批量删除BOM
        /// </summary>
        public void BatchBomDelete()
        {
            // Unlike the other batch operations, rebuilds the process table from the current
            // selection first, because no entry dialog runs before a BOM delete.
            __InitProcessInfo();
            EcnBomBatchProcess.Instance.BomDelete(this);
        }

        /// <summary>
        /// Pushes the result output with its description without first adding the BOM descriptions
        /// that PushProcessResult attaches.
        /// </summary>
        private void __ProcessBatchResult(BatchProcessResult aResult, CResource aProcessDesc)
        {
            _PushMessInfos(new object[] { aResult.Output() },
              new CResource[] { aProcessDesc });
        }
        #endregion
        #region GetEntryData
        /// <summary>
        /// Builds the data handed to an entry dialog: this object, the row, and, for the known
        /// entry types, a fresh parameter object under "ParentPara". The process table is rebuilt
        /// first, and the call throws when no row is selected. Every entry type except ComponentAdd
        /// also needs a valid component part. An unknown entry type returns the table without
        /// "ParentPara".
        /// </summary>
        public override Hashtable GetEntryData(string entryType, int row)
        {
            Hashtable data = new Hashtable();
            data.Add("ParentUIP", this);
            data.Add("Row", row);
            __InitProcessInfo();
            if (__processInfo.Rows.Count == 0)
                throw new U8MUIPException(-1019600, CResource.CreateResource("U8.BOM.1020014"));
            switch (entryType)
            {
                case "ComponentAdd":
                    __addComp = new AddComponentDefine();
                    data.Add("ParentPara", __addComp);
                    break;
                case "ComponentModify":
                    __CheckComponentReady();
                    __mdiComp = new ModifyComponentDefine();
                    data.Add("ParentPara", __mdiComp);
                    // Safe to dereference because __CheckComponentReady has just thrown if the
                    // part was not valid.
                    __mdiComp.ComponentId = __ComponentPart.PartId;
                    break;
                case "ComponentReplace":
                    __CheckComponentReady();
                    __repComp = new ComponentReplaceFilter();
                    data.Add("ParentPara", __repComp);
                    __repComp.PartID = __ComponentPart.PartId;
                    break;
                case "ComponentDelete":
                    __CheckComponentReady();
                    __delComp = new ComponentDeleteFilter();
                    data.Add("ParentPara", __delComp);
                    __delComp.PartID = __ComponentPart.PartId;
                    break;
                case "Substitute":
                    __CheckComponentReady();
                    __addSubs = new BatchSubstitutesDefine();
                    // Repeats the validity check that __CheckComponentReady already passed, so the
                    // component id is set whenever this case completes.
                    if (BASBEValidater.IsValidPart(__ComponentPart))
                        __addSubs.ComponentId = __ComponentPart.PartId;
                    data.Add("ParentPara", __addSubs);
                    break;
            }
            return data;
        }

        #region 组建是否就绪
        private void __CheckComponentReady()
        {
            if (!BASBEValidater.IsValidPart(__ComponentPart))
                throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020015"));
        }
        #endregion
        /// <summary>
        /// Stores the dialog's result only when CloseType is false. Add and modify build new
        /// definitions from the returned component dataset, while replace and delete take the
        /// returned object as is. "Substitute" has no case, so __addSubs stays the object handed
        /// out in GetEntryData.
        /// </summary>
        public override void GetEntryReturnData(Object data)
        {
            Hashtable table = data as Hashtable;
            string entryType = table["EntryType"] as string;
            bool close = (bool)table["CloseType"];
            // Read before CloseType is checked, so the returned table must contain "Data" with an
            // "EntityDataSet" entry even when the dialog is closed.
            object newRow = (table["Data"] as Hashtable)["EntityDataSet"];
            if (close == false)
            {
                switch (entryType)
                {
                    case "ComponentAdd":
                        __addComp = new AddComponentDefine(newRow as BatchComponentDs);
                        break;
                    case "ComponentModify":
                        __mdiComp = new ModifyComponentDefine(newRow as BatchComponentDs);
                        break;
                    case "ComponentReplace":
                        __repComp = newRow as ComponentReplaceFilter;
                        break;
                    case "ComponentDelete":
                        __delComp = newRow as ComponentDeleteFilter;
                        break;
                }
            }
        }
        #endregion
        #region implements of IBomBatchProcess
        /// <summary>
        /// 选中的描述变更单集合
        /// </summary>
        DataTable IBomBatchProcess.ProcessInfo
        {
            // The processor reads the selected BOMs here; the table holds whatever the last
            // __InitProcessInfo call built.
            get { return __processInfo; }
        }
        /// <summary>
        /// 合并结果集至中间容器
        /// </summary>
        /// <param name="aResult">结果集</param>
        void IBomBatchProcess.PushProcessResult(BatchProcessResult aResult, CResource aProcessDesc)
        {
            (this as IBomBatchProcess).PrepareOutPutResult(aResult);
            // Labels the result keys through PrepareOutPutResult first, so the pushed output
            // carries BOM descriptions and not just raw keys.
            _PushMessInfos(new object[] { aResult.Output() },
              new CResource[] { aProcessDesc });
        }
        /// <summary>
        /// 处理结果集的关键字
        /// </summary>
        /// <param name="aResult">结果集</param>
        void IBomBatchProcess.PrepareOutPutResult(BatchProcessResult aResult)
        {
            // Each of the four result groups (success, warning, error, info) is labelled
            // separately, and only when the result reports that group.
            if (aResult.HasSuccessResult)
                __AddProcessResultKeyFlag(aResult.SuccessResult);
            if (aResult.HasWarningResult)
                __AddProcessResultKeyFlag(aResult.WarningResult);
            if (aResult.HasErrorResult)
                __AddProcessResultKeyFlag(aResult.ErrorResult);
            if (aResult.HasInfoResult)
                __AddProcessResultKeyFlag(aResult.InfoResult);
        }
        /// <summary>
        /// 为结果集合添加关键字
        /// </summary>
        /// <param name="aResultItem">待添加的结果集</param>
        private void __AddProcessResultKeyFlag(BatchProcessResult.ProcessResult aResultItem)
        {
            Object[] keys = aResultItem.Keys;
            foreach (Object key in keys)
            {
                // Each key is expected to be a "BomId@type" string; __GetBomItemDesc turns it into
                // a readable label attached as a flag.
                aResultItem.AddFlags(key, __GetBomItemDesc((string)key));
            }
        }
        ///<summary>
        ///BOM"物料编码+(BOM子件)/(BOM母件),BOM类型名称,标识号/版本号"
        ///</summary>
        private string __GetBomItemDesc(string key)
        {
            // Splits the key on '@' into BOM id and apply type, then finds the row in the display
            // list. Type 1 maps to " " and any other value to "*", the reverse of the mapping in
            // __AddRowToProcessInfo. For example, "1532@2" gives the filter "BomId = 1532 and type
            // ='*'". An unmatched key yields an empty string.
            string content = key;
            int BomId;
            int BomApplyType;
            string[] splitInfos = content.Split('@');
            BomId = Convert.ToInt32(splitInfos[0]);
            BomApplyType = Convert.ToInt16(splitInfos[1]);
            string typeval = BomApplyType == 1 ? " " : "*";
            string findstr = "BomId = " + BomId + " and type ='" + typeval + "'";
            DataRow[] row = __bomShowList.BomList.Select(findstr);
            if (row.Length < 1)
                return string.Empty;
            //描述：物料编码+(BOM子件)/(BOM母件),BOM类型名称,标识号/版本号
            if ((byte)row[0]["BomTypeEnum"] == 1)
                return row[0]["InvCode"] + "," + (row[0]["BomType"] as string) + "," + row[0]["Version"].ToString();
            else
                return row[0]["InvCode"] + "," + (row[0]["BomType"] as string) + "," + row[0]["IdentCode"].ToString();
        }

        /// <summary>
        /// Loaded once from the application's system context and then served from __dateSettings.
        /// </summary>
        private WELNORENDateSettings __systemDateSettings
        {
            get
            {
                if (null == __dateSettings)
                {
                    __dateSettings = WELNORENApp.Instance.SystemContext.DateSettings;
                }
                return __dateSettings;
            }
        }

        private DateTime __SystemMaxDate
        {
            get
            {
                return __systemDateSettings.MaxSystemDate;
            }
        }
        private DateTime __SystemMinDate
        {
            get
            {
                return __systemDateSettings.MinSystemDate;
            }
        }
        #endregion
        #region processinfo
        /// <summary>
        /// Creates the table if needed, empties it and re-adds every ticked row. The loop runs over
        /// __bomList, which works because __select is positioned by the same row order as the
        /// display copy. With no list loaded, the table is left empty.
        /// </summary>
        private void __InitProcessInfo()
        {
            if (__processInfo == null)
                __CreateProcressInfo();
            __processInfo.Clear();
            for (int i = 0; __bomList != null && i < __bomList.BomList.Rows.Count; i++)
            {
                if (__select[i]) __AddRowToProcessInfo(i);
            }
        }

        /// <summary>
        /// Column layout read by the batch processor through ProcessInfo; _LoadData recreates it on
        /// every load.
        /// </summary>
        private void __CreateProcressInfo()
        {
            __processInfo = new DataTable();
            __processInfo.Columns.Add("BomId", typeof(int));
            __processInfo.Columns.Add("ApplyDId", typeof(int));
            __processInfo.Columns.Add("Type", typeof(int));
            __processInfo.Columns.Add("Ufts", typeof(byte[]));
            __processInfo.Columns.Add("VersionDate", typeof(string));
            __processInfo.Columns.Add("VersionDesc", typeof(string));
            __processInfo.Columns.Add("IdentDesc", typeof(string));
        }

        private void __AddRowToProcessInfo(int rowId)
        {
            // Reads from the raw list, whose column names were not changed by _LoadData.
            DataRow srcRow = __bomList.Tables[0].Rows[rowId];
            DataRow nRow = __processInfo.NewRow();
            nRow["BomId"] = (int)srcRow["BomId"];
            nRow["ApplyDId"] = (int)srcRow["ApplyDId"];
            nRow["Ufts"] = (byte[])srcRow["Ufts"];
            // Source type "*" becomes 2 and anything else becomes 1, matching the apply-type
            // number that __GetBomItemDesc expects in result keys.
            nRow["Type"] = srcRow["type"].ToString() == "*" ? 2 : 1;
            // Null version date, version description and identification description become empty
            // strings so the process table holds no DBNull in these columns.
            nRow["VersionDate"] = srcRow["VersionEffDate"] == DBNull.Value ? string.Empty : Convert.ToDateTime(srcRow["VersionEffDate"]).ToString();
            nRow["VersionDesc"] = srcRow["VersionDesc"] == DBNull.Value ? string.Empty : Convert.ToString(srcRow["VersionDesc"]);
            nRow["IdentDesc"] = srcRow["IdentDesc"] == DBNull.Value ? string.Empty : Convert.ToString(srcRow["IdentDesc"]);
            __processInfo.Rows.Add(nRow);
        }
        #endregion
    }
}
