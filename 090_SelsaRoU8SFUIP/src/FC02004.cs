/*
 * Holds production-order routing filters as string-valued properties in one hashtable, loads the
 * matching routings through SFExecutor, and runs batch operations on the rows the user selects.
 * _LoadData fills a two-table DataSet (routing headers in table 0, their detail rows in table 1)
 * and sizes per-row selection arrays to match. Selection writes each chosen row's MoRoutingId into
 * __SelectedRouting, which Delete and ReRoutingPlan send to the executor whole. _GetGantData turns
 * the selected headers and their details into semicolon-separated tree rows. SetChanges edits
 * detail dates and collects routing IDs that UpdateStartEndDate later sends. _LoadData must run
 * before selecting, editing or any batch call, because __ds and the arrays are only created there.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using DisplayEnum = SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.Framework.Exceptions;

namespace SelsaRo.U8.SF.UIP
{
    /// <summary>
    /// DP 生产订单批量维护帐套（无序列化协议）
    /// </summary>
    public class FC02004 : DPGant
    {
        //原始数据DataSet
        private DataSet __ds;
        //原始数据集
        private DataTable __data = new DataTable();
        //选中状态数组
        private bool[] __select;
        private bool[] __sucess;
        //错误数据DataSet
        private DataSet __errDs;
        //参数信息
        private Hashtable __condition;
        //选中的生产订单工艺路线
        private int[] __SelectedRouting;
        //生产订单工艺信息表
        private DataSet __tmpDs;
        //生产订单修改，自动修改生产订单一工序的开工、完工日期标志
        private bool __updFlag;
        //工作简历里批量修改生产订单工艺路线开工和完工日期时的ArrayList
        private ArrayList __routings = new ArrayList();
        //全选
        private bool __selectAll;

        /// <summary>
        /// 
        /// </summary>
        public FC02004()
            : base("SFC")
        {
            // Defaults enable only the standard order class, exclude closed orders (0) and leave
            // every code range bound as an empty string.
            __condition = new Hashtable();
            __condition["MoClass"] = 0;
            __condition["MoClassStd"] = 1;
            __condition["MoClassNonStd"] = 0;
            __condition["MoClassRept"] = 0;
            __condition["IsClosed"] = 0;
            __condition["SMoCode"] = "";
            __condition["EMoCode"] = "";
            __condition["SDeptCode"] = "";
            __condition["EDeptCode"] = "";
            __condition["SWcCode"] = "";
            __condition["EWcCode"] = "";
            __condition["SSoCode"] = "";
            __condition["ESoCode"] = "";
            __condition["SPSoCode"] = "";
            __condition["EPSoCode"] = "";
            // The date windows start at the full system range; clearing a date property later puts
            // back these same bounds.
            DateTime maxdate = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
            DateTime mindate = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
            __condition["SStartDate"] = mindate;
            __condition["EStartDate"] = maxdate;
            __condition["SDueDate"] = mindate;
            __condition["EDueDate"] = maxdate;
            __condition["SPartCode"] = "";
            __condition["EPartCode"] = "";
        }
        /// <summary>
        /// 生产订单类型
        /// </summary>
        public string MoClass
        {
            get            
            {
                // The stored value is an int from the setter or constructor, cast to
                // EnumMoClassQuery to find its display text.
                return this._GetDisplayValue((EnumMoClassQuery)Convert.ToInt32(__condition["MoClass"]));
            }
            set
            {
                // An empty selection stores 0 instead of looking it up, so clearing the box
                // returns to the constructor default.
                if (value == "")
                {
                    __condition["MoClass"] = 0;
                    return;
                }
                __condition["MoClass"] = this._GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.EnumMoClassQuery, value);
            }
        }
        /// <summary>
        /// 标准
        /// </summary>
        public string MoClassStd
        {
            set
            {
                if (value == "")
                {
                    // The constructor starts this flag at 1, so setting it to an empty string
                    // switches the standard class off rather than restoring the default.
                    __condition["MoClassStd"] = 0;
                    return;
                }
                // All three class flags translate through the EnumMoClassQuery display table, the
                // same one MoClass uses.
                __condition["MoClassStd"] = this._GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.EnumMoClassQuery, value);
            }
        }
        /// <summary>
        /// 非标准
        /// </summary>
        public string MoClassNonStd
        {
            set
            {
                if (value == "")
                {
                    __condition["MoClassNonStd"] = 0;
                    return;
                }
                __condition["MoClassNonStd"] = this._GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.EnumMoClassQuery, value);
            }
        }
        /// <summary>
        /// 返修
        /// </summary>
        public string MoClassRept
        {
            set
            {
                if (value == "")
                {
                    __condition["MoClassRept"] = 0;
                    return;
                }
                __condition["MoClassRept"] = this._GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.EnumMoClassQuery, value);
            }
        }
        /// <summary>
        /// 是否包含结案订单
        /// </summary>
        public string IsClosed
        {
            get
            {
                // The stored value is read as an int and any positive number shows as true; the
                // setter stores 4 for true and 0 for false, so 4 reads back as true.
                return this._GetDisplayValue(Convert.ToInt32(__condition["IsClosed"]) > 0);
            }
            set
            {
                if (value == "")
                {
                    // The boxed false converts to 0 in the getter, so an empty value reads back as
                    // false like a stored 0.
                    __condition["IsClosed"] = false;
                    return;
                }
                __condition["IsClosed"] = this._GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.Enum_BoolType, value) > 0 ? 4 : 0;
            }
        }
        /// <summary>
        /// 起始生产订单号
        /// </summary>
        public string SMoCode
        {
            set
            {
                // Range bounds are stored exactly as given, with no trimming or format check.
                __condition["SMoCode"] = value;
            }
        }
        /// <summary>
        /// 结束生产订单号
        /// </summary>
        public string EMoCode
        {
            set
            {
                __condition["EMoCode"] = value;
            }
        }
        /// <summary>
        /// 起始部门编码
        /// </summary>
        public string SDeptCode
        {
            set
            {
                __condition["SDeptCode"] = value;
            }
        }
        /// <summary>
        /// 结束部门编码
        /// </summary>
        public string EDeptCode
        {
            set
            {
                __condition["EDeptCode"] = value;
            }
        }
        /// <summary>
        /// 起始工作中心
        /// </summary>
        public string SWcCode
        {
            set 
            {
                __condition["SWcCode"] = value;
            }
        }
        /// <summary>
        /// 结束工作中心
        /// </summary>
        public string EWcCode
        {
            set
            {
                __condition["EWcCode"] = value;
            }
        }
        /// <summary>
        /// 起始销售订单
        /// </summary>
        public string SSoCode
        {
            set
            {
                __condition["SSoCode"] = value;
            }
        }
        /// <summary>
        /// 结束销售订单
        /// </summary>
        public string ESoCode
        {
            set
            {
                __condition["ESoCode"] = value;
            }
        }
        /// <summary>
        /// 开始项目编号
        /// </summary>
        public string SPSoCode
        {
            set 
            {
                __condition["SPSoCode"] = value;
            }
        }
        /// <summary>
        /// 结束项目编号
        /// </summary>
        public string EPSoCode
        {
            set
            {
                __condition["EPSoCode"] = value;
            }
        }
        /// <summary>
        /// 起始开工日期
        /// </summary>
        public string SStartDate
        { 
           set
            {
                if (value == "")
                {
                    // An empty lower bound goes back to the system minimum so the range is open
                    // again at that end.
                    __condition["SStartDate"] = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
                    return;
                }
                else if (!Utils.IsDateTimeString(value,false))
                {
                    return;
                }
                __condition["SStartDate"] = Convert.ToDateTime(value);
            }
        }
        /// <summary>
        /// 结束开工日期
        /// </summary>
        public string EStartDate
        {
            set
            {
                if (value == "")
                {
                    // An empty upper bound goes back to the system maximum.
                    __condition["EStartDate"] = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
                    return;
                }
                else if (!Utils.IsDateTimeString(value,false))
                {
                    return;
                }
                __condition["EStartDate"] = Convert.ToDateTime(value);
            }
        }
        /// <summary>
        /// 起始完工日期
        /// </summary>
        public string SDueDate
        {
            set
            {
                if (value == "")
                {
                    // Same handling as the start-date bounds: empty resets to the system limit,
                    // non-date text is ignored.
                    __condition["SDueDate"] = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
                    return;
                }
                else if (!Utils.IsDateTimeString(value, false))
                {
                    return;
                }
                __condition["SDueDate"] = Convert.ToDateTime(value);
            }
        }
        /// <summary>
        /// 结束完工日期
        /// </summary>
        public string EDueDate
        {
            set
            {
                if (value == "")
                {
                    __condition["EDueDate"] = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
                    return;
                }
                else if (!Utils.IsDateTimeString(value, false))
                {
                    return;
                }
                __condition["EDueDate"] = Convert.ToDateTime(value);
            }
        }
        /// <summary>
        /// 起始制品类型
        /// </summary>
        public string SPartCode
        {
            get
            {
                // The cast relies on the setter and constructor only ever storing strings here.
                return (string)__condition["SPartCode"];
            }
            set
            {
                __condition["SPartCode"] = value;
            }
        }
        /// <summary>
        /// 结束制品类型
        /// </summary>
        public string EPartCode
        {
            get
            {
                return (string)__condition["EPartCode"];
            }
            set
            {
                __condition["EPartCode"] = value;
            }
        }
        /// <summary>
        /// 全选
        /// </summary>
        /// <returns></returns>
        public string SelectAll
        {
            get
            {
                return this._GetDisplayValue(__selectAll);
            }
            set
            {
                if (value == string.Empty)
                {
                    __selectAll = false;
                }
                // The flag ends up as whatever _GetBoolValue returns for the text, including for
                // an empty string.
                __selectAll = _GetBoolValue(value);
                // __SelectedRouting is null before a load or after a query returned nothing; then
                // only the flag changes. This path updates __SelectedRouting and the selcol column
                // but not the per-row __select array.
                if (__SelectedRouting != null)
                {
                    for (int i = 0; i < __SelectedRouting.Length; i++)
                    {
                        __SetSelect(__selectAll);
                    }
                }
            }
        }
        /// <summary>
        /// 详细列表的字段名,选中字段，并根据选中情况记录生产订单工艺路线ID
        /// </summary>
        /// <returns></returns>
        private string __detailselcol
        {
            set
            {
                // _CurrentDetailPropertyRow is the row index supplied by the base; __select must
                // already be allocated by _LoadData. The stored bool is then mirrored into the
                // routing ID slot and the selcol text.
                __select[this._CurrentDetailPropertyRow] = _GetBoolValue(value);
                __SelectRouting(this._CurrentDetailPropertyRow, __select[this._CurrentDetailPropertyRow]);
            }
            get
            {
                return this._GetDisplayValue(__select[this._CurrentDetailPropertyRow]);
            }
        }

        /// <summary>
        /// Each slot holds the row's MoRoutingId while selected and 0 otherwise, e.g. row 2 with
        /// MoRoutingId 57 becomes 57 and then 0 on deselect. CheckIsProcess treats 0 as "not
        /// selected", and the selcol text written here is what the filter in _GetGantData matches.
        /// </summary>
        private void __SelectRouting(int row, bool select)
        {
            if (select)
            {
                __SelectedRouting[row] = Convert.ToInt32(__ds.Tables[0].Rows[row]["MoRoutingId"]);
            }
            else
            {

                __SelectedRouting[row] = 0;
            }
            __ds.Tables[0].Rows[row]["selcol"] = _GetDisplayValue(select);
        }
        /// <summary>
        /// 不采用rpt出报表
        /// </summary>
        /// <param name="schemaName"></param>
        /// <param name="dataXml"></param>
        /// <returns></returns>
        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
        {
            // Returning true with a "Null" schema and empty XML means no report schema is
            // supplied.
            schemaName = "Null";
            dataXml = "";
            return true;
        }

        protected override DataSet _LoadData()
        {
            //加载数据要清除
            __data.Clear();
            // Results, errors, pending date-change routing IDs and the select-all flag are reset
            // on every reload so state from earlier rows does not carry over to new ones.
            __errDs = null;
            __routings.Clear();
            __selectAll = false;
            __ds = SFExecutor.BFMoRoutingBatch_RetrieveMoRoutingList(__condition, this);
            // A null query result becomes an empty table with only selcol, and the arrays are
            // nulled so CheckIsProcess throws and SelectAll skips row work; _InitDataSoucre is not
            // run on this path.
            if(Object.Equals(__ds, null))
            {
                __ds = new DataSet();                
                __ds.Tables.Add();
                __ds.Tables[0].Columns.Add("selcol", typeof(string));
                __SelectedRouting = null;
                __select = null;
                __sucess = null;
                return __ds;
            }
            // DMoClass and DStatus receive display text; SoType is overwritten in place with
            // display text, so that column must accept a string.
            __ds.Tables[0].Columns.Add("DMoClass", typeof(string));
            __ds.Tables[0].Columns.Add("DStatus", typeof(string));
            // Array index i matches Rows[i] of table 0; fresh arrays hold false and 0, so nothing
            // is selected after a load.
            Int32 iRow = __ds.Tables[0].Rows.Count;
            __select = new bool[iRow];
            __sucess = new bool[iRow];
            __SelectedRouting = new int[iRow];
            foreach (DataRow drv in __ds.Tables[0].Rows)
            {
                drv["DMoClass"] = _GetDisplayValue((EnumMoClassQuery)SelsaRo.U8.WELNOREN.Common.DataConvertor.ToInt16(drv["MoClass"]));
                drv["DStatus"] = _GetDisplayValue((EnumStatus)SelsaRo.U8.WELNOREN.Common.DataConvertor.ToInt16(drv["Status"]));
                drv["SoType"] = this._GetDisplayValue((EnumSoType)SelsaRo.U8.WELNOREN.Common.DataConvertor.ToInt16(drv["SoType"]));
            }
            // This adds CanEdit and SoCodeSeq and accepts changes, so any Modified state in table
            // 1 afterwards comes only from SetChanges.
            _InitDataSoucre(__ds);
            return __ds;
        }

        /// <summary>
        /// 工艺路线 不需要删除按钮
        /// </summary>
        /// <param name="row"></param>
        protected override void _Delete(int row)
        {
            // Routing rows are not deleted one by one on this screen; the override does nothing.
            ;
        }
        /// <summary>
        /// 工艺路线 不需要保存按钮
        /// </summary>
        /// <returns></returns>
        protected override int _Save()
        {
            // Reports success without saving anything; changes go through the batch methods
            // instead.
            return 1;
        }
        /// <summary>
        /// 工艺路线 不需要放弃按钮
        /// </summary>
        protected override void _UnDo()
        {
            // No undo is done; edited detail dates stay as they are until the next load.
            ;
        }
        /// <summary>
        /// 全选/全不选时，开工的时候向后追加
        /// </summary>
        /// <param name="flag"></param>
        private void __SetSelect(bool flag)
        {
            int rowCount = __SelectedRouting.Length;
            for (int i = 0; i < rowCount; i++)
            {
                if (flag)
                {
                    __SelectedRouting[i] = Convert.ToInt32(__ds.Tables[0].Rows[i]["MoRoutingId"]);
                }
                else
                {

                    __SelectedRouting[i] = 0;
                }
                __ds.Tables[0].Rows[i]["selcol"] = _GetDisplayValue(flag);
            }
        }
        /// <summary>
        /// 工艺批量操作工具条删除按钮
        /// 删除生产订单工艺路线，委外工序转换单，工时日报
        /// 根据参数决定处理动作
        /// </summary>
        /// <param name="Type">类型，工艺路线，工时日报，委外工序转换单</param>
        public void Delete(string Type )
        {
            // Throws when no row is selected; the full array, zeros included, is then passed to
            // the executor. Any Type other than M, O or W does nothing after the check.
            CheckIsProcess();
            BatchProcessResult result;
            //M = 工艺路线 O = 委外工序转换单 W = 工时日报
            switch (Type)
            {
                case "M":
                    result = SFExecutor.BFMoRoutingBatch_BatchDeleteMoRouting(__SelectedRouting, this);
                    PushProcessResult(result, CResource.CreateResource("U8.SFC.1014124")); //删除生产订单工艺路线
                    break;

                case "O":
                    result = SFExecutor.BFMoRoutingBatch_BatchDeleteTransform(__SelectedRouting, this);
                    PushProcessResult(result, CResource.CreateResource("U8.SFC.8712013")); //删除委外工序转换单
                    break;

                case "W":
                    result = SFExecutor.BFMoRoutingBatch_BatchDeleteWorkHrNote(__SelectedRouting, this);
                    PushProcessResult(result, CResource.CreateResource("U8.SFC.8712015")); //删除工时日报                   
                    break;
            }
        }
        /// <summary>
        /// 工艺批量操作工具条请工序重建按钮
        /// </summary>
        public void ReRoutingPlan( )
        {
            CheckIsProcess();
            // Passes the same whole selection array, zeros for unselected rows included.
            BatchProcessResult result = SFExecutor.BFMoRoutingBatch_BatchReRoutingPlan(__SelectedRouting, this);
            PushProcessResult(result, CResource.CreateResource("U8.SFC.1014122")); //生产订单工艺路线重建
        }
        /// <summary>
        /// 重写甘特图生成数据的方法
        /// </summary>
        /// <param name="angleType"></param>
        /// <param name="sortType"></param>
        /// <returns></returns>
        protected override DataSet _GetGantData(string angleType, string sortType)
        {
            // Regenerating the tree discards the routing IDs collected by SetChanges, although
            // edited detail rows in table 1 keep their Modified state.
            __routings.Clear();
            // Matches rows whose selcol equals the display text of true, the same text
            // __SelectRouting and __SetSelect write, so only selected headers are included.
            string select = "selcol = '" + this._GetDisplayValue(true) + "'";
            return this._GetGantData(__ds, angleType, sortType,select);
        }
        /// <summary>
        /// 重载方法参数中填充表头DataSet
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="angleType"></param>
        /// <param name="sortType"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        protected override DataSet _GetGantData(DataSet ds,string angleType, string sortType, string filter)
        {
            // Filter and sort are set on the table's DefaultView and stay on that view after this
            // method returns.
            ds.Tables[0].DefaultView.RowFilter = filter;
            ds.Tables[0].DefaultView.Sort = _GetSortProperty(angleType, sortType);
            // Base-held output and counters are reset so each call builds the tree from scratch.
            _GantDs.Clear();
            _mo = 0;
            _po = 0;
            _endNode = false;
            string id, strCmpString, pSort, sSort;
            string angleValue, moCode;
            // sRow is a running row ID across every record added; sDRow counts routing nodes under
            // the current parent and restarts when a new mid-level node is emitted.
            int sRow = 1;
            int sDRow = 0;
            int iRow; //结构码第几层
            string iRow1; //结构码子节点
            string code; //结构码根节点

            // pSort and sSort start as this placeholder and later hold the last angle value and
            // last MoCode; both are handed to _GetStructCode for every row.
            code = "@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@";

            pSort = code;
            sSort = code;
            foreach (DataRowView drv in ds.Tables[0].DefaultView)
            {
                angleValue = _GetColumnData(drv, _angle, "String");
                moCode = _GetColumnData(drv, "MoCode", "String");

                strCmpString = _GetStructCode(sSort, pSort, moCode, angleValue, angleType);
                //生成结构节点
                while (!_endNode) //未到根原始节点
                {
                    if (strCmpString.IndexOf(".") == -1) //无父节
                    {
                        id = _GetParentNode(angleValue, strCmpString, sRow);
                        pSort = angleValue;

                        // Outside the order view the MoCode key is reset whenever a new top-level
                        // node starts, so the next order comparison begins fresh under that
                        // parent.
                        if (angleType != "1") //非生产订单，特殊
                        {
                            sSort = code;
                        }
                    }
                    else
                    {
                        id = _GetParentNode(_GetColumnData(drv, "MoCode", "String"), strCmpString, sRow);
                        sSort = _GetColumnData(drv, "MoCode", "String");
                        sDRow = 0;
                    }
                    _AddRecord(id);
                    sRow = sRow + 1;
                    strCmpString = _GetStructCode(sSort, pSort, moCode, angleValue, angleType);
                }
                
                // Detail rows are limited to this header's routing and sorted by StartDate when
                // sortType is "1", otherwise by DueDate, matching the header sort.
                ds.Tables[1].DefaultView.RowFilter = "moroutingid = " + drv["MoRoutingId"].ToString();
                ds.Tables[1].DefaultView.Sort = sortType == "1"? "StartDate":"DueDate";

                iRow = 1;
                sDRow = sDRow + 1;
                iRow1 = strCmpString + "." + sDRow;
                id = _GetParentNode(_GetColumnData(drv,"MoCode", "String") + "/" + drv["SortSeq"], iRow1, sRow); //生成根节点
                _AddRecord(id);
                sRow = sRow + 1;
                foreach (DataRowView dr in ds.Tables[1].DefaultView) //节点下的明细
                {
                    id = __GetNodeData(drv, iRow1 + "." + iRow, sRow, dr);
                    _AddRecord(id);
                    // pSort and sSort are only updated inside this loop, so a routing with no
                    // detail rows leaves them at their earlier values.
                    pSort = angleValue;
                    sSort = _GetColumnData(drv,"MoCode", "String");
                    sRow = sRow + 1;
                    iRow = iRow + 1;
                }
            }
            return _dsGant;
        }
        /// <summary>
        /// 初始化数据源
        /// </summary>
        /// <param name="ds"></param>
        protected override void _InitDataSoucre(DataSet ds)
        {
            // Columns are added to __ds while rows are read from ds; _LoadData passes __ds, so
            // both are the same set. StartDate and DueDate in table 1 are made writable so
            // SetChanges can store edited dates.
            __ds.Tables[0].Columns.Add("CanEdit", typeof(string));
            __ds.Tables[0].Columns.Add("SoCodeSeq", typeof(string));
            __ds.Tables[1].Columns["StartDate"].ReadOnly = false;
            __ds.Tables[1].Columns["DueDate"].ReadOnly = false;
            int iStatus;
            int iMoClass;
            string strCmpStr;
            string strSoCode;
            foreach (DataRow drv in ds.Tables[0].Rows)
            {
                iStatus = Convert.ToInt16(drv["Status"]);
                iMoClass = Convert.ToInt16(drv["MoClass"]);

                // A header is not editable when MoClass is 3 or Status is 4, e.g. MoClass 1 with
                // Status 2 gives "Y".
                if ((iMoClass == 3) || (iStatus == 4))
                {
                    strCmpStr = "N";
                }
                else
                {
                    strCmpStr = "Y";
                }
                drv["CanEdit"] = strCmpStr;
                // SoCode "SO1" with SoSeq 2 gives "SO1/2"; a null SoCode gives an empty string.
                strSoCode = drv["SoCode"] != System.DBNull.Value? Convert.ToString(drv["SoCode"])+"/"+Convert.ToString(drv["SoSeq"]):"";
                drv["SoCodeSeq"] = strSoCode;         
            }
            // Every row becomes Unchanged here, which is what lets UpdateStartEndDate pick out
            // only rows edited later.
            __ds.AcceptChanges();
            // The flag is read once per load and copied into every date-change parameter row.
            __updFlag = MParameters.Instance.UpdMoDateFlag;
        }
        /// <summary>
        /// 树形表头，生成根节点
        /// </summary>
        /// <param name="parentCode"></param>
        /// <param name="stuctCode"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        protected override string _GetParentNode(string parentCode, string stuctCode, Int32 id)
        {
            string strGetParentNode;
            // Fields are separated by ';' and only ID, structure code and the label position are
            // filled, e.g. id 5, code "1.2" and label "SO1/2" give "5;1.2;;…;SO1/2;;;;".
            strGetParentNode = "ID;Structurecode;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;SoCodeSeq;;;;";
            strGetParentNode = strGetParentNode.Replace("ID", Convert.ToString(id));
            strGetParentNode = strGetParentNode.Replace("Structurecode", stuctCode);
            strGetParentNode = strGetParentNode.Replace("SoCodeSeq", parentCode);

            return strGetParentNode;
        }
        private string __GetNodeData(DataRowView drv, string structCode, Int32 id, DataRowView detail)
        {
            string strGetNodeData;
            // Fields are positional after the base prefix: dates come from the detail row and the
            // rest from the header row, each followed by ';'. Inserting or reordering a field
            // moves every later one.
            strGetNodeData = _GetNodeData(drv, structCode, id);
            strGetNodeData = strGetNodeData + _GetColumnData(detail, "StartDate", "Date") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(detail, "DueDate", "Date") + ";";
            strGetNodeData = strGetNodeData + drv["MoCode"] + ";";
            strGetNodeData = strGetNodeData + drv["SortSeq"] + ";";
            strGetNodeData = strGetNodeData + drv["MoId"] + ";"; //MoID
            strGetNodeData = strGetNodeData + drv["MoDId"] + ";"; //MoDID
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "InvCode", "String") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "InvName", "String") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "InvStd", "String") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "InvAddCode", "String") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "InvFree_1", "String") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "InvFree_2", "String") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "InvFree_3", "String") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "InvFree_4", "String") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "InvFree_5", "String") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "InvFree_6", "String") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "InvFree_7", "String") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "InvFree_8", "String") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "InvFree_9", "String") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "InvFree_10", "String") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "WcCode", "String") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "WcDesc", "String") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "DailyQty", "Num") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "Days", "Num") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "InvUnitCode", "String") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "Qty", "Num") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "MrpQty", "Num") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "DeptCode", "String") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "DeptName", "String") + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "SoCode", "String") + ";"; //销售订单编号
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "SoSeq", "String") + ";"; //销售订单序号                     
            // The numeric MoClass and Status columns are read here and converted to display text
            // through their enums.
            string strClass = _GetColumnData(drv, "MoClass", "String");
            // The text is parsed back to a number with Convert.ToInt16, so a non-numeric value
            // throws here.
            EnumMoClassQuery ityp = (EnumMoClassQuery)Convert.ToInt16(strClass);
            strGetNodeData = strGetNodeData + DisplayEnumConvert.Instance.GetDisplayValue(ityp) + ";";
            strClass = _GetColumnData(drv, "Status", "String");
            EnumStatus ityp1 = (EnumStatus)Convert.ToInt16(strClass);
            strGetNodeData = strGetNodeData + DisplayEnumConvert.Instance.GetDisplayValue(ityp1) + ";";
            strGetNodeData = strGetNodeData + _GetColumnData(drv, "SoCodeSeq", "String") + ";";
            strGetNodeData += _GetColumnData(drv, "CanEdit", "String") + ";";
            strGetNodeData += _GetColumnData(drv, "Status", "String") + ";";
            // The detail key, operation sequence, code and description close the row; moroutingdid
            // is the same column SetChanges looks up in table 1.
            strGetNodeData += _GetColumnData(detail, "moroutingdid", "String") + ";";
            strGetNodeData += _GetColumnData(detail, "opseq", "String") + ";";
            strGetNodeData += _GetColumnData(detail, "opcode", "String") + ";";
            strGetNodeData += _GetColumnData(detail, "description", "String") + ";";
        
            return strGetNodeData;
        }
        /// <summary>
        /// 根据视角和排序方式获得排序字段
        /// </summary>
        /// <param name="angleType"></param>
        /// <param name="sortType"></param>
        /// <returns></returns>
        protected override string _GetSortProperty(string angleType, string sortType)
        {
            // Besides returning the sort, each case sets base _angle, the column _GetGantData
            // reads for the top level, so this must run before the row loop. Angle "3" with sort
            // "2" gives "DeptCode, MoCode, DueDate".
            string srtGetSortProperty = string.Empty;
            switch (angleType)
            {
                case "1":
                    srtGetSortProperty = "MoCode";
                    base._angle = "MoCode";
                    break;

                case "2":
                    srtGetSortProperty = "SoCodeSeq, MoCode";
                    base._angle = "SoCodeSeq";
                    break;

                case "3":
                    srtGetSortProperty = "DeptCode, MoCode";
                    base._angle = "DeptCode";
                    break;

                case "4":
                    srtGetSortProperty = "WcCode, MoCode";
                    base._angle = "WcCode";
                    break;

                case "5":
                    srtGetSortProperty = "InvCode, MoCode";
                    base._angle = "InvCode";
                    break;
            }

            // Any sortType other than "1" sorts by due date.
            if (sortType == "1")
            {
                srtGetSortProperty += ", StartDate";
            }
            else
            {
                srtGetSortProperty += ", DueDate";
            }
            return srtGetSortProperty;
        }

        /// <summary>
        /// 记录修改加入表中，并在批量维护开工完工时间框中显示
        /// </summary>
        /// <param name="moroutingdid"></param>
        /// <param name="endDate"></param>
        /// <param name="startDate"></param>
        public void SetChanges(Int32 moroutingdid, DateTime startDate, DateTime endDate)
        {
            DataRow[] dr;
            // The routing detail ID is formatted into the filter; when no row matches, dr[0]
            // throws IndexOutOfRangeException. Writing the dates marks the row Modified.
            dr = __ds.Tables[1].Select("moroutingdid = " + moroutingdid.ToString());
            dr[0]["StartDate"] = startDate;
            dr[0]["DueDate"] = endDate;
            //记录生产订单工艺路线ID，之后根据ID处理之后生产订单工艺路线
            if (!__routings.Contains(Convert.ToInt32(dr[0]["moroutingid"])))
            {
                __routings.Add(Convert.ToInt32(dr[0]["moroutingid"]));
            }
        }
        /// <summary>
        /// 开工完工批量维护依据生产订单工艺路线
        /// </summary>
        public void UpdateStartEndDate()
        {
            BatchProcessResult tmpResult = new BatchProcessResult(CResource.CreateResource("U8.MOM.1013107"));
            // The parameter set is built once and reused; its rows are cleared on every call so
            // only the current edits are sent.
            if (__tmpDs == null)
            {
                __CreateProcessDs();
            }
            __tmpDs.Tables[0].Clear();
            // Only rows edited through SetChanges since the last AcceptChanges are Modified;
            // nothing here accepts them, so they stay Modified until the next load.
            foreach (DataRow drv in __ds.Tables[1].Rows)
            {
                if (drv.RowState == DataRowState.Modified)
                {
                    __AddProcessRecord(drv);
                }
            }
           
            // Routing IDs keep the order in which their first detail was edited.
            Int32 [] ids = new Int32[__routings.Count];
            for (int i = 0; i < ids.Length; i++)
            {
                ids[i] = Convert.ToInt32(__routings[i]);
            }
            //调用批量维护开工、完工方法
            BatchProcessResult result = SFExecutor.BFMoRoutingBatch_BatchChangeRoutingDates(__tmpDs, ids, this);
            // This overload pushes the output without adding order descriptions to the result
            // keys.
            PushProcessResult(result,CResource.CreateResource("U8.SFC.1014139"),true); //批量调整生产订单开工完工日期
        }
        /// <summary>
        /// 批量调整开工和完工日期 创建参数
        /// </summary>
        private void __CreateProcessDs()
        {
            __tmpDs = new DataSet();
            DataTable dt = new DataTable();
            // Column names and types here define the shape of each parameter row that
            // __AddProcessRecord fills.
            dt.Columns.Add("MoRoutingId", Type.GetType("System.Int32"));
            dt.Columns.Add("MoRoutingDId", Type.GetType("System.Int32"));
            dt.Columns.Add("StartDate", Type.GetType("System.DateTime"));
            dt.Columns.Add("DueDate", Type.GetType("System.DateTime"));
            dt.Columns.Add("OpSeq", Type.GetType("System.String"));
            dt.Columns.Add("MoCode", Type.GetType("System.String"));
            dt.Columns.Add("SortSeq", Type.GetType("System.String"));
            dt.Columns.Add("MoClass", Type.GetType("System.Int32"));
            dt.Columns.Add("UpdFlag", Type.GetType("System.Boolean"));
            dt.Columns.Add("OpScheduleType", Type.GetType("System.Int32"));
            __tmpDs.Tables.Add(dt);
        }
        /// <summary>
        /// 批量调整开工和完工日期 处理加入表中
        /// </summary>
        /// <param name="data"></param>
        private void __AddProcessRecord(DataRow data)
        {
            DataRow dr = __tmpDs.Tables[0].NewRow();
            int moClass = Convert.ToInt16(data["MoClass"]);
            dr["MoRoutingId"] = Convert.ToInt32(data["moroutingid"]);
            dr["OpScheduleType"] = Convert.ToInt16(data["OpScheduleType"]);
            dr["MoRoutingDId"] = Convert.ToInt32(data["moroutingdid"]);
            dr["StartDate"] = Convert.ToDateTime(data["StartDate"]);
            dr["DueDate"] = Convert.ToDateTime(data["DueDate"]); 
            dr["OpSeq"] = Convert.ToString(data["opseq"]);
            dr["MoCode"] = Convert.ToString(data["MoCode"]);
            dr["SortSeq"] = Convert.ToString(data["SortSeq"]);
            // The source order class becomes 1 when below 3 and 2 otherwise, e.g. 1 or 2 → 1, 3 →
            // 2.
            dr["MoClass"] = moClass < 3 ? 1 : 2;
            dr["UpdFlag"] = __updFlag;
            __tmpDs.Tables[0].Rows.Add(dr);
        }

        /// <summary>
        /// 没有选择时返回空
        /// </summary>
        private void CheckIsProcess( )
        {
            // Returns at the first non-zero slot; throws when nothing was loaded or every slot is
            // 0, so a routing whose ID is 0 can never count as selected.
            if (__SelectedRouting != null)
            {
                for(int i = 0;i < __SelectedRouting.Length;i++)
                {
                    if(__SelectedRouting[i] != 0)
                    {
                        return;
                    }
                }
            }
            throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014114")); //没有选择要工艺
        }
        /// <summary>
        /// 压入处理结果
        /// </summary>
        /// <param name="aResult"></param>
        /// <param name="aProcessDesc"></param>
        private void PushProcessResult(BatchProcessResult aResult, CResource aProcessDesc)
        {
            // Keys in every result category are given order descriptions before the combined
            // output becomes one message.
            if (aResult.HasSuccessResult)
            {
                __AddProcessResultKeyFlag(aResult.SuccessResult);
            }
            if (aResult.HasWarningResult)
            {
                __AddProcessResultKeyFlag(aResult.WarningResult);
            }
            if (aResult.HasErrorResult)
            {
                __AddProcessResultKeyFlag(aResult.ErrorResult);
            }
            if (aResult.HasInfoResult)
            {
                __AddProcessResultKeyFlag(aResult.InfoResult);
            }
            _PushMessInfos(new object[] { aResult.Output() }, new CResource[] { aProcessDesc });
        }

        private void PushProcessResult(BatchProcessResult aResult, CResource aProcessDesc,bool flag)
        {
            _PushMessInfos(new object[] { aResult.Output() }, new CResource[] { aProcessDesc });
        }
        /// <summary>
        /// 对压入处理结果的错误值进行处理
        /// </summary>
        /// <param name="aResultItem"></param>
        private void __AddProcessResultKeyFlag(BatchProcessResult.ProcessResult aResultItem)
        {
            object[] keys = aResultItem.Keys;
            string sValue;
            object oKey;
            int moRoutingID;
            foreach(object aKey in keys)
            {
                // A key "57@@@text" splits into routing ID 57 and ",text"; with description
                // "MO1,10" the flag becomes "MO1,10,text". A plain key "57" gets only "MO1,10".
                // The flag is stored under the original key.
                sValue = aKey.ToString();
                if(sValue.Contains("@@@"))
                {
                    oKey = sValue.Substring(0,sValue.IndexOf("@@@"));
                    sValue = "," + sValue.Substring(sValue.IndexOf("@@@")+3);
                }
                else
                {
                    oKey = aKey;
                    sValue = string.Empty;
                }
                // A key whose ID part is not numeric throws here.
                moRoutingID = Convert.ToInt32(oKey);
                sValue = __GetMoRoutingItemDesc(moRoutingID) + sValue;
                aResultItem.AddFlags(aKey, sValue);
            }
        }
        /// <summary>
        /// 对压入处理结果方法的重载，在开工完工批量调整的时候用
        /// </summary>
        /// <param name="aResultItem"></param>
        /// <param name="flag"></param>
        private void __AddProcessResultKeyFlag(BatchProcessResult.ProcessResult aResultItem,bool flag)
        {
            // Flags are keyed by running position 0, 1, 2 with the key text as value, so no
            // routing lookup is made.
            object[] keys = aResultItem.Keys;
            int moRoutingID = 0;
            foreach (object aKey in keys)
            {
                aResultItem.AddFlags(moRoutingID, aKey.ToString());
                moRoutingID++;
            }            
        }
        private string __GetMoRoutingItemDesc(int aMoRoutingID)
        {
            // Select returns an empty array when no header has this ID, and dr[0] then throws
            // IndexOutOfRangeException.
            DataRow[] dr = __ds.Tables[0].Select("MoRoutingId = " + aMoRoutingID);
            if (dr == null)
            {
                return string.Empty;
            }
            DataRow aDr = dr[0];
            return aDr["MoCode"].ToString() + "," + aDr["SortSeq"].ToString();
        }         
        /// <summary>
        /// 独有接口，只用于返回错误集，可无数据
        /// 获取错误数据(xml格式)與檢查描述
        /// </summary>
        /// <param name="errorDataSet">错误数据XML</param>
        /// <param name="errorDesc">错误描述</param>
        public override void GetCheckError(out DataSet errorDataSet, out CResource errorDesc)
        {
            // The error set is handed out once and then cleared, so a second call returns null.
            errorDataSet = __errDs;
            errorDesc = CResource.CreateResource("U8.WELNOREN.CheckLogic.BOMLogic.Error"); //检查失效不成功
            __errDs = null;
        }
        /// <summary>
        /// 获取错误信息描述
        /// </summary>
        /// <param name="error">可用类型如下：DataSet/string[2]{1st,2nd}/string/bool /decimal /int/UInt32/Date/DateTime,其他类型需要提供序列化服务</param>
        /// <param name="errorDesc">错误原因</param>
        public override void GetCheckError(out object[] error, out CResource errorDesc)
        {
            // When __data has rows, its table name is used as the resource key with the success
            // and failure counts; otherwise the array is empty. errorDesc is always null, and
            // __data is cleared so the counts are reported once.
            ArrayList al = new ArrayList();
            CResource message = null;
            Int32 sucess=0, fail=0;
            if (__data.Rows.Count > 0)
            {
                __GetProcessInfo(out sucess, out fail);
                //成功*个，失败*个。
                string  strDesc = __data.TableName;
                message = CResource.CreateResource(strDesc, new object[] { sucess, fail });
                al.Add(message);
            }
            error = al.ToArray();
            errorDesc = null;
            __data.Clear();
        }
        /// <summary>
        /// 获得批量生产订单处理失败和成功条数
        /// </summary>
        /// <param name="sucess">成功数据条数</param>
        /// <param name="fail">失败数据条数</param>
        private void __GetProcessInfo(out Int32 sucess, out Int32 fail)
        {
            // Rows with Type 1 count as successes and every other row as a failure, e.g. 5 rows
            // with 3 of Type 1 give 3 and 2.
            sucess = __data.Select("Type = 1").Length;
            fail = __data.Rows.Count - sucess;
        }
    }
}
