/*
 * Loads production-order proposals for a query screen, shows them as a sorted display table with a
 * selection column, and saves orders built from XML strings. The condition setters fill range and
 * flag fields. _LoadData passes these, together with inherited condition fields, to
 * MOMExecutor.BFMomProcess_AMOProcess. It wraps each returned MOrderDs in an MOrder stored in
 * __mom at the same index, and copies the sorted, labelled rows into __xmlds1. Save rebuilds __ds
 * and __mom from XML, marks every parsed detail row as selected in __select, then calls the base
 * _Save. Two helpers fill the factory "Detail" table, either from the display view or from the
 * current detail's properties.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Data;
using System.Collections;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP.ExceptionWrap;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using DisplayEnum = SelsaRo.U8.WELNOREN.DP.DisplayEnum;


namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    /// The GUID and the AutoDual class interface expose this class to COM with a fixed identity and
    /// a dual interface covering its public members. The first attribute pairs the class with
    /// "MO21" and the "MoCode" column.
    /// </summary>
    [U8VourcherAttribute("MO21", "MoCode")]
    [Guid("B778376E-98E7-4e21-8D69-8A81C9612CD2")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class MO02003 : OrderGenerateBase
    {
        #region -- 请在下面添加属性指定UIP条件控件名称，格式如下：--

        /// <summary>
        /// Display rows that the service fills as an out argument in _LoadData. __SetDataSetData
        /// and __SetDetailDataTableWithDataView read its first table again and expect it to be
        /// non-null.
        /// </summary>
        private DataSet __xmlds = null;
        /// <summary>
        /// Copy of the sorted display view plus a "selcol" string column, returned by _LoadData
        /// when rows exist. A load that finds no rows does not reset it; _LoadData returns the
        /// cleared factory dataset instead.
        /// </summary>
        private DataSet __xmlds1 = null;

        /// <summary>
        /// Schema name the base class uses for the condition controls of this screen.
        /// </summary>
        protected override string _ConditionUIPSchemaName
        {
            get
            {
                return "MO02003";
            }
        }
        /// <summary>
        /// Sales-order code range. SSoCode and ESoCode set each end independently, and both ends go
        /// to the service in _LoadData. The properties have no getters, so the UI can write a bound
        /// but never read it back.
        /// </summary>
        private StringRangeData __soCode = new StringRangeData();

        public string SSoCode
        {
            set { __soCode.SetStart(value); }
        }

        public string ESoCode
        {
            set { __soCode.SetEnd(value); }
        }
        /// <summary>
        /// Sequence range. Its bounds arrive as strings and are handed unchanged to
        /// IntRangeData.SetStart and SetEnd.
        /// </summary>
        private IntRangeData __soSeq = new IntRangeData();

        public string SSoSeq
        {
            set { __soSeq.SetStart(value); }

        }

        public string ESoSeq
        {
            set { __soSeq.SetEnd(value); }
        }
        private bool __isSub = false;
        /// <summary>
        /// Maps the flag between display text and bool. The setter turns the text into a number
        /// through the Enum_BoolType display list, and only 1 becomes true. Any other number
        /// becomes false. The getter turns the stored bool back into its display text.
        /// </summary>
        public string IsSub
        {
            get
            {
                return _GetDisplayValue(__isSub);
            }
            set
            {
                int n = _GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.Enum_BoolType, value);
                __isSub = DataConvertor.ToBoolean(n == 1);

            }
        }
        private bool __isRem = false;
        /// <summary>
        /// Same display-text-to-bool mapping as IsSub. The result is passed to the service as its
        /// own flag.
        /// </summary>
        public string IsRem
        {
            get
            {
                return _GetDisplayValue(__isRem);
            }
            set
            {
                int n = _GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.Enum_BoolType, value);
                __isRem = DataConvertor.ToBoolean(n == 1);

            }

        }
        private bool __isMerge = false;
        /// <summary>
        /// Same mapping as IsSub. When true, _LoadData sorts by department before sales-order code;
        /// otherwise sales-order code comes first.
        /// </summary>
        public string IsMerge
        {
            get
            {
                return _GetDisplayValue(__isMerge);
            }
            set
            {
                int n = _GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.Enum_BoolType, value);
                __isMerge = DataConvertor.ToBoolean(n == 1);

            }

        }
        private bool __isSp = false;
        /// <summary>
        /// Same display-text-to-bool mapping as IsSub, for the fourth flag passed to the service.
        /// </summary>
        public string IsSp
        {
            get
            {
                return _GetDisplayValue(__isSp);
            }
            set
            {
                int n = _GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.Enum_BoolType, value);
                __isSp = DataConvertor.ToBoolean(n == 1);

            }

        }
        /// <summary>
        /// Code range passed to the service next to the sequence range below. Both are write-only
        /// from the UI.
        /// </summary>
        private StringRangeData __exCode = new StringRangeData();

        public string SExCode
        {

            set { __exCode.SetStart(value); }

        }

        public string EExCode
        {
            set { __exCode.SetEnd(value); }

        }
        /// <summary>
        /// Integer range whose string bounds go to IntRangeData unchanged, paired with the code
        /// range above in the service call.
        /// </summary>
        private IntRangeData __exSeq = new IntRangeData();

        public string SExSeq
        {

            set { __exSeq.SetStart(value); }

        }

        public string EExSeq
        {
            set
            {
                __exSeq.SetEnd(value);
            }

        }
        /// <summary>
        /// Customer code range. Both ends are passed last among the condition arguments, just
        /// before the due-date range.
        /// </summary>
        private StringRangeData __custCode = new StringRangeData();
        public string SCustCode
        {

            set { __custCode.SetStart(value); }
        }

        public string ECustCode
        {
            set
            {

                __custCode.SetEnd(value);

            }
        }



        #endregion
        /// <summary>
        /// 最后激活的生产订单明细行
        /// </summary>
        protected MOrderDetail _CurrentMOrderDetail
        {
            // Casts the inherited current detail with as. If that detail is not an MOrderDetail
            // the result is null, and the date properties below then throw a
            // NullReferenceException on first use.
            get
            {
                return _CurrentOrderDetail as MOrderDetail;
            }
        }

        /// <summary>
        /// The getter gives an empty string for a null StartDate; otherwise it gives the short date
        /// in the current culture, such as "3/5/2024" under en-US.
        /// </summary>
        private string __detailDStartDate
        {
            get
            {
                return _CurrentMOrderDetail.IsPropertyNull("StartDate") ? string.Empty : _CurrentMOrderDetail.StartDate.ToShortDateString();
            }

            set
            {
                // Text that Utils.IsDateTimeString rejects is ignored and the date stays as it
                // was. The empty-string branch below is reached only if that check accepts "", and
                // in that case it clears the date instead of parsing it.
                if (!Utils.IsDateTimeString(value))
                    return;
                if (value.Length == 0)
                    _CurrentMOrderDetail.SetPropertyNull("StartDate");
                else
                    _CurrentMOrderDetail.StartDate = DataConvertor.ToDateTime(value);
            }
        }

        /// <summary>
        /// Mirrors __detailDStartDate for DueDate: null reads as an empty string, and rejected text
        /// is ignored on write.
        /// </summary>
        private string __detailDDueDate
        {
            get
            {
                return _CurrentMOrderDetail.IsPropertyNull("DueDate") ? string.Empty : _CurrentMOrderDetail.DueDate.ToShortDateString();
            }


            set
            {
                if (!Utils.IsDateTimeString(value))
                    return;
                if (value.Length == 0)
                    _CurrentMOrderDetail.SetPropertyNull("DueDate");
                else
                    _CurrentMOrderDetail.DueDate = DataConvertor.ToDateTime(value);
            }
        }

        /// <summary>
        /// Name of the detail table the base class works on. It matches the MOrderDetails table
        /// name in MoAutoSaveDs.
        /// </summary>
        protected override string _OrderDetailTableName
        {
            get
            {
                return "MOrderDetails";
            }
        }

        /// <summary>
        /// Forwards the datasets to the batch save service and returns its Hashtable unchanged. The
        /// as cast yields null unless the runtime array is an MOrderDs[]; an array created as
        /// DataSet[] does not qualify, even if every element is an MOrderDs.
        /// </summary>
        protected override Hashtable _ExecuteGenerateBF(DataSet[] dsArray, AutoDocNoGenerateParam para)
        {
            return MOMExecutor.BFBatchProcess_AMOSave(dsArray as MOrderDs[], para, this);
        }

        /// <summary>
        /// Resource identifier the base class reads on successful generation.
        /// </summary>
        protected override string _GenerateSuccessResourceID
        {
            get { return "U8.MOM.1013070"; }
        }

        /// <summary>
        /// Resource identifier the base class reads for its error message.
        /// </summary>
        protected override string _ErrorResourceID
        {
            get { return "U8.MOM.1013071"; }
        }
        /// <summary>
        /// 数据加载
        /// </summary>
        protected override DataSet _LoadData()
        {
            #region --请写转型成明细实体类
            // The service fills __xmlds (an out argument) with the display rows and returns the order
            // datasets. Both results are needed: a null __xmlds or zero datasets yields the empty
            // factory dataset.
            __ds = MOMExecutor.BFMomProcess_AMOProcess(out __xmlds,
                this.__type, this.__invCode.Start,
                this.__invCode.End, this.__invFree.Start,
                this.__invFree.End, this.__person.Start,
                this.__person.End,
                this.__dept.Start, this.__dept.End,
                this.__soCode.Start, this.__soSeq.Start,
                this.__soCode.End, this.__soSeq.End,
                this.__exCode.Start, this.__exSeq.Start,
                this.__exCode.End, this.__exSeq.End,
                this.__date.Start, this.__date.End,
                this.__isSub, this.__isRem,
                this.__isMerge, this.__isSp,
                this.__moPrev, __custCode.Start, __custCode.End,
                this.__duedate.Start, this.__duedate.End, this);
            // When no display rows come back, the factory is cleared and its empty dataset is
            // returned. __mom and __select keep whatever the previous load left in them.
            if (__xmlds == null)
            {
                __dsFactory.Clear();
                return __dsFactory.DataSet;
            }
            else
            {
                // __ds must be non-null here. A zero-length result takes the same empty-dataset
                // path as a null __xmlds.
                int j = __ds.Length;
                if (j < 1)
                {
                    __dsFactory.Clear();
                    return __dsFactory.DataSet;
                }
                else
                {
                    // __mom is rebuilt at the same length and order as __ds, so __mom[i] always
                    // wraps __ds[i].
                    __mom = new MOrder[j];
                    int i = 0;
                    for (; i < __ds.Length; i++)
                    {
                        // An element that is not an MOrderDs becomes null through the as cast
                        // before it is wrapped.
                        MOrder m = new MOrder(__ds[i] as MOrderDs);
                        __mom[i] = m;
                    }
                    #region ShowingDs
                    int r = __xmlds.Tables[0].Rows.Count;
                    // The sort, enum bridging, copy and selcol column all happen only when rows
                    // exist. With zero rows, the cleared factory dataset and an empty selection result.
                    if (r > 0) //屏蔽掉以后注意看底下对selcol设置部分！！！
                    {
                        // The two sort orders differ only in which key leads. For rows (SoCode
                        // "B", dept "1") and (SoCode "A", dept "2"), merge mode shows the "B" row
                        // first; otherwise the "A" row comes first. DataView sorts each listed
                        // column ascending by default.
                        if (__isMerge)
                        {
                            __xmlds.Tables[0].DefaultView.Sort = "DMDeptCode ,DSoCode ,DSoSeq ,DInvcode Asc";
                        }
                        else
                        {
                            __xmlds.Tables[0].DefaultView.Sort = "DSoCode ,DMDeptCode,DSoSeq,DInvCode Asc";
                        }
                        //桥接Enum Value字段
                        for (i = r - 1; i >= 0; i--)
                        {
                            DataRowView rowView = __xmlds.Tables[0].DefaultView[i];
                            if (rowView["SoType"] != DBNull.Value)
                                rowView["DSoType"] = __enmu["SoType"][Convert.ToInt16(rowView["SoType"])];
                            if (rowView["BomType"] != DBNull.Value)
                                rowView["DBomType"] = __enmu["BomType"][Convert.ToInt16(rowView["BomType"])];
                            if (rowView["RoutingType"] != DBNull.Value)
                                rowView["DRoutingType"] = __enmu["RoutingType"][Convert.ToInt16(rowView["RoutingType"])];

                            // Whenever SupplyType has any value, DWIPType gets the WIP label,
                            // whatever that value is.
                            if (rowView["SupplyType"] != DBNull.Value)
                                rowView["DWIPType"] = __enmu["SupplyType"]
                                    [Convert.ToInt16(EnumMoComponentSupplyType.WIP)];
                            if (rowView["OpScheduleType"] != DBNull.Value)
                                rowView["DOpScheduleType"] = __enmu["OpScheduleType"][Convert.ToInt16(rowView["OpScheduleType"])
                                    ];
                        }
                        __xmlds1 = new DataSet();
                        // ToTable copies the rows in the current sort order, so __xmlds1 keeps the
                        // order chosen above, with the labels already written. The "selcol" column
                        // starts empty in every row.
                        __xmlds1.Tables.Add(__xmlds.Tables[0].DefaultView.ToTable());
                        __xmlds1.Tables[0].Columns.Add("selcol", typeof(string));

                        // One selection flag per displayed row, all cleared. Index n matches row n
                        // of __xmlds1.
                        __select = new bool[r];

                        if (__select.Length > 0)
                        {
                            for (int n = __select.Length - 1; n >= 0; n--)
                                __select[n] = false;
                        }
                    }
                    else
                    {
                        // Rows table is empty: the selection array is reset to length zero to
                        // match the empty result returned here.
                        __dsFactory.Clear();
                        __select = new bool[0];
                        return __dsFactory.DataSet;
                    }
                    #endregion
                    return __xmlds1;
                }
            }
            #endregion
        }

        /// <summary>
        /// Extra detail columns the base class adds to the detail layout: the two date strings that
        /// __detailDStartDate and __detailDDueDate read and write.
        /// </summary>
        protected override string[] _AppentDetailColumns
        {
            get
            {
                return new string[] { "DStartDate", "DDueDate" };
            }
        }

        /// <summary>
        /// Clears the factory and refills its detail table through the property-based helper. The
        /// row argument is overwritten with the row count of __xmlds's first table, so the caller's
        /// value has no effect.
        /// </summary>
        private void __SetDataSetData(int row)
        {
            //新增
            __dsFactory.Clear();

            row = __xmlds.Tables[0].Rows.Count;

            __SetDetailDataTableWithProperty(row);
        }
        /// <summary>
        /// 明细数据
        /// </summary>
        /// <param name="row"></param>
        private void __SetDetailDataTableWithDataView(int row)
        {
            int r = row;
            if (__isMerge)
            {
                __xmlds.Tables[0].DefaultView.Sort = "DMDeptCode ,DSoCode ,DSoSeq ,DInvcode Asc";
            }
            else
            {
                __xmlds.Tables[0].DefaultView.Sort = "DSoCode ,DSoSeq,DInvCode Asc";
            }
            // The sort keys are never written in this loop, so view positions stay stable while
            // the loop runs.
            for (int i = r - 1; i >= 0; i--)
            {
                DataRowView rowView = __xmlds.Tables[0].DefaultView[i];
                if (rowView["SoType"] != DBNull.Value)
                    rowView["DSoType"] = __enmu["SoType"][Convert.ToInt16(rowView["SoType"])];
                if (rowView["BomType"] != DBNull.Value)
                    rowView["DBomType"] = __enmu["BomType"][Convert.ToInt16(rowView["BomType"])];
                if (rowView["RoutingType"] != DBNull.Value)
                    rowView["DRoutingType"] = __enmu["RoutingType"][Convert.ToInt16(rowView["RoutingType"])];
                if (rowView["SupplyType"] != DBNull.Value)
                    rowView["DWIPType"] = __enmu["SupplyType"]
                        [Convert.ToInt16(EnumMoComponentSupplyType.WIP)];
                if (rowView["OpScheduleType"] != DBNull.Value)
                    rowView["DOpScheduleType"] = __enmu["OpScheduleType"][Convert.ToInt16(rowView["OpScheduleType"])];
                // __xmlds1 is rebuilt on every pass. After the final pass (i = 0) it holds the
                // whole view with every label written.
                __xmlds1 = new DataSet();
                __xmlds1.Tables.Add(__xmlds.Tables[0].DefaultView.ToTable());
                __xmlds1.Tables[0].Columns.Add("selcol", typeof(string));
                // After the new row is appended, each source column that is DBNull is skipped. Its
                // target cell keeps whatever the new row was given.
                __dsFactory["Detail"].AppendNewRow();
                if (rowView["MoCode"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("MoCode", rowView["MoCode"].ToString());
                if (rowView["SortSeq"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DSortSeq", rowView["SortSeq"].ToString());
                if (rowView["PartId"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DPartId", rowView["PartId"].ToString());
                if (rowView["InvCode"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DInvCode", rowView["InvCode"].ToString());
                if (rowView["InvAddCode"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DInvAddCode", rowView["InvAddCode"].ToString());
                if (rowView["InvName"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DInvName", rowView["InvName"].ToString());
                if (rowView["InvStd"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DInvStd", rowView["InvStd"].ToString());
                if (rowView["LeadTime"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DLeadTime", rowView["LeadTime"].ToString());
                // Dates are copied with a plain ToString here, which includes the time part, while
                // the property path writes short dates.
                if (rowView["StartDate"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DStartDate", rowView["StartDate"].ToString());
                if (rowView["DueDate"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DDueDate", rowView["DueDate"].ToString());
                if (rowView["GroupType"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DGroupType", rowView["GroupType"].ToString());
                if (rowView["GroupCode"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DGroupCode", rowView["GroupCode"].ToString());
                if (rowView["InvUnit"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DInvUnit", rowView["InvUnit"].ToString());
                if (rowView["Qty"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DQty", rowView["Qty"].ToString());
                if (rowView["MrpQty"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DMrpQty", rowView["MrpQty"].ToString());
                if (rowView["ChangeRate"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DChangeRate", rowView["ChangeRate"].ToString());
                if (rowView["AuxQty"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DAuxQty", rowView["AuxQty"].ToString());
                if (rowView["AuxUnitCode"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DAuxUnitCode", rowView["AuxUnitCode"].ToString());
                if (rowView["AuxUnitName"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DAuxUnitName", rowView["AuxUnitName"].ToString());
                if (rowView["WhCode"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DWhCode", rowView["WhCode"].ToString());
                if (rowView["WhName"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DWhName", rowView["WhName"].ToString());
                if (rowView["DeptCode"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DMDeptCode", rowView["DeptCode"].ToString());
                if (rowView["DeptName"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DDeptName", rowView["DeptName"].ToString());
                // The factory gets a label from _GetDisplayValue on the enum cast, while the
                // view's DSoType column was filled from __enmu.
                if (rowView["SoType"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DSoType", _GetDisplayValue((EnumSoType)Convert.ToInt16(rowView["SoType"])));
                if (rowView["SoCode"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DSoCode", rowView["SoCode"].ToString());
                // A sequence of 0 counts as absent. A row with SoSeq 0 leaves DSoSeq unset, and
                // SoSeq 12 writes "12".
                if (rowView["SoSeq"] != DBNull.Value && Convert.ToInt32(rowView["SoSeq"]) != 0)
                    __dsFactory["Detail"].SetColData("DSoSeq", rowView["SoSeq"].ToString());
                if (rowView["BomType"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DBomType", _GetDisplayValue((EnumBOMCatalogType)Convert.ToInt16(rowView["BomType"])));

                if (rowView["BomVersion"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DBomVersion", rowView["BomVersion"].ToString());
                if (rowView["BomVersionDesc"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DBomVersionDesc", rowView["BomVersionDesc"].ToString());
                if (rowView["BomVersionDate"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DBomVersionDate", rowView["BomVersionDate"].ToString());
                if (rowView["Remark"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DRemark", rowView["Remark"].ToString());
                // Source columns Free1 to Free10 are written to target columns DInvFree_1 to
                // DInvFree_10.
                if (rowView["Free1"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DInvFree_1", rowView["Free1"].ToString());
                if (rowView["Free2"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DInvFree_2", rowView["Free2"].ToString());
                if (rowView["Free3"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DInvFree_3", rowView["Free3"].ToString());
                if (rowView["Free4"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DInvFree_4", rowView["Free4"].ToString());
                if (rowView["Free5"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DInvFree_5", rowView["Free5"].ToString());
                if (rowView["Free6"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DInvFree_6", rowView["Free6"].ToString());
                if (rowView["Free7"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DInvFree_7", rowView["Free7"].ToString());
                if (rowView["Free8"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DInvFree_8", rowView["Free8"].ToString());
                if (rowView["Free9"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DInvFree_9", rowView["Free9"].ToString());
                if (rowView["Free10"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DInvFree_10", rowView["Free10"].ToString());
                // These sixteen columns keep the same name in the target, whereas the
                // property-based helper writes them as DInvDefine_1 to DInvDefine_16.
                if (rowView["InvDefine_1"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("InvDefine_1", rowView["InvDefine_1"].ToString());
                if (rowView["InvDefine_2"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("InvDefine_2", rowView["InvDefine_2"].ToString());
                if (rowView["InvDefine_3"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("InvDefine_3", rowView["InvDefine_3"].ToString());
                if (rowView["InvDefine_4"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("InvDefine_4", rowView["InvDefine_4"].ToString());
                if (rowView["InvDefine_5"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("InvDefine_5", rowView["InvDefine_5"].ToString());
                if (rowView["InvDefine_6"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("InvDefine_6", rowView["InvDefine_6"].ToString());
                if (rowView["InvDefine_7"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("InvDefine_7", rowView["InvDefine_7"].ToString());
                if (rowView["InvDefine_8"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("InvDefine_8", rowView["InvDefine_8"].ToString());
                if (rowView["InvDefine_9"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("InvDefine_9", rowView["InvDefine_9"].ToString());
                if (rowView["InvDefine_10"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("InvDefine_10", rowView["InvDefine_10"].ToString());
                if (rowView["InvDefine_11"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("InvDefine_11", rowView["InvDefine_11"].ToString());
                if (rowView["InvDefine_12"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("InvDefine_12", rowView["InvDefine_12"].ToString());
                if (rowView["InvDefine_13"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("InvDefine_13", rowView["InvDefine_13"].ToString());
                if (rowView["InvDefine_14"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("InvDefine_14", rowView["InvDefine_14"].ToString());
                if (rowView["InvDefine_15"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("InvDefine_15", rowView["InvDefine_15"].ToString());
                if (rowView["InvDefine_16"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("InvDefine_16", rowView["InvDefine_16"].ToString());
                // Source columns Define22 to Define37 gain a D prefix and an underscore in the
                // target, for example Define22 becomes DDefine_22.
                if (rowView["Define22"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DDefine_22", rowView["Define22"].ToString());
                if (rowView["Define23"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DDefine_23", rowView["Define23"].ToString());
                if (rowView["Define24"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DDefine_24", rowView["Define24"].ToString());
                if (rowView["Define25"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DDefine_25", rowView["Define25"].ToString());
                if (rowView["Define26"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DDefine_26", rowView["Define26"].ToString());
                if (rowView["Define27"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DDefine_27", rowView["Define27"].ToString());
                if (rowView["Define28"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DDefine_28", rowView["Define28"].ToString());
                if (rowView["Define29"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DDefine_29", rowView["Define29"].ToString());
                if (rowView["Define30"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DDefine_30", rowView["Define30"].ToString());
                if (rowView["Define31"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DDefine_31", rowView["Define31"].ToString());
                if (rowView["Define32"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DDefine_32", rowView["Define32"].ToString());
                if (rowView["Define33"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DDefine_33", rowView["Define33"].ToString());
                if (rowView["Define34"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DDefine_34", rowView["Define34"].ToString());
                if (rowView["Define35"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DDefine_35", rowView["Define35"].ToString());
                if (rowView["Define36"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DDefine_36", rowView["Define36"].ToString());
                if (rowView["Define37"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DDefine_37", rowView["Define37"].ToString());
                if (rowView["RoutingType"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DRoutingType", _GetDisplayValue((EnumPRoutingCatalogType)Convert.ToInt16(rowView["RoutingType"])));

                if (rowView["RoutingVersion"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DRoutingVersion", rowView["RoutingVersion"].ToString());

                if (rowView["RoutingVersionDesc"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DRoutingVersionDesc", rowView["RoutingVersionDesc"].ToString());

                if (rowView["RoutingVersionDate"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DRoutingVersionDate", rowView["RoutingVersionDate"].ToString());

                // This column is written on every row, with no null check, always with the WIP
                // label.
                __dsFactory["Detail"].SetColData("DWIPType",
                    _GetDisplayValue(EnumMoComponentSupplyType.WIP));
                if (rowView["OpScheduleType"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DOpScheduleType", _GetDisplayValue((EnumOpScheduleType)Convert.ToInt16(rowView["OpScheduleType"])));

                // Customer code and name are the last columns copied. The property-based helper
                // does not write them.
                if (rowView["CustomCode"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DCustomCode", rowView["CustomCode"].ToString());
                if (rowView["CustomName"] != DBNull.Value)
                    __dsFactory["Detail"].SetColData("DCustomName", rowView["CustomName"].ToString());
            }
        }

        /// <summary>
        /// Appends one factory detail row per index from 0 to row-1, in ascending order. The values
        /// come from the inherited __detail properties and the define helpers, read after the
        /// current index is set.
        /// </summary>
        private void __SetDetailDataTableWithProperty(int row)
        {
            int r = row;
            for (int i = 0; i < r; i++)
            {
                // Every property value read below in this pass is read after this assignment, so
                // each appended row takes its values from detail index i.
                _CurrentDetailPropertyRow = i;

                __dsFactory["Detail"].AppendNewRow();

                // Each row is appended first, and the values below are set right after it.
                __dsFactory["Detail"].SetColData("MoCode", __detailMoCode);

                // Header-level defines 1 to 16 are written under names without a D prefix.
                __dsFactory["Detail"].SetColData("Define_1", __GetDetailDefineProperty(1));
                __dsFactory["Detail"].SetColData("Define_2", __GetDetailDefineProperty(2));
                __dsFactory["Detail"].SetColData("Define_3", __GetDetailDefineProperty(3));
                __dsFactory["Detail"].SetColData("Define_4", __GetDetailDefineProperty(4));
                __dsFactory["Detail"].SetColData("Define_5", __GetDetailDefineProperty(5));
                __dsFactory["Detail"].SetColData("Define_6", __GetDetailDefineProperty(6));
                __dsFactory["Detail"].SetColData("Define_7", __GetDetailDefineProperty(7));
                __dsFactory["Detail"].SetColData("Define_8", __GetDetailDefineProperty(8));
                __dsFactory["Detail"].SetColData("Define_9", __GetDetailDefineProperty(9));
                __dsFactory["Detail"].SetColData("Define_10", __GetDetailDefineProperty(10));
                __dsFactory["Detail"].SetColData("Define_11", __GetDetailDefineProperty(11));
                __dsFactory["Detail"].SetColData("Define_12", __GetDetailDefineProperty(12));
                __dsFactory["Detail"].SetColData("Define_13", __GetDetailDefineProperty(13));
                __dsFactory["Detail"].SetColData("Define_14", __GetDetailDefineProperty(14));
                __dsFactory["Detail"].SetColData("Define_15", __GetDetailDefineProperty(15));
                __dsFactory["Detail"].SetColData("Define_16", __GetDetailDefineProperty(16));


                // The fixed detail fields follow. DStartDate and DDueDate go through this class's
                // date properties, so they are empty strings when the date is null.
                __dsFactory["Detail"].SetColData("VTid", __detailVTid);
                __dsFactory["Detail"].SetColData("DSortSeq", __detailDSortSeq);
                __dsFactory["Detail"].SetColData("DMoClass", __detailDMoClass);
                __dsFactory["Detail"].SetColData("DPartId", __detailDPartId);
                __dsFactory["Detail"].SetColData("DInvCode", __detailDInvCode);
                __dsFactory["Detail"].SetColData("DInvAddCode", __detailDInvAddCode);
                __dsFactory["Detail"].SetColData("DInvName", __detailDInvName);
                __dsFactory["Detail"].SetColData("DInvStd", __detailDInvStd);
                __dsFactory["Detail"].SetColData("DMoTypeCode", __detailDMoTypeCode);
                __dsFactory["Detail"].SetColData("DMoTypeDesc", __detailDMoTypeDesc);
                __dsFactory["Detail"].SetColData("DStatus", __detailDStatus);
                __dsFactory["Detail"].SetColData("DLeadTime", __detailDLeadTime);
                __dsFactory["Detail"].SetColData("DStartDate", __detailDStartDate);
                __dsFactory["Detail"].SetColData("DDueDate", __detailDDueDate);
                __dsFactory["Detail"].SetColData("DGroupType", __detailDGroupType);
                __dsFactory["Detail"].SetColData("DGroupCode", __detailDGroupCode);
                __dsFactory["Detail"].SetColData("DInvUnit", __detailDInvUnit);
                __dsFactory["Detail"].SetColData("DQty", __detailDQty);
                __dsFactory["Detail"].SetColData("DMrpQty", __detailDMrpQty);
                __dsFactory["Detail"].SetColData("DChangeRate", __detailDChangeRate);
                __dsFactory["Detail"].SetColData("DAuxQty", __detailDAuxQty);
                __dsFactory["Detail"].SetColData("DAuxUnitCode", __detailDAuxUnitCode);
                __dsFactory["Detail"].SetColData("DAuxUnitName", __detailDAuxUnitName);
                __dsFactory["Detail"].SetColData("DIsLot", __detailDIsLot);
                __dsFactory["Detail"].SetColData("DMoLotCode", __detailDMoLotCode);
                __dsFactory["Detail"].SetColData("DWhCode", __detailDWhCode);
                __dsFactory["Detail"].SetColData("DWhName", __detailDWhName);
                __dsFactory["Detail"].SetColData("DMDeptCode", __detailDMDeptCode);
                __dsFactory["Detail"].SetColData("DDeptName", __detailDDeptName);
                __dsFactory["Detail"].SetColData("DSoType", __detailDSoType);
                __dsFactory["Detail"].SetColData("DSoCode", __detailDSoCode);
                __dsFactory["Detail"].SetColData("DSoSeq", __detailDSoSeq);
                __dsFactory["Detail"].SetColData("DBomType", __detailDBomType);
                __dsFactory["Detail"].SetColData("DBomVersion", __detailDBomVersion);
                __dsFactory["Detail"].SetColData("DBomVersionDesc", __detailDBomVersionDesc);
                __dsFactory["Detail"].SetColData("DBomVersionDate", __detailDBomVersionDate);
                __dsFactory["Detail"].SetColData("DBomIdentCode", __detailDBomIdentCode);
                __dsFactory["Detail"].SetColData("DBomIdentDesc", __detailDBomIdentDesc);
                __dsFactory["Detail"].SetColData("DRoutingType", __detailDRoutingType);
                __dsFactory["Detail"].SetColData("DRoutingVersion", __detailDRoutingVersion);
                __dsFactory["Detail"].SetColData("DRoutingVersionDesc", __detailDRoutingVersionDesc);
                __dsFactory["Detail"].SetColData("DRoutingVersionDate", __detailDRoutingVersionDate);
                __dsFactory["Detail"].SetColData("DRoutingIdentCode", __detailDRoutingIdentCode);
                __dsFactory["Detail"].SetColData("DRoutingIdentDesc", __detailDRoutingIdentDesc);
                __dsFactory["Detail"].SetColData("DRemark", __detailDRemark);

                // Free items 1 to 10 are fetched by number, one call per target column.
                __dsFactory["Detail"].SetColData("DInvFree_1", __GetDetailDInvFreeProperty(1));
                __dsFactory["Detail"].SetColData("DInvFree_2", __GetDetailDInvFreeProperty(2));
                __dsFactory["Detail"].SetColData("DInvFree_3", __GetDetailDInvFreeProperty(3));
                __dsFactory["Detail"].SetColData("DInvFree_4", __GetDetailDInvFreeProperty(4));
                __dsFactory["Detail"].SetColData("DInvFree_5", __GetDetailDInvFreeProperty(5));
                __dsFactory["Detail"].SetColData("DInvFree_6", __GetDetailDInvFreeProperty(6));
                __dsFactory["Detail"].SetColData("DInvFree_7", __GetDetailDInvFreeProperty(7));
                __dsFactory["Detail"].SetColData("DInvFree_8", __GetDetailDInvFreeProperty(8));
                __dsFactory["Detail"].SetColData("DInvFree_9", __GetDetailDInvFreeProperty(9));
                __dsFactory["Detail"].SetColData("DInvFree_10", __GetDetailDInvFreeProperty(10));


                // Inventory defines 1 to 16 are written under D-prefixed names.
                __dsFactory["Detail"].SetColData("DInvDefine_1", __GetDetailDInvDefineProperty(1));
                __dsFactory["Detail"].SetColData("DInvDefine_2", __GetDetailDInvDefineProperty(2));
                __dsFactory["Detail"].SetColData("DInvDefine_3", __GetDetailDInvDefineProperty(3));
                __dsFactory["Detail"].SetColData("DInvDefine_4", __GetDetailDInvDefineProperty(4));
                __dsFactory["Detail"].SetColData("DInvDefine_5", __GetDetailDInvDefineProperty(5));
                __dsFactory["Detail"].SetColData("DInvDefine_6", __GetDetailDInvDefineProperty(6));
                __dsFactory["Detail"].SetColData("DInvDefine_7", __GetDetailDInvDefineProperty(7));
                __dsFactory["Detail"].SetColData("DInvDefine_8", __GetDetailDInvDefineProperty(8));
                __dsFactory["Detail"].SetColData("DInvDefine_9", __GetDetailDInvDefineProperty(9));
                __dsFactory["Detail"].SetColData("DInvDefine_10", __GetDetailDInvDefineProperty(10));
                __dsFactory["Detail"].SetColData("DInvDefine_11", __GetDetailDInvDefineProperty(11));
                __dsFactory["Detail"].SetColData("DInvDefine_12", __GetDetailDInvDefineProperty(12));
                __dsFactory["Detail"].SetColData("DInvDefine_13", __GetDetailDInvDefineProperty(13));
                __dsFactory["Detail"].SetColData("DInvDefine_14", __GetDetailDInvDefineProperty(14));
                __dsFactory["Detail"].SetColData("DInvDefine_15", __GetDetailDInvDefineProperty(15));
                __dsFactory["Detail"].SetColData("DInvDefine_16", __GetDetailDInvDefineProperty(16));




                // Detail defines 22 to 37 are written under the same numbers.
                __dsFactory["Detail"].SetColData("DDefine_22", __GetDetailDDefineProperty(22));
                __dsFactory["Detail"].SetColData("DDefine_23", __GetDetailDDefineProperty(23));
                __dsFactory["Detail"].SetColData("DDefine_24", __GetDetailDDefineProperty(24));
                __dsFactory["Detail"].SetColData("DDefine_25", __GetDetailDDefineProperty(25));
                __dsFactory["Detail"].SetColData("DDefine_26", __GetDetailDDefineProperty(26));
                __dsFactory["Detail"].SetColData("DDefine_27", __GetDetailDDefineProperty(27));
                __dsFactory["Detail"].SetColData("DDefine_28", __GetDetailDDefineProperty(28));
                __dsFactory["Detail"].SetColData("DDefine_29", __GetDetailDDefineProperty(29));
                __dsFactory["Detail"].SetColData("DDefine_30", __GetDetailDDefineProperty(30));
                __dsFactory["Detail"].SetColData("DDefine_31", __GetDetailDDefineProperty(31));
                __dsFactory["Detail"].SetColData("DDefine_32", __GetDetailDDefineProperty(32));
                __dsFactory["Detail"].SetColData("DDefine_33", __GetDetailDDefineProperty(33));
                __dsFactory["Detail"].SetColData("DDefine_34", __GetDetailDDefineProperty(34));
                __dsFactory["Detail"].SetColData("DDefine_35", __GetDetailDDefineProperty(35));
                __dsFactory["Detail"].SetColData("DDefine_36", __GetDetailDDefineProperty(36));
                __dsFactory["Detail"].SetColData("DDefine_37", __GetDetailDDefineProperty(37));
            } //for i

        }

        /// <summary>
        /// 保存订单
        /// </summary> 
        public bool Save(ref string[] xml, out string message)
        {
            try
            {

                // A null array throws here. The general catch below turns that into false with the
                // exception text.
                int len = xml.Length;
                int nRight = 0;
                message = string.Empty;
                // An empty array returns false with an empty message, and the fields are not
                // touched.
                if (len < 1)
                    return false;
                // 反解析生成数据
                MoAutoSaveDs[] saveDs = new MoAutoSaveDs[len];
                // __ds and __mom are replaced outright, so anything from an earlier _LoadData is
                // discarded.
                __ds = new MOrderDs[len];
                __mom = new MOrder[len];
                for (int i = 0; i < len; i++)
                {
                    saveDs[i] = new MoAutoSaveDs();
                    // The reader is disposed as soon as the XML has been read into the typed
                    // dataset.
                    using (StringReader reader = new StringReader(xml[i]))
                    {
                        saveDs[i].ReadXml(reader);
                    }

                    MOrderDs.OrderRow orderRow;
                    __ds[i] = new MOrderDs();
                    // Each new MOrderDs gets one header row before it is wrapped, so the MOrder
                    // has a header to write MoCode and defines into.
                    orderRow = (__ds[i] as MOrderDs).Order.NewOrderRow();
                    (__ds[i] as MOrderDs).Order.AddOrderRow(orderRow);
                    MOrder mom = new MOrder(__ds[i] as MOrderDs);
                    __mom[i] = mom;

                    // 采用单据号方式
                    if (__genType != EnumAutoDocNoType.Type4)
                        mom.MoCode = "%" + i;
                    #region
                    // Only the first Order row of each XML document is read. Any further header
                    // rows are ignored.
                    for (int j = 0; j < saveDs[i].Order.Rows.Count && j < 1; j++)
                    {
                        MoAutoSaveDs.OrderRow theRow = (MoAutoSaveDs.OrderRow)saveDs[i].Order.Rows[j];
                        if (__genType == EnumAutoDocNoType.Type4)
                        {
                            // Under Type4, a null MoCode in the XML leaves the order code unset.
                            if (!theRow.IsMoCodeNull())
                                mom.MoCode = theRow.MoCode;
                        }
                        // Header defines Define1 to Define16 are copied only when present and
                        // non-empty. An empty string leaves the item as it was instead of clearing
                        // it.
                        for (int n = 1; n <= 16; n++)
                        {
                            object value = theRow["Define" + n];
                            if (value == DBNull.Value || value.ToString().Length == 0)
                                continue;
                            mom.UserDefinedItem[n] =
                                value.ToString();
                        }
                    }
                    // Each XML detail row at index j is written into mom.MOrderDetails[j], so the
                    // detail list must return an entry for every such index.
                    for (int j = 0; j < saveDs[i].MOrderDetails.Rows.Count; j++)
                    {
                        MoAutoSaveDs.MOrderDetailsRow
                            theRow = (MoAutoSaveDs.MOrderDetailsRow)
                            saveDs[i].MOrderDetails.Rows[j];

                        MOrderDetail mom_detail = mom.MOrderDetails[j];
                        if (!theRow.IsSortSeqNull())
                            mom_detail.SortSeq = theRow.SortSeq;
                        // Free items, the part id and the unit data are set only when InvCode is
                        // present. Without it, the SetBomId and SetRoutingId calls below use
                        // whatever PartId the detail already had.
                        if (!theRow.IsInvCodeNull())
                        {
                            mom_detail.InvCode = theRow.InvCode;
                            for (int n = 1; n <= 10; n++)
                            {
                                object value = theRow["Free" + n];
                                if (value == DBNull.Value || value.ToString().Length == 0)
                                    continue;
                                // Only free items that are present and non-empty are copied. In
                                // the SetPartId call below, a null free item becomes an empty
                                // string.
                                mom_detail.FreeItems[n] =
                                    value.ToString();
                            }
                            mom_detail.SetPartId(theRow.InvCode,
                                theRow.IsFree1Null() ? string.Empty : theRow.Free1,
                                theRow.IsFree2Null() ? string.Empty : theRow.Free2,
                                theRow.IsFree3Null() ? string.Empty : theRow.Free3,
                                theRow.IsFree4Null() ? string.Empty : theRow.Free4,
                                theRow.IsFree5Null() ? string.Empty : theRow.Free5,
                                theRow.IsFree6Null() ? string.Empty : theRow.Free6,
                                theRow.IsFree7Null() ? string.Empty : theRow.Free7,
                                theRow.IsFree8Null() ? string.Empty : theRow.Free8,
                                theRow.IsFree9Null() ? string.Empty : theRow.Free9,
                                theRow.IsFree10Null() ? string.Empty : theRow.Free10);
                            // Unit settings depend on the inventory's metric type. Fixed copies
                            // AuxUnitCode, Float copies ChangeRate, and Single, or an inventory
                            // that fails validation, copies neither.
                            InventoryRefItem item = InventoryRef.Instance[theRow.InvCode];
                            if (BASBEValidater.IsValidInventory(item))
                            {
                                if (item.MetricType != EnumMetricType.Single)
                                {
                                    if (item.MetricType == EnumMetricType.Fixed)
                                    {
                                        if (!theRow.IsAuxUnitCodeNull())
                                            mom_detail.AuxUnitCode = theRow.AuxUnitCode;
                                    }
                                    else if (item.MetricType == EnumMetricType.Float)
                                    {
                                        if (!theRow.IsChangeRateNull())
                                            mom_detail.QtyInfo.ChangeRate = theRow.ChangeRate;
                                    }
                                }
                            }
                        }
                        if (!theRow.IsQtyNull())
                            mom_detail.QtyInfo.Qty = theRow.Qty;

                        if (!theRow.IsStartDateNull())
                            mom_detail.StartDate = theRow.StartDate;
                        if (!theRow.IsDueDateNull())
                            mom_detail.DueDate = theRow.DueDate;
                        if (!theRow.IsMoTypeCodeNull())
                            mom_detail.SetMoTypeId(theRow.MoTypeCode);
                        if (!theRow.IsMoLotCodeNull())
                            mom_detail.MoLotCode = theRow.MoLotCode;
                        if (!theRow.IsWhCodeNull())
                            mom_detail.WhCode = theRow.WhCode;
                        if (!theRow.IsMDeptCodeNull())
                            mom_detail.MDeptCode = theRow.MDeptCode;
                        // The SoType cast goes through int. The check below reads the detail's
                        // SoType, so when the XML value is null the detail's existing type
                        // decides.
                        if (!theRow.IsSoTypeNull())
                            mom_detail.SoType = (EnumSoType)(int)theRow.SoType;
                        // SoCode and SoSeq are copied only for the WS and SA types. For any other
                        // type, sales-order values in the XML are ignored.
                        if (mom_detail.SoType == EnumSoType.WS ||
                            mom_detail.SoType == EnumSoType.SA)
                        {
                            if (!theRow.IsSoCodeNull())
                                mom_detail.SoCode = theRow.SoCode;
                            if (!theRow.IsSoSeqNull())
                                mom_detail.SoSeq = theRow.SoSeq;
                        }
                        // BomVersion takes precedence over BomIdentCode. If both are present, only
                        // the version is used to set the BOM against the detail's PartId.
                        if (!theRow.IsBomVersionNull())
                            mom_detail.SetBomId(
                                mom_detail.PartId, theRow.BomVersion);
                        else if (!theRow.IsBomIdentCodeNull())
                            mom_detail.SetBomId(
                                mom_detail.PartId, theRow.BomIdentCode);
                        // Routing follows the same rule: the version first, then the ident code.
                        if (!theRow.IsRoutingVersionNull())
                            mom_detail.SetRoutingId(mom_detail.PartId, theRow.
                                RoutingVersion);
                        else if (!theRow.IsRoutingIdentCodeNull())
                            mom_detail.SetRoutingId
                                (mom_detail.PartId,
                                theRow.RoutingIdentCode);

                        if (!theRow.IsOpScheduleTypeNull())
                            mom_detail.OpScheduleType = (EnumOpScheduleType)
                                (int)theRow.OpScheduleType;
                        if (!theRow.IsWIPTypeNull())
                            mom_detail.WIPType = (EnumMoComponentSupplyType)
                                (int)theRow.WIPType;
                        if (!theRow.IsSupplyWhCodeNull())
                            mom_detail.SupplyWhCode =
                                theRow.SupplyWhCode;
                        if (!theRow.IsReasonCodeNull())
                            mom_detail.ReasonCode = theRow.ReasonCode;
                        if (!theRow.IsRemarkNull())
                            mom_detail.Remark = theRow.Remark;
                        //自定义
                        for (int n = 22; n <= 37; n++)
                        {
                            object value = theRow["Define" + n];
                            if (value == DBNull.Value || value.ToString().Length == 0)
                                continue;
                            mom_detail.UserDefinedItem[n] =
                                value.ToString();
                        }
                        if (!theRow.IsDemandIdNull())
                            mom_detail.DemandId = theRow.DemandId;

                        if (!theRow.IsPlanCodeNull()) mom_detail.PlanCode = theRow.PlanCode;
                        if (!theRow.IsMpsUftsNull()) mom_detail.MpsUfts = theRow.MpsUfts;

                        // nRight counts detail rows across all XML strings, not orders. Two
                        // strings with 3 and 2 detail rows give 5.
                        nRight++;
                    }
                    #endregion
                }

                // 若一个单据不符合条件则
                if (nRight < 1)
                    return false;
                // __select holds one true flag per parsed detail row, so the base save treats
                // every row as selected.
                __select = new bool[nRight];
                //--选中全部物料
                for (int i = 0; i < nRight; i++)
                {
                    __select[i] = true;
                }
                // After _Save, the messages are collected into a TaskResult. message becomes the
                // first message of the entry at index 1 of t.Errors. Any exception raised while
                // saving or reading the messages is caught below and returns false.
                this._Save();
                TaskResult t = new TaskResult();
                DPInfoWrapper.ProcessMessagesInfo(this, t);
                List errors = t.Errors;

                Error error = (Error)errors[1];
                message = error.Messages[0].ToString();

                return true;
            }
            catch (RowStructureIntegrityException)
            {
                message = "the mom entity object is null";
                return false;
            }
            catch (Exception e)
            {
                message = e.Message;
                return false;
            }

        }
    }
}
