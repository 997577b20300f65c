using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.DP.Exceptions;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.Framework.Exceptions;

namespace SelsaRo.U8.MO.UIP
{

    /// <summary>
    /// Implements IBatchLinkedDP through GetLinkedBillDP, which maps a linked bill type to a screen
    /// object; the rest of the class works on one loaded table of order lines at a time.
    /// </summary>
    public class MO03001 : DPGant, IMPCommand, IBatchLinkedDP
    {
        /// <summary>
        /// The loaded order lines; every batch action walks its rows and uses only those whose Flag
        /// is true, so it is null until _LoadData has run.
        /// </summary>
        private MOProcessBaseDataDs __ds;
        /// <summary>
        /// Filled by MPSetDCL and handed out by GetEntryData for "DCLEntry", so that entry gets
        /// null unless MPSetDCL ran first and succeeded.
        /// </summary>
        private MOProcessDCLData __dclData;
        /// <summary>
        /// Filled by MPSetCLS and handed out by GetEntryData for "CLSEntry"; MPSetCLS resets it to
        /// null before each fetch.
        /// </summary>
        private MOProcessCLSData __clsData;
        /// <summary>
        /// Four status slots sent to the query as one array; SetStatusProperty writes slot index-1
        /// as either the index itself or 0, so callers use indexes 1 to 4.
        /// </summary>
        private int[] __status;
        /// <summary>
        /// Inventory code range; SCode and ECode set its ends and _LoadData sends them as SCode and
        /// ECode.
        /// </summary>
        private StringRangeData __invCode = new StringRangeData();
        private string __action;
        private DataTable __tmpDs = null;

        private Hashtable __errMsg = new Hashtable();//记录批量生成返回信息
        /// <summary>
        /// Order codes collected only for "UnSubmit", in the same order as the ids __InitMoDid
        /// returns, so UnSubmit can pair them by position.
        /// </summary>
        private ArrayList __MoCode = new ArrayList();
        /// <summary>
        /// Ids that succeeded in the current action; GetError prints one line per id that is still
        /// found in __ds.
        /// </summary>
        private ArrayList __succId = new ArrayList();
        /// <summary>
        /// Ids that failed; each one also gets a result code in __lostCnt, which GetError turns
        /// into a message key.
        /// </summary>
        private ArrayList __lostId = new ArrayList();
        /// <summary>
        /// Maps a failed MoDId to its code; Hashtable.Add throws if the same id is added twice
        /// within one run, so each id must fail at most once between clears.
        /// </summary>
        private Hashtable __lostCnt = new Hashtable();
        /// <summary>
        /// Ticked ids the action skipped; GetError adds them to the failure count in the header and
        /// prints each except for "Graph".
        /// </summary>
        private ArrayList __notprocessId = new ArrayList();
        #region 条件查询参数
        /// <summary>
        /// Starts as the full system date range, so the date filter takes in every order until
        /// SDate or EDate narrows it.
        /// </summary>
        private DateTimeRangeData __mDate = new DateTimeRangeData(SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate, SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate);
        private StringRangeData __mDept = new StringRangeData();
        private StringRangeData __proLine = new StringRangeData();
        /// <summary>
        /// Id of a single order line to query; _LoadData sends it and then sets it back to -1, so
        /// the value applies to one load only.
        /// </summary>
        private int __moDId = -1;
        private StringRangeData __moCode = new StringRangeData();
        private StringRangeData __moTypeCode = new StringRangeData();
        private StringRangeData __soCode = new StringRangeData();
        private StringRangeData __exCode = new StringRangeData();
        private StringRangeData __reasonCode = new StringRangeData();
        // 车间订单计划单据同步范围控制优化
        private int __auditStatusNA = 0;
        private int __auditStatusST = 0;

        private int __isaudit = 0; //审核状态

        private StringRangeData __allCode = new StringRangeData();
        /// <summary>
        /// Due-date range, likewise opened to the full system range by default.
        /// </summary>
        private DateTimeRangeData __dueDate = new DateTimeRangeData(SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate, SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate);
        private IntRangeData __sortSeq = new IntRangeData();
        private IntRangeData __soSeq = new IntRangeData();
        private IntRangeData __exSeq = new IntRangeData();
        #endregion
        #region 属性
        /// <summary>
        /// Presets the first three status slots to the NA, RLS and STA enum values and the fourth
        /// to 0, and passes "MOM" to the base.
        /// </summary>
        public MO03001()
            : base("MOM")
        {
            __status = new int[4];
            __status[0] = (int)EnumStatus.NA;
            __status[1] = (int)EnumStatus.RLS;
            __status[2] = (int)EnumStatus.STA;
            __status[3] = 0;
        }

        /// <summary>
        /// Reads a displayed yes/no value; when it maps to 1, slot index-1 gets the index,
        /// otherwise 0. For example SetStatusProperty(2, yes) stores 2 in __status[1]; an index
        /// outside 1 to 4 throws.
        /// </summary>
        public void SetStatusProperty(int index, string value)
        {
            int enumValue = _GetEnumValueFromDisplayValue(EnumDisplayType.Enum_BoolType, value);
            if (DataConvertor.ToBoolean(enumValue == 1))
                __status[index - 1] = index;
            else
                __status[index - 1] = 0;
        }

        /// <summary>
        /// Shows true only when slot index-1 holds the index itself, which is the value
        /// SetStatusProperty writes for a ticked box.
        /// </summary>
        public string GetStatusProperty(int index)
        {
            return _GetDisplayValue(DataConvertor.ToBoolean((__status[index - 1] == index)));
        }

        public string SCode { set { __invCode.SetStart(value); } }

        public string ECode { set { __invCode.SetEnd(value); } }

        public string SDate { set { __mDate.SetStart(value); } }

        public string EDate { set { __mDate.SetEnd(value); } }

        public string SDepCode { set { __mDept.SetStart(value); } }

        public string EDepCode { set { __mDept.SetEnd(value); } }

        public string SProLine { set { __proLine.SetStart(value); } }

        public string EProLine { set { __proLine.SetEnd(value); } }

        public string SMoCode { set { __moCode.SetStart(value); } }

        public string EMoCode { set { __moCode.SetEnd(value); } }

        public string SMoTypeCode { set { __moTypeCode.SetStart(value); } }

        public string EMoTypeCode { set { __moTypeCode.SetEnd(value); } }

        public string SSoCode { set { __soCode.SetStart(value); } }

        public string ESoCode { set { __soCode.SetEnd(value); } }

        public string SExCode { set { __exCode.SetStart(value); } }

        public string EExCode { set { __exCode.SetEnd(value); } }

        public string SReasonCode { set { __reasonCode.SetStart(value); } }

        public string EReasonCode { set { __reasonCode.SetEnd(value); } }

        public string SSortSeq { set { __sortSeq.SetStart(value); } }

        public string ESortSeq { set { __sortSeq.SetEnd(value); } }

        public string SSoSeq { set { __soSeq.SetStart(value); } }

        public string ESoSeq { set { __soSeq.SetEnd(value); } }

        public string SExSeq { set { __exSeq.SetStart(value); } }

        public string EExSeq { set { __exSeq.SetEnd(value); } }

        /// <summary>
        /// Convert.ToInt32 throws on text that is not a number; the value replaces the default in
        /// __moClass and is sent as MoClass.
        /// </summary>
        public string MoClass { set { __moClass = Convert.ToInt32(value); } }

        /// <summary>
        /// Ticks or unticks every loaded row; before any load __ds is null and the setter does
        /// nothing.
        /// </summary>
        public string SelectAll
        {
            set
            {
                if (__ds != null)
                {
                    bool flag = _GetBoolValue(value);
                    for (int i = 0; i < __ds.MOProcessBaseData.Rows.Count; i++)
                        __ds.MOProcessBaseData.Rows[i]["Flag"] = flag;
                }
            }
        }
        /// <summary>
        /// Sets the single-line filter for the next load only, because _LoadData resets it to -1.
        /// </summary>
        public string MoDId { set { __moDId = Convert.ToInt32(value); } }
        public string AuditStatusNA { set { __auditStatusNA = Convert.ToInt32(value); } }
        /// <summary>
        /// Stores the enum value behind the displayed yes/no text, not a bool, and _LoadData sends
        /// it as IsAudit.
        /// </summary>
        public string IsAudit { set { __isaudit = _GetEnumValueFromDisplayValue(EnumDisplayType.Enum_BoolType, value); } }
        public string AuditStatusST { set { __auditStatusST = Convert.ToInt32(value); } }

        public string SAllCode { set { __allCode.SetStart(value); } }

