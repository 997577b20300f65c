/*
 * Backs a query page that lists source order lines from a filtered query, lets the user flag rows
 * and edit quantity, department and user-defined fields, and then creates production orders for
 * the flagged rows in one batch call. Filter properties fill range objects that _LoadData packs
 * into a Hashtable for the query service. The returned typed dataset is kept in __ds and shared by
 * the detail property setters, _Save and GetError. _Save groups flagged rows into nested
 * Hashtables, sends them to the batch save, and walks the result list in the same nested order to
 * sort row ids into success and failure collections. GetError turns those collections into the
 * messages shown afterwards. The numbering mode read in the constructor decides whether a
 * user-entered order code is checked and sent, or left empty for the service to assign.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using UFBusinessException = SelsaRo.U8.Framework.Exceptions.UFBusinessException;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.U8COM;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNORENCommon.GSetup;
using DisplayEnum = SelsaRo.U8.WELNOREN.DP.DisplayEnum;

namespace SelsaRo.U8.MO.UIP
{
    #region 查询页面

    public class MO05001 : DPQuery
    {
        public MO05001()
            : base("MOM") 
        {
            VoucherHelper voucherHelper = new VoucherHelper();
            voucherHelper = new VoucherHelper();
            voucherHelper.context = this.context;
            // The numbering formula for "MO21" is read once per page instance, so its GenType
            // fixes the numbering mode that _Save, AutoDocYN and MoPrev use for the page's whole
            // lifetime.
            Hashtable voucherMOPrev = voucherHelper.GetVoucherIDFormula("MO21");
            __genType = (EnumAutoDocNoType)voucherMOPrev["GenType"];
        }

        #region override methods

        /// <summary>
        /// 数据存盘
        /// </summary>
        protected override int _Save()
        {
            // In user-defined numbering, the code typed into MoPrev is looked up first; a positive
            // id means that code is already in use, and the save stops before any row is packed or
            // sent.
            if (__genType == EnumAutoDocNoType.UserDefined)
            {
                //检查生产订单号，查询是否有相同单据号
                int MoId = Convert.ToInt32(MOMExecutor.BFMom_GetMoIdByCode(__moPrev, this));
                if(MoId>0)
                    throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019900"));
            }
            string Account = SelsaRo.U8.Framework.ContextSrv.UserContextGetter.U8LoginInfo.UserAccountId;
            string User = SelsaRo.U8.Framework.ContextSrv.UserContextGetter.U8LoginInfo.UserId;
            DateTime CreateDate = SelsaRo.U8.Framework.ContextSrv.UserContextGetter.U8LoginInfo.OperDate;

            // MoList holds one entry per group, each group holds one entry per order line, and
            // each order-line entry holds the row Hashtables. Every level is keyed 0, 1, 2… by
            // taking Count before each Add, which lets the result walk below index the levels with
            // plain int loops.
            Hashtable MoList = new Hashtable();
            Hashtable SoDetailList = new Hashtable();
            Hashtable CurrentDetail = new Hashtable();
            // The Prev values remember the previous flagged row so the grouping step can tell
            // where a new group or order line starts; rows skipped by the Flag test do not update
            // them.
            int PrevSoType = 0;
            string PrevSoCode = String.Empty;
            int PrevSoDId = 0;

            foreach (MOGenBaseDataDs.MOGenBaseDataRow MO in __ds.MOGenBaseData.Rows)
            {
                if (MO.Flag)
                {
                    int CurrentSoType = MO.SoType;

                    string CurrentSoCode = MO.SoCode;
                    int CurrentSoDId = MO.SoDId;

                    Hashtable CurrentMO = new Hashtable();
                    CurrentMO.Add("Id", MO.Id);
                    CurrentMO.Add("Acc_Id", Account);
                    // An empty MoCode in automatic mode leaves number assignment to the save
                    // service; in user-defined mode every row carries the same typed code.
                    CurrentMO.Add("MoCode", (__genType == EnumAutoDocNoType.UserDefined) ? __moPrev : string.Empty);
                    CurrentMO.Add("SoDId", CurrentSoDId);
                    CurrentMO.Add("SoId", MO.SoId);
                    if (!MO.IsCBomIdNull())
                        CurrentMO.Add("CBomId", MO.CBomId);
                    else
                        CurrentMO.Add("CBomId", 0);
                    CurrentMO.Add("InvCode", MO.InvCode);
                    for (int i = 1; i <= 10; i++)
                    {
                        CurrentMO.Add("InvFree" + i, DataConvertor.ToString(MO["InvFree_" + i]));
                    }
                    CurrentMO.Add("Qty", MO.GenQty);
                    CurrentMO.Add("DueDate", MO.DueDate);
                    CurrentMO.Add("CreateUser", User);
                    CurrentMO.Add("CreateDate", CreateDate);
                    CurrentMO.Add("Remark", DataConvertor.ToString(MO["Remark"]));
                    CurrentMO.Add("SoType", MO.SoType);
                    CurrentMO.Add("STProxyWhFlag", ( MParameters.Instance.STProxyWhFlag)?1:0);

                    if (MO.SoType == 1)
                        CurrentMO.Add("From", "SA");   //销售订单下达生产订单
                    else
                        CurrentMO.Add("From", "EX");	// 委外订单下达

                    CurrentMO.Add("GroupType", MO.GroupType);
                    // Num is the quantity divided by the conversion rate, for example GenQty 120
                    // with ChangeRate 12 gives Num 10. A null or zero rate sends 0 instead, so the
                    // division never sees a zero divisor.
                    if (!MO.IsChangeRateNull() && MO.ChangeRate != 0)
                        CurrentMO.Add("Num", MO.GenQty / MO.ChangeRate);
                    else
                        CurrentMO.Add("Num", 0m);
                    //GenQty 是主计量单位数量

                    if (!MO.IsChangeRateNull())
                        CurrentMO.Add("InvExchRate", MO.ChangeRate);
                    else
                        CurrentMO.Add("InvExchRate", 0m);
                    CurrentMO.Add("KeepQty", 0m);
                    CurrentMO.Add("KeepNum", 0m);
                    // A row without Ufts sends a new eight-byte array rather than null.
                    if (!MO.IsUftsNull())
                        CurrentMO.Add("Ufts", MO.Ufts);
                    else
                        CurrentMO.Add("Ufts", new byte[8]);

                    CurrentMO.Add("v_procmodule", 2);
                    if (MO.IsNull("MDeptCode"))
                        CurrentMO.Add("v_MDeptCode", "");
                    else
                        CurrentMO.Add("v_MDeptCode", MO["MDeptCode"].ToString());
                    // Header fields Define_1..16 map to keys v_Define1..16, and line fields
                    // DDefine_22..37 map to v_Define22..37; a null column becomes an empty string
                    // so every key is always present.
                    for (int i = 1; i <= 16; i++)
                    {
                        if (MO.IsNull("Define_" + i))
                            CurrentMO.Add("v_Define" + i, "");
                        else
                            CurrentMO.Add("v_Define" + i, MO["Define_" + i].ToString());
                    }
                    for (int i = 22; i <= 37; i++)
                    {
                        if (MO.IsNull("DDefine_" + i))
                            CurrentMO.Add("v_Define" + i, "");
                        else
                            CurrentMO.Add("v_Define" + i, MO["DDefine_" + i].ToString());
                    }                   

                          

                    #region 批量调用BF的改造代码
                    // Grouping depends on row order, because only adjacent flagged rows are
                    // compared. In automatic mode a change of SoType or SoCode starts a new group,
                    // and a change of SoDId alone starts a new order-line entry inside the current
                    // group. For example, flagged rows (1,"A",10), (1,"A",10), (1,"A",11),
                    // (1,"B",12) give group 0 with lines {r1,r2} and {r3}, and group 1 with line
                    // {r4}. In user-defined mode only the first row opens a group, so all rows
                    // share one group and are split by SoDId alone.
                    if ((__genType != EnumAutoDocNoType.UserDefined && (CurrentSoType != PrevSoType || CurrentSoCode != PrevSoCode))
                    || (__genType == EnumAutoDocNoType.UserDefined && MoList.Count == 0)
                    )
                    {
                        CurrentDetail = new Hashtable();
                        CurrentDetail.Add(CurrentDetail.Count, CurrentMO);
                        SoDetailList = new Hashtable();
                        SoDetailList.Add(SoDetailList.Count, CurrentDetail);
                        MoList.Add(MoList.Count, SoDetailList);
                    }
                    else if (CurrentSoDId != PrevSoDId)
                    {
                        CurrentDetail = new Hashtable();
                        CurrentDetail.Add(CurrentDetail.Count, CurrentMO);
                        SoDetailList.Add(SoDetailList.Count, CurrentDetail);
                    }
                    else
                        CurrentDetail.Add(CurrentDetail.Count, CurrentMO);

                    PrevSoType = CurrentSoType;
                    PrevSoCode = CurrentSoCode;
                    PrevSoDId = CurrentSoDId;
                    #endregion

                }
            }
            // The returned Hashtable is read below as a flat list keyed 0..n-1, one entry per row
            // sent, in the same group, line and row order as MoList.
            Hashtable __errlist = MOMExecutor.BFBatchProcess_SaveMOGenQtyData(MoList, this);

            
            #region 批量调用BF的改造代码

            // The result collections are cleared so GetError reports only this save.
            __succId.Clear();
            __succMoCode.Clear();
            __lostId.Clear();
            __lostCnt.Clear();
            int index = 0;

            for (int i = 0; i < MoList.Count; i++)
            {
                SoDetailList = (Hashtable)MoList[i];
                for (int j = 0; j < SoDetailList.Count; j++)
                {
                    CurrentDetail = (Hashtable)SoDetailList[j];
                    for (int l = 0; l < CurrentDetail.Count; l++)
                    {
                        // index walks the results flatly while the three loops retrace MoList, so
                        // the i-th row visited is paired with the i-th result entry.
                        Hashtable CurrentMO = (Hashtable)__errlist[index++];

                        int Cnt = Convert.ToInt32(CurrentMO["Cnt"]);
                        // A Cnt of 0 marks success, and the row id is paired with the order code
                        // the service assigned. Any other Cnt is kept as the failure code that
                        // GetError maps to a message.
                        if (Cnt == 0)
                        {
                            __succId.Add(Convert.ToInt32(CurrentMO["Id"]));
                            __succMoCode.Add(Convert.ToInt32(CurrentMO["Id"]), Convert.ToString(CurrentMO["MoCode"]));
                            //MO05001生成生产订单时，要记录一条变更资料
                            int iMoId = Convert.ToInt32(CurrentMO["MoId"]);
                            // The variation record is written only when at least one of the three
                            // logging options is on, and it is written per successful order, after
                            // the batch save has returned.
                            if (MParameters.Instance.Options.MoLogNAStatus || MParameters.Instance.Options.MoLogFMStatus || MParameters.Instance.Options.MoLogOPStatus)
                                MOMExecutor.BFMomProcess_SaveVariation(iMoId
                                , Convert.ToString(CurrentMO["MoCode"])
                                , EnumVariationStatus.InProcess
                                , EnumVariationMode.Add
                                , 1
                                , 1
                                , this);// 变更资料
                        }
                        else
                        {
                            __lostId.Add(Convert.ToInt32(CurrentMO["Id"]));
                            __lostCnt.Add(Convert.ToInt32(CurrentMO["Id"]), Convert.ToInt32(CurrentMO["Cnt"]));
                        }
                    }
                }
            }

            #endregion
            
            // The method always returns 1; per-row success or failure reaches the user only
            // through the pushed messages.
            _PushMessInfos(GetError(), new CResource[] { });
            return 1;
        }

        protected override void _Delete(int row)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        protected override void _UnDo()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        protected override Boolean _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
        {
            // The page reuses the "MO03001" query schema and passes no initial data XML.
            schemaName = "MO03001";
            dataXml = String.Empty;
            return true;
        }

        #endregion

        #region data operations

        protected override DataSet _LoadData()
        {
            // Results of a previous save are cleared so a reload does not show stale messages.
            __succId.Clear();
            __succMoCode.Clear();
            __lostId.Clear();
            __lostCnt.Clear();

            Hashtable Input = new Hashtable();
            // Each filter goes to the service as a start/end pair from its range object; enum
            // filters and the show flag are sent as integers.
            Input.Add("MoSoType", SelsaRo.U8.WELNOREN.Common.DataConvertor.ToInt32(__MoSoType));
            Input.Add("SSoCode", __soCode.Start);
            Input.Add("ESoCode", __soCode.End);
            Input.Add("SExCode", __exCode.Start);
            Input.Add("EExCode", __exCode.End);
            Input.Add("SDate", __date.Start);
            Input.Add("EDate", __date.End);
            Input.Add("SCustCode", __custCode.Start);
            Input.Add("ECustCode", __custCode.End);
            Input.Add("SInvCode", __invCode.Start);
            Input.Add("EInvCode", __invCode.End);
            Input.Add("SInvFree", __invFree.Start);
            Input.Add("EInvFree", __invFree.End);
            Input.Add("SSendDate", __sendDate.Start);
            Input.Add("ESendDate", __sendDate.End);
            Input.Add("SDueDate", __dueDate.Start);
            Input.Add("EDueDate", __dueDate.End);
            Input.Add("GenQtyType", SelsaRo.U8.WELNOREN.Common.DataConvertor.ToInt32(__GenQtyType));
            
            if (__isShow)
                Input.Add("IsShow", SelsaRo.U8.WELNOREN.Common.DataConvertor.ToInt32(1));
            else
                Input.Add("IsShow", SelsaRo.U8.WELNOREN.Common.DataConvertor.ToInt32(0));

            // __ds is assigned even when the service returns null, so the detail setters and
            // SelectAll must cope with a null dataset after an empty load.
            __ds = MOMExecutor.BFMomProcess_GetMOGenBaseData(Input,this);
            if (__ds != null)
            {
                foreach (SelsaRo.U8.WELNOREN.DOSchema.MO.MOGenBaseDataDs.MOGenBaseDataRow row in __ds.MOGenBaseData.Rows)
                {
                    // Every row starts unflagged, and its SoType is turned into the display text
                    // shown in the DSoType column.
                    row.Flag = false;
                    row.DSoType = _GetDisplayValue((EnumSoType)SelsaRo.U8.WELNOREN.Common.DataConvertor.ToInt16(row.SoType));
                }
                // AcceptChanges makes the Flag and DSoType edits part of the loaded state, so they
                // do not appear as pending changes.
                __ds.AcceptChanges();
                return __ds;
            }
            else
                return new SelsaRo.U8.WELNOREN.DOSchema.MO.MOGenBaseDataDs();

        }



        /// <summary>
        /// Set once in the constructor from the numbering formula and read by _Save, AutoDocYN and
        /// MoPrev.
        /// </summary>
        protected SelsaRo.U8.WELNOREN.Common.EnumAutoDocNoType __genType;
        //当数据存盘时，成功ID＋＋
        private List<int> __succId = new List<int>();
        //记录成功后的生产订单单号
        private Dictionary<int, String> __succMoCode = new Dictionary<int, String>();
        //当数据存盘时，失败的ID
        private List<int> __lostId = new List<int>();
        //失败的ID－＝
        private Dictionary<int, int> __lostCnt = new Dictionary<int, int>();
        /// <summary>
        /// Holds the last loaded rows; rows are found again by Id in GetError and by
        /// _CurrentDetailPropertyRow in the detail setters.
        /// </summary>
        private SelsaRo.U8.WELNOREN.DOSchema.MO.MOGenBaseDataDs __ds;
        /// <summary>
        /// The code typed by the user, used by _Save only in user-defined numbering.
        /// </summary>
        protected String __moPrev = string.Empty;
        private VoucherHelper __vo=new  VoucherHelper();
        /// <summary>
        /// Returns bool.TrueString or bool.FalseString rather than a bool, and MoPrev compares
        /// against the same string.
        /// </summary>
        public String AutoDocYN
        {
            get 
            {
                if (__genType == EnumAutoDocNoType.UserDefined)
                    return bool.TrueString;
                else
                    return bool.FalseString;
            }
        }
        public String MoPrev
        {
            get
            {
                //生产订单预览 
                __vo.context=this.context;
                // In user-defined mode the getter echoes the typed code. Otherwise it builds a
                // preview from the "MO21" formula on each read, using the login operation date as
                // the CreateDate field, and that preview is never stored.
                if (AutoDocYN == bool.TrueString)

                    return __moPrev;
                else
                {
                    //generate mo prev using formula
                    Hashtable otherFieldHashtable = new Hashtable();
                    //date
                    otherFieldHashtable.Add("CreateDate", UserContextGetter.U8LoginInfo.OperDate);
                    return __vo.GetVoucherIDUsingBillField("MO21", null, otherFieldHashtable, false);
                }
            }
            set
            {
                // The setter always stores the value, even in automatic mode where _Save ignores
                // it.
                __moPrev = value;
            }
        }

        private bool __isShow = false;
        public String IsShow
        {
            get
            {
                return _GetDisplayValue(__isShow);
            }
            set
            {
                // The display text is mapped to its boolean enum value, and only the value 1 turns
                // the flag on.
                Int32 tag = this._GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.Enum_BoolType, value);
                __isShow = SelsaRo.U8.WELNOREN.Common.DataConvertor.ToBoolean(tag == 1);
            }
        }

        private EnumMQSoType __MoSoType = EnumMQSoType.Sales;
        public String MoSoType
        {
            get
            {
                return _GetDisplayValue(__MoSoType);
            }
            set
            {
                // Parses the display text back into the enum; the getter does the reverse with
                // _GetDisplayValue.
                __MoSoType = (EnumMQSoType)_GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.EnumMQSoType, value);
            }
        }

        StringRangeData __soCode = new StringRangeData();
        //销售订单号
        public String SSoCode
        {
            set
            {
                __soCode.SetStart(value);
            }
        }

        public String ESoCode
        {
            set
            {
                __soCode.SetEnd(value);
            }
        }

        StringRangeData __exCode = new StringRangeData();
        //预留单号
        public String SExCode
        {
            set
            {
                __exCode.SetStart(value);
            }
        }

        public String EExCode
        {
            set
            {
                __exCode.SetEnd(value);
            }
        }

        /// <summary>
        /// Both date ranges default to the system's minimum and maximum dates, so an unset bound
        /// covers the whole allowed span.
        /// </summary>
        DateTimeRangeData __date = new DateTimeRangeData(SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate,
            SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate);
        public String SDate
        {
            set
            {
                __date.SetStart(value);
            }
        }

        public String EDate
        {
            set
            {
                __date.SetEnd(value);
            }
        }

        StringRangeData __custCode = new StringRangeData();
        //客户
        public String SCustCode
        {
            set
            {
                __custCode.SetStart(value);
            }
        }

        public String ECustCode
        {
            set
            {
                __custCode.SetEnd(value);
            }
        }

        StringRangeData __invCode = new StringRangeData();
        /// <summary>
        /// The free-item range starts as ten empty strings for each bound, one per InvFree column.
        /// </summary>
        WELNORENRangeData<string[]> __invFree = new WELNORENRangeData<string[]>(new string[] { "", "", "", "", "", "", "", "", "", "" });
        /// <summary>
        /// Replaces the whole start free-item array with the caller's array and sets the start item
        /// code in one call.
        /// </summary>
        public void SetSPartId(String invCode, string[] freeItem)
        {
            __invFree.Start = freeItem;
            __invCode.SetStart(invCode);
        }
        public String SInvCode
        {
            set 
            {
                __invCode.SetStart(value);
            }
        }
        /// <summary>
        /// SCode and SInvCode both write the same start bound, so whichever is set last wins.
        /// </summary>
        public String SCode
        {
            set 
            {
                __invCode.SetStart(value);
            }
            
        }
        /// <summary>
        /// index is 1-based, so 1 writes slot 0 of the current start array.
        /// </summary>
        public void SetSInvFreeProperty(int index, string value)
        {
            __invFree.Start[index - 1] = value;
        }

        /// <summary>
        /// The end-bound counterpart of SetSPartId, replacing the end array and end code together.
        /// </summary>
        public void SetEPartId(String invCode, string[] freeItem)
        {
            __invFree.End = freeItem;
            __invCode.SetEnd(invCode);
        }
        public String EInvCode
        {
            set
            {
                __invCode.SetEnd(value);
            }
        }

        public String ECode
        {
            set
            {
                __invCode.SetEnd(value);
            }
        }

        /// <summary>
        /// index is 1-based, so 1 writes slot 0 of the current end array.
        /// </summary>
        public void SetEInvFreeProperty(int index, string value)
        {
            __invFree.End[index - 1] = value;
        }

        DateTimeRangeData __sendDate = new DateTimeRangeData(SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate,
            SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate);
        //计划交货日期
        public String SSendDate
        {
            set
            {
                __sendDate.SetStart(value);
            }
        }

        public String ESendDate
        {
            set
            {
                __sendDate.SetEnd(value);
            }
        }

        DateTimeRangeData __dueDate = new DateTimeRangeData(SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate,
            SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate);
        //生产订单计划日期
        public String SDueDate
        {
            set
            {
                __dueDate.SetStart(value);
            }
        }

        public String EDueDate
        {
            set
            {
                __dueDate.SetEnd(value);
            }
        }

        EnumMoGenQtyType __GenQtyType = EnumMoGenQtyType.TotalQty;
        //0：全部未关闭数量，1：未执行数量
        public String GenQtyType
        {
            get
            {
                return _GetDisplayValue(__GenQtyType);
            }
            set
            {
                __GenQtyType = (EnumMoGenQtyType)_GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.EnumMoGenQtyType, value);
            }
        }

        #endregion

        #region detail properties
        public string SelectAll
        {
            set
            {
                // Returns quietly when no data has been loaded yet.
                if (__ds == null)
                    return;

                // The text is converted once, and the same value is written to the Flag of every
                // loaded row.
                bool sel = DataConvertor.ToBoolean(value);
                for (int i = 0; i < __ds.MOGenBaseData.Rows.Count; i++)
                {
                    __ds.MOGenBaseData.Rows[i]["Flag"] = sel;
                }
            }
        }

        #region sites info

        String __detailselcol
        {
            set
            {
                // Flags or unflags only the row chosen by _CurrentDetailPropertyRow.
                __ds.MOGenBaseData.Rows[_CurrentDetailPropertyRow]["Flag"] = DataConvertor.ToBoolean(value);
            }

        }

        String __detailGenQty
        {
            get
            {
                return __ds.MOGenBaseData.Rows[_CurrentDetailPropertyRow]["GenQty"].ToString();
            }
            set
            {
                decimal Qty = DataConvertor.ToDecimal(value);
                // Zero or negative quantities are rejected before the row is touched.
                if (Qty <= decimal.Zero)
                    throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019935"));
                //新生成数量需要判断大于原始数量时加预警提示
                MOGenBaseDataDs.MOGenBaseDataRow r = ((MOGenBaseDataDs.MOGenBaseDataRow)__ds.MOGenBaseData.Rows[_CurrentDetailPropertyRow]); ;
                decimal UnSchQty;
                // A null UnGenQty counts as 0, so any positive quantity then raises the warning.
                if (r.IsUnGenQtyNull())
                    UnSchQty = 0;
                else
                    UnSchQty = r.UnGenQty;
                // Exceeding the remaining quantity only warns and does not block. For example,
                // with UnGenQty 50, entering 60 pushes the warning and still stores 60.
                if (Qty > UnSchQty)
                {
                    this._PushWarnings(new object[] { CResource.CreateResource("U8.MOM.1013142") }, new CResource[] { CResource.CreateResource("U8.WELNOREN.Information.Title") });
                }
                r.GenQty = Qty;
            }
        }

        protected String __detailMDeptCode
        {
            set
            {
                // An empty code clears both the department code and name on the current row.
                if (value.Length == 0)
                {
                    __ds.MOGenBaseData.Rows[_CurrentDetailPropertyRow]["MDeptCode"] = string.Empty;
                    __ds.MOGenBaseData.Rows[_CurrentDetailPropertyRow]["MDeptName"] = string.Empty;
                }

                else
                {
                    //---------------------检查部门
                    DepartmentRefItem Dept = DepartmentRef.Instance[value, true];
                    // An empty DeptCode from the lookup means the department was not found; the
                    // row keeps its previous values and the error carries the entered code.
                    if (Dept.DeptCode != "")
                    {
                        __ds.MOGenBaseData.Rows[_CurrentDetailPropertyRow]["MDeptCode"] = value;
                        __ds.MOGenBaseData.Rows[_CurrentDetailPropertyRow]["MDeptName"] = Dept.DeptName;
                    }
                    else
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019920", value));
                    }
                }
            }
        }

        protected String __detailMDeptName
        {
            get
            {
                return __ds.MOGenBaseData.Rows[_CurrentDetailPropertyRow]["MDeptName"].ToString();
            }
        }

        #endregion

        #region extends

        /// <summary>
        /// The index is appended to build the header column name, so 3 targets Define_3.
        /// </summary>
        protected void __SetDetailDefineProperty(int index, string val)
        {
            this.SetDetailDDefine("Define_" + index.ToString(), val);
        }

        /// <summary>
        /// The index is appended to build the line column name, so 22 targets DDefine_22.
        /// </summary>
        protected void __SetDetailDDefineProperty(int index, string val)
        {
            this.SetDetailDDefine("DDefine_" + index.ToString(), val);
        }

        private void SetDetailDDefine(String ColumnName, String value)
        {
            // The column's CLR type name picks the conversion below, so text entered for a typed
            // column is stored with that column's type.
            Type dataType = __ds.MOGenBaseData.Columns[ColumnName].DataType;
            string type = dataType.ToString();
            object data = null;

            // Empty text stores DBNull, so a cleared field reads back as null, and _Save then
            // sends it as an empty string.
            if (value.ToString().Length == 0)
            {
                __ds.MOGenBaseData.Rows[_CurrentDetailPropertyRow][ColumnName] = DBNull.Value;
                return;
            }

            // The Convert calls throw on text that does not parse for the target type, and the row
            // is then left unchanged. Types not listed fall to default and store the raw string.
            switch (type)
            {
                case "System.Boolean":
                    data = Convert.ToBoolean(value);
                    break;
                case "System.Byte":
                    data = Convert.ToByte(value);
                    break;
                case "System.Char":
                    data = Convert.ToChar(value);
                    break;
                case "System.DateTime":
                    data = Convert.ToDateTime(value);
                    break;
                case "System.Decimal":
                    data = Convert.ToDecimal(value);
                    break;
                case "System.Double":
                    data = Convert.ToDouble(value);
                    break;
                case "System.Int16":
                    data = Convert.ToInt16(value);
                    break;
                case "System.Int32":
                    data = Convert.ToInt32(value);
                    break;
                case "System.Int64":
                    data = Convert.ToInt64(value);
                    break;
                case "System.SByte":
                    data = Convert.ToSByte(value);
                    break;
                case "System.Single":
                    data = Convert.ToSingle(value);
                    break;
                case "System.String":
                    data = Convert.ToString(value);
                    break;
                case "System.UInt16":
                    data = Convert.ToUInt16(value);
                    break;
                case "System.UInt32":
                    data = Convert.ToUInt32(value);
                    break;
                case "System.UInt64":
                    data = Convert.ToUInt64(value);
                    break;
                default:
                    data = value;
                    break;
            }

            __ds.MOGenBaseData.Rows[_CurrentDetailPropertyRow][ColumnName] = data;
        }

        #endregion

        #endregion
        /// <summary>
        /// 根据批量保存错误返回错误
        /// </summary>
        /// <returns></returns>
        protected Object[] GetError()
        {
            Object[] Msg;
            ArrayList arlist = new ArrayList();

            // The scale from the BAS service sets the decimals used when rounding GenQty in every
            // message line.
            int Scale = BASExecutor.BFScale_GetScale(this);
 
            // The summary with success and failure counts is added only when a save produced
            // results, while the line break after it is always added.
            if (__succId.Count > 0 || __lostId.Count > 0)
                arlist.Add(CResource.CreateResource("U8.MOM.1013127",__succId.Count,__lostId.Count));   //成功日单条，不成功2条
            arlist.Add("\r\n");
          
            foreach (int i in __succId)
            {
                int Id = i;
                // Ids are resolved through FindById on the currently loaded rows, and an id with
                // no matching row adds no line.
                MOGenBaseDataDs.MOGenBaseDataRow r = __ds.MOGenBaseData.FindById(Id);
                if (r != null)
                    arlist.Add(CResource.CreateResource("U8.MOM.1013128", r.SoCode,r.SoSeq, DataConvertor.Round(DataConvertor.ToDecimal(r.GenQty), Scale),__succMoCode[Id]));   //  生产订单下达成功！
            }
            if (__succId.Count > 0)
                arlist.Add("\r\n");
            
            foreach (int i in __lostId)
            {
                int Id = i;
                MOGenBaseDataDs.MOGenBaseDataRow r = __ds.MOGenBaseData.FindById(Id);
                if (r != null)
                {
                    int IsCnt = Convert.ToInt32(__lostCnt[Id]);

                    string IsString = String.Empty;
                    // The failure code is mapped to a message key. A code not listed here leaves
                    // IsString empty, so that failed row is counted in the summary but gets no
                    // line of its own.
                    switch (IsCnt)
                    {
                        case 900021:
                            IsString = "U8.MOM.1013129"; //物料为空
                            break;
                        case 90010:
                        case 900022:
                            IsString = "U8.MOM.1013130"; //销售订单不存在
                            break;
                        case 900023:
                            IsString = "U8.MOM.1013131";   //已关闭
                            break;
                        case 900024:
                            IsString = "U8.MOM.1013132";   //当前订单已下达
                            break;
                        case 900025:
                            IsString = "U8.MOM.1013133"; //物料的预测属性不符合
                            break;
                        case 900026:
                            IsString = "U8.MOM.1013134"; //物料的MPS属性不符合
                            break;
                        case 900027:
                            IsString = "U8.MOM.1013135"; //物料的MRP属性不符合
                            break;
                        case 900028:
                            IsString = "U8.MOM.1013136"; //物料处于停用状态
                            break;
                        case 900029:
                            IsString = "U8.MOM.1013137"; //物料不是手工生成的自制件
                            break;
                        case 900030:
                            IsString = "U8.MOM.1013161";
                            break;
                        case 900031:
                            IsString = "U8.MOM.1013162";
                            break;
                    }
                    if (IsString.Length > 0)
                        arlist.Add(CResource.CreateResource(IsString, r.SoCode, r.SoSeq, DataConvertor.Round(DataConvertor.ToDecimal(r.GenQty), Scale)));   //  生产订单下达不成功
                 }
              }
            // The result mixes resource objects and plain line-break strings, in the order in
            // which _PushMessInfos receives them.
            Msg =  arlist.ToArray();
            return Msg;            
        }
    }

    #endregion 查询页面
}