        public string EAllCode { set { __allCode.SetEnd(value); } }

        public string SDueDate { set { __dueDate.SetStart(value); } }

        public string EDueDate { set { __dueDate.SetEnd(value); } }

        /// <summary>
        /// Only turned into a display value in _LoadData; the result is not passed on.
        /// </summary>
        private bool __filter = false;

        /// <summary>
        /// Default class value sent as MoClass when the MoClass setter is never called.
        /// </summary>
        private int __moClass = 7;

        /// <summary>
        /// Sets Flag on the row under the detail cursor and then accepts changes, so a tick does
        /// not leave the row Modified, the state UpdateStartEndDate treats as a date edit.
        /// </summary>
        private string __detailselcol
        {
            set
            {
                __ds.MOProcessBaseData.Rows[this._CurrentDetailPropertyRow]["Flag"] = _GetBoolValue(value);
                __ds.AcceptChanges();
            }
        }
        #endregion

        /// <summary>
        /// Builds the data a child screen opens with, by entry type; unknown types get an empty
        /// table.
        /// </summary>
        public override Hashtable GetEntryData(string entryType, int row)
        {
            Hashtable entryData = new Hashtable();
            try
            {
                switch (entryType)
                {
                    case "CLSEntry":
                        entryData.Add("MOProcessCLSData", __clsData);
                        break;
                    case "DCLEntry":
                        entryData.Add("MOProcessDCLData", __dclData);
                        break;
                    case "Allocate":
                    case "MoAllocate_MO21":
                    case "MoAllocate_MO22":
                    case "MoAllocate_MO32":
                    case "MoAllocate_MO33":
                        // For the allocate entries, collects the ticked lines that may be browsed
                        // together with the line at row, plus that line's position in the list.
                        int current;
                        SortedList<int, int> sameMoType = __GetSameMoTypeMoDIds(__ds.MOProcessBaseData[row], out current);
                        entryData.Add("CurrentId", current);
                        entryData.Add("MoDIdList", sameMoType);
                        entryData.Add("OpenParent", "MO03001");
                        break;
                }
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("The MOrder entity object is null", ex);
            }
            return entryData;
        }

        /// <summary>
        /// Numbers the ticked rows that match the current row's order kind and status rule with
        /// keys 0, 1, 2 and so on in table order. For example, with the current row MOMO in RLS and
        /// ticked rows MOMO, MOPO, MOUR, the list is {0: first MoDId, 1: third MoDId}. currentKey
        /// stays 0 if the current row is not itself ticked.
        /// </summary>
        private SortedList<int, int> __GetSameMoTypeMoDIds(MOProcessBaseDataDs.MOProcessBaseDataRow currentRow, out int currentKey)
        {
            int key = 0;
            SortedList<int, int> sameMoClass = new SortedList<int, int>();
            int currentMoClass = currentRow.MoClass;
            int currentStatus = currentRow.Status;
            currentKey = 0;

            foreach (MOProcessBaseDataDs.MOProcessBaseDataRow row in __ds.MOProcessBaseData)
            {
                if (row.IsFlagNull() || !row.Flag) continue;//未选中的排
                // MOMO and MOUR count as one group and MOPO as another; the status test looks only
                // at the current row, except that a CLS current row admits only CLS rows, and any
                // other current status admits nothing.
                if (
                    (
                    (//制造订单
                    (currentMoClass == (int)EnumMoClassQuery.MOMO ||//计划性订单
                    currentMoClass == (int)EnumMoClassQuery.MOUR)//非计划性订单
                    && (row.MoClass == (int)EnumMoClassQuery.MOMO ||//计划性订单
                    row.MoClass == (int)EnumMoClassQuery.MOUR))//非计划性订单
                    ||
                    //工序外委
                    (currentMoClass == (int)EnumMoClassQuery.MOPO && row.MoClass == (int)EnumMoClassQuery.MOPO)
                    )
                    && (currentStatus == (int)EnumStatus.NA
                    || currentStatus == (int)EnumStatus.RLS
                    || currentStatus == (int)EnumStatus.STA
                    || (currentStatus == (int)EnumStatus.CLS && row.Status == (int)EnumStatus.CLS)//已关闭订单
                    )
                   )
                {
                    // Reference comparison on the typed row, so the key is the position of that
                    // very row within the returned list.
                    if (currentRow == row)
                        currentKey = key;
                    // key rises only when a row is added, so keys stay dense from 0.
                    sameMoClass.Add(key++, row.MoDId);
                }
            }

            return sameMoClass;
        }

        /// <summary>
        /// Names the query schema "MO03001" and passes no data xml.
        /// </summary>
        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataxml)
        {
            schemaName = "MO03001";
            dataxml = string.Empty;
            return true;
        }

        /// <summary>
        /// Left empty; deletes on this screen go through Del, which calls the server per row.
        /// </summary>
        protected override void _Delete(int row)
        {

        }

        /// <summary>
        /// Reports success without writing; date changes are saved through UpdateStartEndDate
        /// instead.
        /// </summary>
        protected override int _Save()
        {
            return 1;
        }

        protected override void _UnDo()
        {

        }

        /// <summary>
        /// Sends every filter as one named-value table to the server, then prepares the returned
        /// rows for display. A null result yields an empty typed dataset, so callers still get its
        /// tables.
        /// </summary>
        protected override DataSet _LoadData()
        {
            // Result lists from a previous action are cleared so a new load starts with no stale
            // messages.
            __succId.Clear();
            __lostId.Clear();
            __lostCnt.Clear();
            __notprocessId.Clear();
            Hashtable propTable = new Hashtable();
            propTable.Add("Status", __status);
            propTable.Add("SCode", __invCode.Start);
            propTable.Add("ECode", __invCode.End);
            propTable.Add("SDate", __mDate.Start);
            propTable.Add("EDate", __mDate.End);
            propTable.Add("SDepCode", __mDept.Start);
            propTable.Add("EDepCode", __mDept.End);
            propTable.Add("SProLine", __proLine.Start);
            propTable.Add("EProLine", __proLine.End);
            propTable.Add("SMoCode", __moCode.Start);
            propTable.Add("EMoCode", __moCode.End);
            propTable.Add("SMoTypeCode", __moTypeCode.Start);
            propTable.Add("EMoTypeCode", __moTypeCode.End);
            propTable.Add("SSoCode", __soCode.Start);
            propTable.Add("ESoCode", __soCode.End);
            propTable.Add("SExCode", __exCode.Start);
            propTable.Add("EExCode", __exCode.End);
            propTable.Add("SReasonCode", __reasonCode.Start);
            propTable.Add("EReasonCode", __reasonCode.End);
            // __moClass is already an int; the value is passed on unchanged.
            propTable.Add("MoClass", DataConvertor.ToInt32(__moClass));
            propTable.Add("MoDId", __moDId);

            // 车间订单计划单据同步范围控制优化
            propTable.Add("AuditStatusNA", __auditStatusNA);
            propTable.Add("AuditStatusST", __auditStatusST);
            
            #region 2008.10.14
            propTable.Add("SAllCode", __allCode.Start);
            propTable.Add("EAllCode", __allCode.End);
            propTable.Add("SDueDate", __dueDate.Start);
            propTable.Add("EDueDate", __dueDate.End);
            propTable.Add("IsAudit", __isaudit);
            propTable.Add("SSortSeq", __sortSeq.Start);
            propTable.Add("ESortSeq", __sortSeq.End);
            propTable.Add("SSoSeq", __soSeq.Start);
            propTable.Add("ESoSeq", __soSeq.End);
            propTable.Add("SExSeq", __exSeq.Start);
            propTable.Add("EExSeq", __exSeq.End);
            #endregion
            // Reset after the value is copied into propTable, so a later load without a new MoDId
            // is not limited to one line.
            __moDId = -1;

            __ds = MOMExecutor.BFMomProcess_GetMOProcessBaseData(propTable, this);
            if (__ds != null)
            {
                string filter = _GetDisplayValue(__filter);
                foreach (DataRow dr in __ds.Tables["MOProcessBaseData"].Rows)
                {
                    // Every loaded row starts unticked, so no action touches a row until the user
                    // selects it.
                    dr["Flag"] = false;
                    // MOPO is looked up through EnumMoClassQuery; every other class value is cast
                    // to EnumMoClass for its display text.
                    if (DataConvertor.ToInt16(dr["MoClass"]) == (int)EnumMoClassQuery.MOPO)
                        dr["DMoClass"] = _GetDisplayValue(EnumMoClassQuery.MOPO);
                    else
                        dr["DMoClass"] = _GetDisplayValue((EnumMoClass)DataConvertor.ToInt16(dr["MoClass"]));

                    dr["DStatus"] = _GetDisplayValue((EnumStatus)DataConvertor.ToInt16(dr["Status"]));
                    dr["DBomType"] = _GetDisplayValue((EnumBOMCatalogType)DataConvertor.ToInt16(dr["BomType"]));
                    dr["DRountingType"] = _GetDisplayValue((EnumPRoutingCatalogType)DataConvertor.ToInt16(dr["RountingType"]));
                    dr["DSoType"] = _GetDisplayValue((EnumSoType)DataConvertor.ToInt16(dr["SoType"]));
                    // QcFlag is overwritten in place with its display text, so after a load the
                    // column holds the text rather than the raw flag.
                    dr["QcFlag"] = _GetDisplayValue(DataConvertor.ToBoolean(dr["QcFlag"]));
                }
                // Adds CanEdit and SoCodeSeq and accepts changes; it runs before the dataset is
                // returned, so the grid gets the added columns.
                _InitDataSoucre(__ds);
                return __ds;
            }
            else
                return new MOProcessBaseDataDs();
        }

        /// <summary>
        /// Adds the columns the Gantt reads and fills them row by row. It adds the columns with
        /// Columns.Add, which throws on a name already present, so it expects a freshly loaded
        /// dataset.
        /// </summary>
        protected override void _InitDataSoucre(DataSet ds)
        {
            // Global option read once; when it is on, STA lines that have SfcFlag set and are not
            // MOPO become read-only.
            bool updMoDate = MParameters.Instance.UpdMoDateFlag;
            ds.Tables["MOProcessBaseData"].Columns.Add("CanEdit", typeof(string));
            ds.Tables["MOProcessBaseData"].Columns.Add("SoCodeSeq", typeof(string));
            // Dates are made writable so SetChanges can store dragged Gantt dates in the rows.
            ds.Tables["MOProcessBaseData"].Columns["StartDate"].ReadOnly = false;
            ds.Tables["MOProcessBaseData"].Columns["DueDate"].ReadOnly = false;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // A missing calendar id is filled with 1 so the node text built later carries a
                // value in that field.
                if (dr["calendarid"] == DBNull.Value)
                    dr["calendarid"] = 1;

                int status = Convert.ToInt16(dr["Status"]);
                bool sfcFlag = Convert.ToBoolean(dr["SfcFlag"]);
                int moClass = Convert.ToInt16(dr["MoClass"]);
                // CLS gives "N". For example, status STA with SfcFlag true, class MOMO and the
                // option on gives "N"; the same row with the option off gives "Y".
                string value = ((status != (int)EnumStatus.CLS) &&
                    !(status == (int)EnumStatus.STA && sfcFlag && moClass != (int)EnumMoClassQuery.MOPO && updMoDate)) ? "Y" : "N";

                dr["CanEdit"] = value;

                if (dr["SoCode"] != DBNull.Value && dr["SoSeq"] != DBNull.Value)
                    dr["SoCodeSeq"] = Convert.ToString(dr["SoCode"]) + "/" + Convert.ToString(dr["SoSeq"]);
                else
                    dr["SoCodeSeq"] = string.Empty;
            }
            // Accepts __ds, the field, not the ds argument; _LoadData passes __ds, so all rows
            // start Unchanged and only later date edits show as Modified.
            __ds.AcceptChanges();
        }

        protected override DataSet _GetGantData(string angleType, string sortType)
        {
            // Accepting first clears any pending Modified state, so Flag ticks made through
            // SelectAll are not later taken for date edits.
            __ds.AcceptChanges();
            // Only ticked rows go into the chart; Flag is filtered as 1.
            return _GetGantData(__ds, angleType, sortType, "Flag = 1");
        }

        //批量更新起始与完工时间
        public void UpdateStartEndDate()
        {
            // __notprocessId is not cleared here, and GetError skips printing it for "Graph".
            __succId.Clear();
            __lostId.Clear();
            __lostCnt.Clear();
            string userId = ClientUserContext.Instance.UserId;
            // The login date and user go to the server with every update.
            DateTime currentDate = ClientUserContext.Instance.LoginDate;

            foreach (DataRow row in __ds.Tables["MOProcessBaseData"].Rows)
            {
                // Modified rows are the ones SetChanges touched since the last AcceptChanges;
                // Unchanged rows are skipped.
                if (row.RowState == DataRowState.Modified)
                {
                    DateTime startDate = Convert.ToDateTime(row["StartDate"]);
                    DateTime endDate = Convert.ToDateTime(row["DueDate"]);
                    int moClass = Convert.ToInt16(row["MoClass"]);
                    int moDId = Convert.ToInt32(row["MoDId"]);
                    // ufts1 is cast straight to byte[]; a value of another type or DBNull throws
                    // here.
                    byte[] ufts = (byte[])(row["ufts1"]);

                    // A return of 1 counts as success; any other value is kept as the failure
                    // code, and GetError maps -1 and 0 to messages for "Graph".
                    int rt = MOMExecutor.BFMomProcess_UpdateStartEndDate(moDId, startDate, endDate, userId, currentDate, ufts, this);

                    if (rt == 1)
                        __succId.Add(moDId);
                    else
                    {
                        __lostId.Add(moDId);
                        __lostCnt.Add(moDId, rt);
                    }
                }
            }
            // Logs the successful lines first, then builds the "Graph" message set from the same
            // lists.
            __SaveVariation("Graph");
            object[] errMsg = GetError("Graph");
            _PushMessInfos(errMsg);

        }

        /// <summary>
        /// Writes dates dragged on the Gantt back into the line, which marks the row Modified for
        /// UpdateStartEndDate. It expects a matching row, since drs[0] throws when the Select finds
        /// none.
        /// </summary>
        public void SetChanges(int moDId, DateTime startDate, DateTime endDate)
        {
            DataRow[] drs = __ds.Tables["MOProcessBaseData"].Select("modid = " + moDId);
            drs[0]["StartDate"] = startDate;
            drs[0]["DueDate"] = endDate;
        }

        /// <summary>
        /// Builds a parent node string: the id, the structure code, a run of empty fields, then the
        /// parent code. For example id 12, code "A" and parent "SO1/3" give "12;A;;…;SO1/3".
        /// </summary>
        protected override string _GetParentNode(string parentCode, string stuctCode, int id)
        {
            string key = "ID;Structurecode" + ";;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;" + "SoCodeSeq";
            // The placeholders are replaced in order ID, Structurecode, SoCodeSeq, so a structure
            // code that contains the text "SoCodeSeq" would itself be replaced in the last step.
            key = key.Replace("ID", Convert.ToString(id));
            key = key.Replace("Structurecode", stuctCode);
            key = key.Replace("SoCodeSeq", parentCode);
            return key;
        }

        /// <summary>
        /// Extends the base node text with fields each ended by ';'. A field is known only by its
        /// position, so inserting or moving one shifts every field after it.
        /// </summary>
        protected override string _GetNodeData(DataRowView drv, string structCode, int id)
        {
            StringBuilder data = new StringBuilder(base._GetNodeData(drv, structCode, id));
            //并拼加日期信息
            data.Append(_GetColumnData(drv, "StartDate", "Date") + ";");
            data.Append(_GetColumnData(drv, "DueDate", "Date") + ";");
            data.Append(drv["MoCode"] + ";");
            data.Append(drv["SortSeq"] + ";");
            data.Append(drv["MoId"] + ";");
            data.Append(drv["MoDId"] + ";");
            data.Append(_GetColumnData(drv, "InvCode", "String") + ";");
            data.Append(_GetColumnData(drv, "InvName", "String") + ";");
            data.Append(_GetColumnData(drv, "InvStd", "String") + ";");
            data.Append(_GetColumnData(drv, "InvAddCode", "String") + ";");

            // Ten free-item fields, InvFree_1 to InvFree_10, are added in order.
            for (int i = 1; i <= 10; i++)
                data.Append(_GetColumnData(drv, "InvFree_" + i, "String") + ";");

            data.Append(_GetColumnData(drv, "WcCode", "String") + ";");
            data.Append(_GetColumnData(drv, "Description", "String") + ";");
            data.Append(_GetColumnData(drv, "DailyQty", "Num") + ";");
            data.Append(_GetColumnData(drv, "Days", "Num") + ";");
            data.Append(_GetColumnData(drv, "UnitCode", "String") + ";");
            data.Append(_GetColumnData(drv, "MrpQty", "Num") + ";");
            data.Append(_GetColumnData(drv, "Qty", "Num") + ";");
            data.Append(_GetColumnData(drv, "MDeptCode", "String") + ";");
            data.Append(_GetColumnData(drv, "DeptName", "String") + ";");
            data.Append(_GetColumnData(drv, "SoCode", "String") + ";");
            data.Append(_GetColumnData(drv, "SoSeq", "String") + ";");

            //加入订单类型(外委单/制造订单)
            string key = _GetColumnData(drv, "DMoClass", "String");
            // The DMoClass text is parsed as a 16-bit number, and that number's display value is
            // appended; Convert.ToInt16 throws on text that is not numeric.
            EnumMoClassQuery enMoClass = (EnumMoClassQuery)Convert.ToInt16(key);
            data.Append(DisplayEnumConvert.Instance.GetDisplayValue(enMoClass) + ";");

            //订单状态
            key = _GetColumnData(drv, "DStatus", "String");
            // Same handling for DStatus: parsed to a number, then cast to EnumStatus for its
            // display text.
            EnumStatus enStatus = (EnumStatus)Convert.ToInt16(key);
            data.Append(DisplayEnumConvert.Instance.GetDisplayValue(enStatus) + ";");

            //日历ID
            data.Append(_GetColumnData(drv, "CalendarId", "String") + ";");

            // SoCode appears a second time here, after the calendar id, at its own position in the
            // field sequence.
            data.Append(_GetColumnData(drv, "SoCode", "String") + ";");
            // CanEdit ("Y" or "N") and the raw Status close the record.
            data.Append(_GetColumnData(drv, "CanEdit", "String") + ";");
            data.Append(_GetColumnData(drv, "Status", "String") + ";");
            return data.ToString();
        }

        /// <summary>
        /// Picks the ticked, non-deleted lines that the given action may process and returns their
        /// MoDIds in table order. Ticked lines that fit no rule go to __notprocessId. All result
        /// lists and __MoCode are cleared first.
        /// </summary>
        private int[] __InitMoDid(string type)
        {
            ArrayList list = new ArrayList();
            __MoCode.Clear();
            __succId.Clear();
            __lostId.Clear();
            __lostCnt.Clear();
            __notprocessId.Clear();
            foreach (MOProcessBaseDataDs.MOProcessBaseDataRow row in __ds.MOProcessBaseData.Rows)
            {
                // Deleted rows are skipped before any column is read, since reading a deleted
                // row's current values throws.
                if (row.RowState == DataRowState.Deleted)
                    continue;
                if (row.Flag)
                {
                    // VerifyState and iswfcontrolled are converted with Convert.ToInt16, which
                    // throws on DBNull, so ticked rows need both columns filled.
                    int status = DataConvertor.ToInt16(row.Status);
                    int verifyState = Convert.ToInt16(row["VerifyState"]);
                    int wfControl = Convert.ToInt16(row["iswfcontrolled"]);
                    //审核： 订单状态为开立或发放时执行下发系列操作
                    if ((status == (int)EnumStatus.NA || status == (int)EnumStatus.RLS) && type == "RLS")
                    {
                        list.Add(row.MoDId);
                        continue;
                    }
                    //弃审： 订单状态为审核时
                    if (status == (int)EnumStatus.STA && type == "UNR")
                    {
                        list.Add(row.MoDId);
                        continue;
                    }
                    //新建的订单需审核以后才能提交
                    bool verifyFlag = false;
                    // For "Submit", NA or RLS lines qualify when VerifyState is VNA, or when it is
                    // VSucc and the line is not workflow-controlled; VSucc lines with
                    // iswfcontrolled 1 are skipped.
                    if (status == (int)EnumStatus.NA || status == (int)EnumStatus.RLS)
                    {
                        if (
                                type == "Submit"
                                && (
                                        verifyState == (int)EnumVerifyState.VNA ||
                                        (verifyState == (int)EnumVerifyState.VSucc && wfControl == 0)
                                   )
                            )
                        {
                            verifyFlag = true;
                        }
                    }

                    if (verifyFlag)
                    {
                        list.Add(row.MoDId);
                        continue;
                    }

                    // For "UnSubmit", the order code is also kept so UnSubmit can pass it with the
                    // id at the same index.
                    if ((status == (int)EnumStatus.NA || status == (int)EnumStatus.RLS) 
                        && type == "UnSubmit"
                        )
                    {
                        list.Add(row.MoDId);
                        __MoCode.Add(row.MoCode);
                        continue;
                    }
                    //关闭： 订单状态为审核时执行下发系列操作
                    if (status == (int)EnumStatus.STA && type == "CLS")
                    {
                        list.Add(row.MoDId);
                        continue;
                    }
                    //反关闭： 订单状态为关闭时
                    if (status == (int)EnumStatus.CLS && type == "UNC")
                    {
                        list.Add(row.MoDId);
                        continue;
                    }
                    // For "DCL", STA lines are added to the list and also recorded as not
                    // processed, so a failed DCL message lists them.
                    if (status == (int)EnumStatus.STA && type == "DCL")
                    {
                        list.Add(row.MoDId);
                        __notprocessId.Add(row.MoDId);
                        continue;
                    }

                    // "Del" and "Refresh" take NA or RLS lines, the same rule Del and Refresh
                    // apply themselves.
                    if ((status == (int)EnumStatus.NA || status == (int)EnumStatus.RLS) && (type == "Del" || type == "Refresh"))
                    {
                        list.Add(row.MoDId);
                        continue;
                    }
                    // Reached when no rule matched, e.g. a CLS line under "RLS", so GetError
                    // reports it among the failures.
                    __notprocessId.Add(row.MoDId);

                }
            }
            // The ArrayList is copied into an int array so the server calls get a plain id list.
            int[] mids = new int[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                mids[i] = (int)list[i];
            }
            return mids;
        }

        /// <summary>
        /// Returns the Ufts strings of ticked NA or RLS lines for "RLS" or "Submit"; for other
        /// types the array is empty. Unlike __InitMoDid it does not skip deleted rows.
        /// </summary>
        private string[] __InitUfts(string type)
        {
            ArrayList list = new ArrayList();
            foreach (MOProcessBaseDataDs.MOProcessBaseDataRow row in __ds.MOProcessBaseData.Rows)
            {
                if (row.Flag)
                {
                    int status = DataConvertor.ToInt16(row.Status);
                    if ((status == (int)EnumStatus.NA || status == (int)EnumStatus.RLS) && (type == "RLS" || type == "Submit"))
                        list.Add(row.Ufts);
                }
            }
            string[] ufts = new string[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                ufts[i] = (string)list[i];
            }
            return ufts;
        }

        //提交、弃提交OP的ufts时不需要判断状态
        private ArrayList __InitUfts()
        {
            // Collects ufts2 of ticked NA or RLS lines in table order, so UnSubmit can pair index
            // i here with index i of the ids from __InitMoDid("UnSubmit"), which picks the same
            // lines.
            ArrayList list = new ArrayList();
            foreach (MOProcessBaseDataDs.MOProcessBaseDataRow row in __ds.MOProcessBaseData.Rows)
            {
                if (row.Flag)
                {
                    int status = Convert.ToInt16(row["Status"]);
                    if (status == (int)EnumStatus.NA || status == (int)EnumStatus.RLS)
                        list.Add(row["ufts2"]);
                }
            }
            return list;
        }

        /// <summary>
        /// 删除选择的订单行
        /// </summary>
        /// <param name="moDid">订单内码</param>
        private void __DeleteRecord(int[] moDid)
        {
            // Every row with the id is deleted locally; the rows stay in the table as Deleted
            // until changes are accepted.
            for (int i = 0; i < moDid.Length; i++)
            {
                DataRow[] drs = __ds.MOProcessBaseData.Select("MoDid = " + moDid[i]);
                for (int j = drs.Length - 1; j >= 0; j--)
                {
                    drs[j].Delete();//对datarow反向删除，防止表列是动态变化的
                }
            }
        }

        /// <summary>
        /// Runs one status action over the ticked lines. The order matters: __action is set before
        /// __InitProcessInfo because each row's Type is decided from it, the server and audit steps
        /// fill the result lists, and __ProcessOther adds the skipped lines before logging and
        /// messages.
        /// </summary>
        private void __ExecMPCommand(string aActionFlag, string aVariationFlag)
        {
            // The temp table is created once and reused; __InitProcessInfo clears its rows for
            // each run.
            if (__tmpDs == null)
                __CreateTmpTable();

            __action = aActionFlag;
            __InitProcessInfo();

            // Audit sends Type 0 rows to the server as "RLS" and Type 1 rows to BatchAudit;
            // UnAudit uses "UNR" and BatchAbandon; UnClose has only the server step.
            switch (aActionFlag)
            {
                case "Audit":
                    __MoProcByType("RLS");
                    __BatchAudit();
                    break;
                case "UnAudit":
                    __MoProcByType("UNR");
                    __BatchUnAudit();
                    break;
                case "UnClose":
                    __MoProcByType("UNC");
                    break;
            }
            // Rows whose Type stayed null match none of the Type filters and appear in no result
            // list.
            __ProcessOther();
            __SaveVariation(aVariationFlag);
            object[] errMsg = GetError(aVariationFlag);
            _PushMessInfos(errMsg);
        }

        /// <summary>
        /// Audits the ticked lines; messages are built under the "RLS" keys.
        /// </summary>
        public void MPSetRLS()//发放
        {
            __ExecMPCommand("Audit", "RLS");
        }

        /// <summary>
        /// Reverses the audit; messages use the "UNR" keys.
        /// </summary>
        public void MPSetUNR() //反发放
        {
            __ExecMPCommand("UnAudit", "UNR");
        }

        /// <summary>
        /// Reopens closed lines; messages use the "UNC" keys.
        /// </summary>
        public void MPSetUNC() //反关闭
        {
            __ExecMPCommand("UnClose", "UNC");
        }

        /// <summary>
        /// "true" after MPSetCLS found close data with at least one line, otherwise "false"; read
        /// through CLS.
        /// </summary>
        private string __cls = "false";
        /// <summary>
        /// Fetches close data for the ticked STA lines. On a null or empty result it leaves CLS as
        /// "false" and pushes GetError("CLS"), which names the lines __InitMoDid set aside.
        /// </summary>
        public void MPSetCLS()//关闭
        {
            __clsData = null;
            __cls = "false";
            int[] mids;
            try
            {
                mids = __InitMoDid("CLS");
                __clsData = MOMExecutor.BFMomProcess_GetMOProcessCLSData(mids, this);
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("The MOrder entity object is null", ex);
            }

            // Set to "true" first and cleared again by either failure branch, so a null __clsData
            // never leaves "true".
            __cls = "true";
            if (__clsData == null)
            {
                __cls = "false";
                object[] errMsg = GetError("CLS");
                _PushMessInfos(errMsg);
            }
            else if (__clsData.MOCLSData.Count < 1)
            {
                __cls = "false";
                object[] errMsg = GetError("CLS");
                _PushMessInfos(errMsg);
            }

        }
        /// <summary>
        /// Text form of the last MPSetCLS outcome.
        /// </summary>
        public string CLS { get { return __cls; } }

        /// <summary>
        /// Same "true"/"false" text flag for MPSetDCL, read through DCL.
        /// </summary>
        private string __dcl = "false";
        /// <summary>
        /// Fetches DCL data for the ticked STA lines in the same way as MPSetCLS, including the
        /// same failure messages under "DCL".
        /// </summary>
        public void MPSetDCL()
        {
            __dclData = null;
            __dcl = "false";
            int[] mids;
            try
            {
                // For "DCL" __InitMoDid also marks each STA line as not processed, so the failure
                // message names those lines.
                mids = __InitMoDid("DCL");
                __dclData = MOMExecutor.BFMomProcess_GetMOProcessDCLData(mids, this);
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("The MOrder entity object is null", ex);
            }

            __dcl = "true";
            if (__dclData == null)
            {
                __dcl = "false";
                object[] errMsg = GetError("DCL");
                _PushMessInfos(errMsg);
            }
            else if (__dclData.MODCLData.Count < 1)
            {
                __dcl = "false";
                object[] errMsg = GetError("DCL");
                _PushMessInfos(errMsg);
            }

        }
        public string DCL { get { return __dcl; } }

        /// <summary>
        /// Deletes ticked NA or RLS lines one server call each; other ticked lines are recorded as
        /// not processed. The local rows are not removed here, so GetError and __SaveVariation can
        /// still find their codes.
        /// </summary>
        public void Del()
        {
            __succId.Clear();
            __lostId.Clear();
            __lostCnt.Clear();
            __notprocessId.Clear();
            foreach (MOProcessBaseDataDs.MOProcessBaseDataRow row in __ds.MOProcessBaseData.Rows)
            {
                if (row.Flag)
                {
                    int status = DataConvertor.ToInt16(row.Status);
                    if (status == (int)EnumStatus.NA || status == (int)EnumStatus.RLS)
                    {
                        // The call gets a table of the row's key values from __GetRowData; 1 means
                        // deleted, any other value is kept as the failure code.
                        int rt = MOMExecutor.BFMomProcess_MODeleteProcess(__GetRowData(row), this);
                        int moid = row.MoDId;
                        if (rt == 1)
                        {
                            __succId.Add(moid);
                        }
                        else
                        {
                            __lostId.Add(moid);
                            __lostCnt.Add(moid, rt);
                        }
                    }
                    else
                        __notprocessId.Add(row.MoDId);
                }
            }
            // Logging for "Del" checks whether the order code still exists on the server to pick
            // the logged status.
            __SaveVariation("Del");
            object[] errMsg = GetError("Del");
            _PushMessInfos(errMsg);
        }

        /// <summary>
        /// Refreshes ticked open or released orders one call each. The result lists are cleared
        /// first, so only this run's results are reported.
        /// </summary>
        public void Refresh()
        {
            __succId.Clear();
            __lostId.Clear();
            __lostCnt.Clear();
            __notprocessId.Clear();
            // Same NA or RLS rule as Del, but only ticked rows are considered; the row id goes to
            // exactly one of the three lists.
            foreach (MOProcessBaseDataDs.MOProcessBaseDataRow row in __ds.MOProcessBaseData.Rows)
            {
                if (row.Flag)
                {
                    if (row.Status == (int)EnumStatus.NA || row.Status == (int)EnumStatus.RLS)
                    {
                        int rt = MOMExecutor.BFMomProcess_MORefreshProcess(__GetRowData(row), this);
                        int moid = row.MoDId;
                        if (rt == 1)
                        {
                            __succId.Add(moid);
                        }
                        else
                        {
                            __lostId.Add(moid);
                            __lostCnt.Add(moid, rt);
                        }
                    }
                    else
                        __notprocessId.Add(row.MoDId);
                }
            }
            // Logs, then builds messages with the "Refresh" keys; every failure gets one fixed key
            // whatever its code.
            __SaveVariation("Refresh");
            object[] errMsg = GetError("Refresh");
            _PushMessInfos(errMsg);
        }

        //批量提交工序
        public void Submit()
        {
            // __InitMoDid clears the result lists and returns ids in table order; FindByMoDId then
            // finds each line again for its ufts2.
            int[] mids = __InitMoDid("Submit");

            //批量执行
            for (int i = 0; i < mids.Length; i++)
            {
                // The order's own ufts2 value is cast to byte[]. A value of any other type throws here.
                Hashtable dataTable = MOMExecutor.BFMomProcess_Submit(mids[i], (byte[])__ds.MOProcessBaseData.FindByMoDId(mids[i])["ufts2"], this);
                // The server answers with a table: YN says success and Cnt is the failure code,
                // where GetError maps 0 and -1 to their own keys and anything else to a general
                // one.
                bool flag = (bool)dataTable["YN"];
                int cnt = Convert.ToInt32(dataTable["Cnt"]);
                if (flag)
                {
                    __succId.Add(mids[i]);
                }
                else
                {
                    __lostId.Add(mids[i]);
                    __lostCnt.Add(mids[i], cnt);
                }
            }

            // No logging step runs for Submit; only messages are pushed.
            object[] errMsg = GetError("Submit");
            _PushMessInfos(errMsg);
        }

        //批量弃提交工序
        public void UnSubmit()
        {
            // Ids, codes and ufts values are paired by index i, which holds because all three come
            // from ticked NA or RLS lines in the same table order.
            int[] mids = __InitMoDid("UnSubmit");
            ArrayList ufts = __InitUfts();

            //批量执行
            for (int i = 0; i < mids.Length; i++)
            {
                // __MoCode[i] comes from the same __InitMoDid pass, so code and id refer to the
                // same line.
                Hashtable dataTable = MOMExecutor.BFMomProcess_UnSubmit(mids[i], __MoCode[i].ToString(), (byte[])ufts[i], this);

                bool flag = (bool)dataTable["YN"];
                int cnt = Convert.ToInt32(dataTable["Cnt"]);
                if (flag)
                {
                    __succId.Add(mids[i]);
                }
                else
                {
                    __lostId.Add(mids[i]);
                    __lostCnt.Add(mids[i], cnt);
                }
            }

            // Like Submit, nothing is logged; failures with Cnt 0 or -1 get their own keys.
            object[] errMsg = GetError("UnSubmit");
            _PushMessInfos(errMsg);
        }
        /// <summary>
        /// “关闭”、“反关闭”、“审核”、“反审核”执行结果提醒
        /// </summary>
        protected object[] GetError(string __type)
        {
            // Builds the message array in order: a header with counts, success lines, failure
            // lines by code, then skipped lines, with "\r\n" entries between the groups.
            ArrayList msgTable = new ArrayList();
            int moId;
            MOProcessBaseDataDs.MOProcessBaseDataRow row;
            // The header appears only when something happened; its first number is the success
            // count and its second is failures plus skipped. For example 3 succeeded, 1 failed and
            // 2 skipped give arguments 3 and 3.
            if (__succId.Count > 0 || __lostId.Count > 0 || __notprocessId.Count > 0)
            {
                string msgkey = string.Empty;
                if (__type == "RLS")
                    msgkey = "U8.MOM.1013059";
                else if (__type == "UNR")
                    msgkey = "U8.MOM.1013060";
                else if (__type == "UNC")
                    msgkey = "U8.MOM.1013073";
                else if (__type == "Graph")
                    msgkey = "U8.MOM.1013081";
                else if (__type == "Del")
                    msgkey = "U8.MOM.1013095";
                else if (__type == "Submit")
                    msgkey = "U8.MOM.1013118";
                else if (__type == "UnSubmit")
                    msgkey = "U8.MOM.1013121";
                else if (__type == "Refresh")
                    msgkey = "U8.MOM.1013138";
                // Types without a header key, such as "CLS" and "DCL", add no header.
                if (msgkey.Length > 0)
                    msgTable.Add(CResource.CreateResource(msgkey, __succId.Count, __lostId.Count + __notprocessId.Count));
            }
            // CLS and DCL get one fixed resource line instead, added even when all lists are
            // empty.
            if (__type == "CLS" || __type == "DCL")
                msgTable.Add(CResource.CreateResource("U8.MOM.1019998"));

            msgTable.Add("\r\n");
            // Success lines show the line's MoCode and SortSeq; ids whose row is gone from __ds
            // are silently left out.
            foreach (object temp in __succId)
            {
                moId = (int)temp;
                row = __ds.MOProcessBaseData.FindByMoDId(moId);
                if (row != null)
                {
                    string msgkey = string.Empty;
                    if (__type == "RLS")
                    {
                        msgkey = "U8.MOM.1013066";
                    }
                    else if (__type == "UNR")
                    {
                        msgkey = "U8.MOM.1013068";
                    }
                    else if (__type == "UNC")
                    {
                        msgkey = "U8.MOM.1013072";
                    }
                    else if (__type == "Graph")
                    {
                        msgkey = "U8.MOM.1013082";
                    }
                    else if (__type == "Del")
                    {
                        msgkey = "U8.MOM.1013096";
                    }
                    else if (__type == "Submit")
                    {
                        msgkey = "U8.MOM.1013119";
                    }
                    else if (__type == "UnSubmit")
                    {
                        msgkey = "U8.MOM.1013122";
                    }
                    else if (__type == "Refresh")
                    {
                        msgkey = "U8.MOM.1013139";
                    }

                    if (msgkey.Length > 0)
                        msgTable.Add(CResource.CreateResource(msgkey, row.MoCode, row.SortSeq));
                }
            }
            // The separator follows a group only when that group had entries.
            if (__succId.Count > 0)
                msgTable.Add("\r\n");
            foreach (object temp in __lostId)
            {
                moId = (int)temp;
                row = __ds.MOProcessBaseData.FindByMoDId(moId);
                if (row != null)
                {
                    string msgkey = string.Empty;
                    // A missing code reads as null, which Convert.ToInt32 turns into 0.
                    int cnt = Convert.ToInt32(__lostCnt[moId]);
                    if (__type == "RLS")
                    {
                        // Codes 4 and 5 come from __ProcessBatchInfo (no result node, audit
                        // refused), so a refused batch audit maps to the second key and a missing
                        // answer to the fourth; codes outside 0 to 6 leave msgkey empty and print
                        // nothing.
                        switch (cnt)
                        {
                            case 0:
                                msgkey = "U8.MOM.1013079";
                                break;
                            case 1:
                            case 5:
                                msgkey = "U8.MOM.1013067";
                                break;
                            case 2:
                            case 3:
                                msgkey = "U8.MOM.1013106";
                                break;
                            case 4:
                                msgkey = "U8.MOM.1013125";
                                break;
                            case 6:
                                msgkey = "U8.MOM.1013126";
                                break;
                        }

                    }
                    else if (__type == "UNR")
                    {
                        switch (cnt)
                        {
                            case 0:
                                msgkey = "U8.MOM.1013079";
                                break;
                            case 1:
                            case 5:
                                msgkey = "U8.MOM.1013069";
                                break;
                            case 2:
                            case 3:
                                msgkey = "U8.MOM.1013106";
                                break;
                            case 4:
                                msgkey = "U8.MOM.1013125";
                                break;
                            case 6:
                                msgkey = "U8.MOM.1013126";
                                break;
                        }
                    }
                    else if (__type == "UNC")
                    {
                        switch (cnt)
                        {
                            case 0:
                                msgkey = "U8.MOM.1013079";
                                break;
                            case 1:
                                msgkey = "U8.MOM.1013159";
                                break;
                        }
                    }
                    else if (__type == "Graph")
                    {
                        // "Graph" maps only -1 and 0; other codes print no line.
                        if (cnt == -1)
                            msgkey = "U8.MOM.1013083";
                        else if (cnt == 0)
                            msgkey = "U8.MOM.1013079";
                    }
                    else if (__type == "Del")
                    {
                        if (cnt == 0)
                            msgkey = "U8.MOM.1013079";
                        else
                            msgkey = "U8.MOM.1013097";
                    }
                    else if (__type == "Submit")
                    {
                        if (cnt == 0)
                            msgkey = "U8.MOM.1013079";
                        else if (cnt == -1)
                            msgkey = "U8.MOM.1013120";
                        else
                            msgkey = "U8.MOM.1013117";
                    }
                    else if (__type == "UnSubmit")
                    {
                        if (cnt == 0)
                            msgkey = "U8.MOM.1013079";
                        else if (cnt == -1)
                            msgkey = "U8.MOM.1013120";
                        else
                            msgkey = "U8.MOM.1013123";
                    }
                    else if (__type == "Refresh")
                    {
                        // Every Refresh failure uses the same key.
                        msgkey = "U8.MOM.1013140";
                    }
                    if (msgkey.Length > 0)
                        msgTable.Add(CResource.CreateResource(msgkey, row.MoCode, row.SortSeq));
                }
            }
            if (__lostId.Count > 0)
                msgTable.Add("\r\n");
            // Skipped lines are not printed for "Graph", although the header count still includes
            // them.
            if (__type != "Graph")
            {
                foreach (object temp in __notprocessId)
                {
                    moId = (int)temp;
                    row = __ds.MOProcessBaseData.FindByMoDId(moId);
                    if (row != null)
                        msgTable.Add(CResource.CreateResource("U8.MOM.1013106", row.MoCode, row.SortSeq));
                }
            }

            // The caller passes the array to _PushMessInfos.
            return msgTable.ToArray();
        }

        /// <summary>
        /// Packs the values Del and Refresh send to the server into a table keyed by name.
        /// </summary>
        private Hashtable __GetRowData(MOProcessBaseDataDs.MOProcessBaseDataRow dr)
        {
            Hashtable data = new Hashtable();
            data.Add("Status", dr.Status);
            data.Add("MoDId", dr.MoDId);
            data.Add("partId", dr.PartId);
            data.Add("OrdFlag", dr.OrdFlag);
            data.Add("Qty", dr.Qty);
            data.Add("DueDate", dr.DueDate);
            data.Add("MoClass", dr.MoClass);
            // Null ids and a null PlanCode are sent as 0 or an empty string, so the server gets no
            // DBNull for them.
            data.Add("SoDId", dr.IsSoDIdNull() ? 0 : dr.SoDId);
            data.Add("SoType", dr.SoType);
            data.Add("Ufts", dr.Ufts);
            data.Add("InvCode", dr.InvCode);
            if (dr.IsPlanCodeNull())
                data.Add("PlanCode", string.Empty);
            else
                data.Add("PlanCode", dr.PlanCode);
            data.Add("MrpQty", dr.MrpQty);
            // The indexer is used here, so these two keys overwrite rather than throw if already
            // present.
            data["SourceQCId"]=dr.IsSourceQCIdNull()?0:dr.SourceQCId;
            data["SourceQCDId"]=dr.IsSourceQCDIdNull()?0:dr.SourceQCDId;
            return data;
        }

        /// <summary>
        /// Messages from this screen are shown in a dialog.
        /// </summary>
        protected override EnumDPInfoShowType _CheckErrorShowType
        {
            get { return EnumDPInfoShowType.Dialog; }
        }

        /// <summary>
        /// Writes one log entry per successful order code when any of the three logging options is
        /// on. It compares only with the previous code, so ids for codes A, A, B log twice, while
        /// A, B, A log three times.
        /// </summary>
        private void __SaveVariation(string __type)
        {
            string lastCode = string.Empty;
            if (MParameters.Instance.Options.MoLogNAStatus || MParameters.Instance.Options.MoLogFMStatus || MParameters.Instance.Options.MoLogOPStatus)
            {
                foreach (int moId in __succId)
                {
                    DataRow[] drs = __ds.MOProcessBaseData.Select("MoDId = " + moId);
                    if (drs.Length > 0)
                    {
                        // The direct casts to string and int throw if MoCode or MoId is DBNull.
                        if (lastCode != (string)drs[0]["MoCode"])
                        {
                            lastCode = (string)drs[0]["MoCode"];
                            // After a delete, a code still found on the server (id above 0) is
                            // logged as D with 1, 1; otherwise as DF with 0, 0.
                            if (__type == "Del")
                            {
                                if (MOMExecutor.BFMom_GetMoIdByCode(lastCode, this) > 0)
                                    MOMExecutor.BFMomProcess_SaveVariation((int)drs[0]["MoId"], lastCode, EnumVariationStatus.D, EnumVariationMode.O, 1, 1, this);
                                else
                                    MOMExecutor.BFMomProcess_SaveVariation((int)drs[0]["MoId"], lastCode, EnumVariationStatus.DF, EnumVariationMode.O, 0, 0, this);
                            }
                            else
                                MOMExecutor.BFMomProcess_SaveVariation((int)drs[0]["MoId"], lastCode, EnumVariationStatus.D, EnumVariationMode.O, 1, 1, this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Holds one row per ticked line for a status action, with its Type code and the keys later
        /// put into the batch XML and sent to the server.
        /// </summary>
        private void __CreateTmpTable()
        {
            __tmpDs = new DataTable();
            __tmpDs.Columns.Add("Type", typeof(int)); //0表示操作成功，1表示需审批（前审批后更新），2表示不需下达
            __tmpDs.Columns.Add("Ufts", typeof(string));
            __tmpDs.Columns.Add("MoDId", typeof(int));
            __tmpDs.Columns.Add("MoId", typeof(int));
            __tmpDs.Columns.Add("SortSeq", typeof(int));
            __tmpDs.Columns.Add("VerifyState", typeof(int));
            __tmpDs.Columns.Add("ReturnCount", typeof(int));
            __tmpDs.Columns.Add("MoCode", typeof(string));
            __tmpDs.Columns.Add("MDeptCode", typeof(string));
            __tmpDs.Columns.Add("Procdate", typeof(DateTime));
        }

        /// <summary>
        /// Asks the server whether the submit event of object "MO21" is under workflow control; the
        /// answer feeds the Type decision for every row in the run.
        /// </summary>
        private bool __ControlByWF()
        {
            Hashtable table = new Hashtable();
            table.Add("BizObjectId", "MO21");
            table.Add("BizEventId", "MO21.Submit");
            return BASExecutor.BFBasProcess_ControlByWF(table, this);
        }

        /// <summary>
        /// Clears all results and temp rows, then asks about workflow once and adds each ticked,
        /// non-deleted line to __tmpDs.
        /// </summary>
        private void __InitProcessInfo()
        {
            __succId.Clear();
            __lostId.Clear();
            __lostCnt.Clear();
            __notprocessId.Clear();
            __tmpDs.Clear();
            // One server call per run, not per row.
            bool wf = __ControlByWF();

            foreach (DataRow row in __ds.MOProcessBaseData.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                bool flag = Convert.ToBoolean(row["Flag"]);
                if (flag)
                    __AddRowToTmpTalble(row, wf);
            }
        }

        /// <summary>
        /// Decides the Type of one ticked line and copies its keys. Later checks override earlier
        /// ones: for example, UnAudit on a CLS line first gets 2 from the action check and then
        /// keeps 2 from the CLS check, while UnClose on the same line ends with 0.
        /// </summary>
        private void __AddRowToTmpTalble(DataRow momRow, bool wfcontrol)
        {
            DataRow nrow = __tmpDs.NewRow();
            int verfystate = Convert.ToInt16(momRow["VerifyState"]);
            int returncount = Convert.ToInt16(momRow["ReturnCount"]);
            int status = DataConvertor.ToInt16(momRow["Status"]);
            int wfControl = Convert.ToInt16(momRow["iswfcontrolled"]);
            //审核： 订单状态为开立或发放时执行下发系列操作
            if (((status == (int)EnumStatus.NA || status == (int)EnumStatus.RLS)
                && __action == "Audit") ||
                (status == (int)EnumStatus.STA && __action == "UnAudit"))
            {
                // Under workflow, controlled lines that already passed or failed verification go
                // to the audit service (1), uncontrolled verified lines to the server (0), and
                // uncontrolled unverified lines are skipped (2); other combinations leave Type
                // null.
                if (wfcontrol)
                {
                    if (wfControl == 1
                            &&
                            (verfystate == (int)EnumVerifyState.VSucc
                                || verfystate == (int)EnumVerifyState.VFail)
                            )
                        nrow["Type"] = 1;
                    if (wfControl == 0 && verfystate == (int)EnumVerifyState.VSucc)
                        nrow["Type"] = 0;
                    if (wfControl == 0 && verfystate == (int)EnumVerifyState.VNA)
                        nrow["Type"] = 2;
                }
                else
                {
                    nrow["Type"] = 0;
                }
            }
            // Lines in the wrong status for the action are skipped; for Audit this relies on
            // status values above RLS being later stages.
            if (__action == "Audit" && status > (int)EnumStatus.RLS
                || __action == "UnAudit" && status != (int)EnumStatus.STA
                || __action == "UnClose" && status != (int)EnumStatus.CLS)
            {
                nrow["Type"] = 2;//不能处理
            }
            // A closed line can only be handled by UnClose.
            if (status == (int)EnumStatus.CLS)//已关闭
            {
                nrow["Type"] = (__action == "UnClose" ? 0 : 2);
            }
            // A workflow-controlled line below STA that passed or failed verification is sent to
            // the audit service for UnAudit, replacing the 2 set above.
            if (__action == "UnAudit" && status < (int)EnumStatus.STA && wfControl == 1
                && (verfystate == (int)EnumVerifyState.VFail || verfystate == (int)EnumVerifyState.VSucc))
            {
                nrow["Type"] = 1;
            }
            // For UnAudit on an STA line the workflow column alone decides between the audit
            // service (1) and the server (0), whatever was set above.
            if (__action == "UnAudit" && status == (int)EnumStatus.STA)
            {
                if (wfControl == 1)
                {
                    nrow["Type"] = 1;
                }
                else
                {
                    nrow["Type"] = 0;
                }
            }
            nrow["Ufts"] = momRow["Ufts"];
            nrow["MoDId"] = momRow["MoDId"];
            nrow["MoId"] = momRow["MoId"];
            nrow["SortSeq"] = momRow["SortSeq"];
            nrow["VerifyState"] = momRow["VerifyState"];
            nrow["ReturnCount"] = momRow["ReturnCount"];
            nrow["MoCode"] = momRow["MoCode"];
            nrow["MDeptCode"] = momRow["MDeptCode"];
            // Stamped with local time when the row is queued.
            nrow["Procdate"] = DateTime.Now;
            __tmpDs.Rows.Add(nrow);
        }

        /// <summary>
        /// Wraps one KeySet per row in a BatchKeySet root; __ProcessBatchInfo later matches the
        /// answer by the same VoucherId.
        /// </summary>
        private string __GetBatchXml(DataRow[] drs)
        {
            StringBuilder sb = new StringBuilder("<BatchKeySet>");
            foreach (DataRow dr in drs)
            {
                sb.Append(__GetNodeData(dr));
            }
            sb.Append("</BatchKeySet>");
            return sb.ToString();
        }
        private string __GetNodeData(DataRow dr)
        {
            // Placeholders fill in order: MoDId as VoucherId, MoCode, Ufts, SortSeq and department
            // code; VoucherType is fixed to MO21 and AuthId is left empty.
            const string data = "<KeySet><Key name='VoucherType' value='MO21'/><Key name='VoucherId' value='{0}'/><Key name='AuthId' value=''/><Key name='VoucherCode' value='{1}'/><Key name='Ufts' value='{2}'/><Key name='SortSeq' value='{3}'/><Key name='DeptCode' value='{4}'/></KeySet>";
            // A null department becomes an empty attribute value.
            string deptCode = dr.IsNull("MDeptCode") ? string.Empty : dr["MDeptCode"].ToString();
            return string.Format(data, dr["MoDId"], dr["MoCode"], dr["Ufts"], dr["SortSeq"], deptCode);
        }

        /// <summary>
        /// Sends the Type 1 rows to the audit service in one call and records each result; with no
        /// such rows it returns before loading the service type.
        /// </summary>
        private void __BatchAudit()
        {
            DataRow[] drs = __tmpDs.Select("Type = 1");
            if (drs.Length == 0) return;
            string xml = __GetBatchXml(drs);
            string errMsg = string.Empty;
            // The service type is found by assembly-qualified name at run time, so this assembly
            // does not reference it at build time.
            Type type = Type.GetType("UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy");
            // The third parameter type is System.String&, a by-ref string, which selects the
            // overload whose error text comes back through that argument.
            System.Reflection.MethodInfo method = type.GetMethod("BatchAudit", new Type[] { typeof(string), typeof(SelsaRo.U8.Framework.LoginContext.CalledContext), Type.GetType("System.String&"), typeof(int) });
            object[] param = new object[4] { xml, ClientUserContext.Instance.Context, errMsg, 10 };
            object obj = Activator.CreateInstance(type);
            method.Invoke(obj, param);
            // Reflection copies a by-ref result back into the argument array, so the service's
            // answer is read from param[2], not from errMsg.
            errMsg = param[2].ToString();
            __ProcessBatchInfo(errMsg, drs);
        }

        /// <summary>
        /// Reads the service's answer XML and sorts each sent row into success or failure; it
        /// relies on a Result element under the root for each VoucherId.
        /// </summary>
        private void __ProcessBatchInfo(string auditResult, DataRow[] drs)
        {
            System.Xml.XmlDataDocument doc = new System.Xml.XmlDataDocument();
            // With no resolver, external references in the answer are not loaded.
            doc.XmlResolver = null;
            doc.LoadXml(auditResult);
            __errMsg.Clear();
            foreach (DataRow dr in drs)
            {
                int moDId = Convert.ToInt32(dr["MoDId"]);
                // Looks for a direct child Result of the root whose VoucherId equals the line id,
                // e.g. Result[@VoucherId='57'].
                string searchKey = "Result[@VoucherId='" + moDId + "']";
                System.Xml.XmlNode nd = doc.DocumentElement.SelectSingleNode(searchKey);
                // No answer for a sent line counts as failure code 4.
                if (nd == null)
                {
                    __lostId.Add(moDId);
                    __lostCnt.Add(moDId, 4);
                }
                else
                {
                    // AuditResult is compared in lower case, so "True" also counts as success; any
                    // other value records failure code 5.
                    string isSucc = nd.Attributes["AuditResult"].Value.ToLower();
                    if (isSucc == "true")
                    {
                        __succId.Add(moDId);
                    }
                    else
                    {
                        string errmsg = nd.Attributes["errMsg"].Value;
                        string errdata = nd.FirstChild.InnerText;
                        __lostId.Add(moDId);
                        __lostCnt.Add(moDId, 5);
                    }
                }
            }
        }

        private void __ProcessOther()
        {
            // Types 2 and above are the skipped lines; null Types are not selected by "Type > 1".
            DataRow[] drs = __tmpDs.Select("Type > 1");//关闭 未下达
            foreach (DataRow dr in drs)
                __notprocessId.Add(dr["MoDId"]);
        }

        /// <summary>
        /// Same flow as __BatchAudit but calls BatchAbandon, with the same reading of results
        /// through __ProcessBatchInfo.
        /// </summary>
        private void __BatchUnAudit()
        {
            DataRow[] drs = __tmpDs.Select("Type = 1");
            if (drs.Length == 0) return;

            string xml = __GetBatchXml(drs);
            string errMsg = string.Empty;
            Type type = Type.GetType("UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy");
            System.Reflection.MethodInfo method = type.GetMethod("BatchAbandon", new Type[] { typeof(string), typeof(SelsaRo.U8.Framework.LoginContext.CalledContext), Type.GetType("System.String&"), typeof(int) });
            object[] param = new object[4] { xml, ClientUserContext.Instance.Context, errMsg, 10 };
            object obj = Activator.CreateInstance(type);
            method.Invoke(obj, param);
            errMsg = param[2].ToString();
            __ProcessBatchInfo(errMsg, drs);
        }

        //根据处理类型获取其他依赖条件
        private void __MoProcByType(string type)
        {
            // Sends the Type 0 rows to the server status process for the given action and records
            // each answer row by its Errflag.
            DataSet ds1 = new DataSet();
            DataSet ds = new DataSet();
            // The filter stays set on the default view afterwards; the Select calls used elsewhere
            // apply their own filters and are not affected by it.
            __tmpDs.DefaultView.RowFilter = "Type = 0";
            DataTable dt = __tmpDs.DefaultView.ToTable();
            // With no Type 0 rows, no server call is made and nothing is recorded.
            if (dt.Rows.Count == 0) return;
            ds.Tables.Add(dt);

            // Each of the three types maps to the same call with its own name; any other type
            // leaves ds1 empty, so Tables[0] below throws.
            if (type == "RLS")
                ds1 = MOMExecutor.BFMomProcess_MOStatusProcess("RLS", ds, this);
            else if (type == "UNR")
                ds1 = MOMExecutor.BFMomProcess_MOStatusProcess("UNR", ds, this);
            else if (type == "UNC")
                ds1 = MOMExecutor.BFMomProcess_MOStatusProcess("UNC", ds, this);
            // Errflag true moves the id to failures with ErrNo as its code, which GetError maps
            // per action type.
            foreach (DataRow r in ds1.Tables[0].Rows)
            {
                int moDId = Convert.ToInt32(r["MoDId"]);
                bool isErrflag = Convert.ToBoolean(r["Errflag"]);
                int errorCnt = Convert.ToInt32(r["ErrNo"]);
                if (isErrflag)
                {
                    __lostId.Add(moDId);
                    __lostCnt.Add(moDId, errorCnt);
                }
                else
                    __succId.Add(moDId);
            }

        }
        #region IBatchLinkedDP 成员

        /// <summary>
        /// Returns the screen object for a linked bill type; unknown types throw a runtime
        /// exception with a fixed message.
        /// </summary>
        public DPObject GetLinkedBillDP(string linkUIPType)
        {
            switch (linkUIPType)
            {
                case "MO21":
                    return new MO02001();
                case "MO22":
                    return new MO02002();
                // Allocation screens are opened in linked query mode, unlike MO21 and MO22.
                case "MO25":
                    {
                        Order_MoAllocateBase allocate = new MO02001_MoAllocate();
                        allocate.LinkedQueryMode = true;
                        return allocate;
                    }
                case "MO26":
                    {
                        Order_MoAllocateBase allocate = new MO02002_MoAllocate();
                        allocate.LinkedQueryMode = true;
                        return allocate;
                    }
                default:
                    throw new U8MUIPException(CResource.CreateStringAsResource("无效的关联UIP类型。"));
            }
        }

        #endregion
        #region CalendarStruct
        /// <summary>
        /// Tracks the widest date span seen for one calendar id.
        /// </summary>
        internal class CalendarStruct
        {
            private int __calendarId;
            private DateTime __startDate;
            private DateTime __endDate;

            /// <summary>
            /// Starts inverted, at MaxValue and MinValue, so the first StartDate and EndDate
            /// assigned are always kept.
            /// </summary>
            public CalendarStruct(int calendarId)
            {
                __calendarId = calendarId;
                __startDate = DateTime.MaxValue;
                __endDate = DateTime.MinValue;
            }

            public int CalendarId
            {
                get { return __calendarId; }
            }
            public DateTime StartDate
            {
                get { return __startDate; }
                // Only an earlier date is stored: assigning day 5, then day 3, then day 7 leaves
                // day 3.
                set
                {
                    if (value < __startDate)
                        __startDate = value;
                }
            }
            public DateTime EndDate
            {
                get { return __endDate; }
                // Only a later date is stored, so EndDate holds the latest value assigned.
                set
                {
                    if (value > __endDate)
                        __endDate = value;
                }
            }
        }
        #endregion

    }
}
