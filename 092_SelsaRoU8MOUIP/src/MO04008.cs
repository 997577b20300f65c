/*
 * Production early-warning query. It collects filter ranges, status flags and warning thresholds
 * in private fields and passes them to MOMExecutor.BFMom_EarlyWarning as one Hashtable. It then
 * turns coded columns of the first returned table into display text. The constructor seeds the
 * status flags and thresholds from MParameters.Instance.MOWarnDefine, and the string property
 * setters can overwrite them before _LoadData runs. A threshold of -1 means not set, and the UI
 * reads it back as an empty string. Delete, save and undo change nothing.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.BAS.BE;
using DisplayEnum = SelsaRo.U8.WELNOREN.DP.DisplayEnum;

namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    /// 生产预警
    /// </summary>
    public class MO04008 : DPQuery
    {
        //生产订单：起始查询和结束查询
        private StringRangeData __moCode = new StringRangeData();//生产订单

        //行号：起始查询和结束查询
        private IntRangeData __sortSeq = new IntRangeData();//行号

        //物料：起始查询和结束查询
        private StringRangeData __invCode = new StringRangeData();//物料

        //部门：起始查询和结束查询
        private StringRangeData __dept = new StringRangeData();//部门

        //订单类型
        private EnumMQSoType __SoType = EnumMQSoType.Enum_None;

        //订单：起始查询和结束查询
        private StringRangeData __soCode = new StringRangeData();//订单

        //展开单据
        private StringRangeData __exCode = new StringRangeData();//展开单据

        //工作中心：起始查询和结束查询
        private StringRangeData __wcCode = new StringRangeData();//工作中心

        //开工日期：起始查询和结束查询
        private DateTimeRangeData __startDate = new DateTimeRangeData(WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate, WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate);//开工日期

        //完工日期：起始查询和结束查询
        private DateTimeRangeData __dueDate = new DateTimeRangeData(WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate, WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate);//完工日期

        //订单类型：起始代码和结束代码
        private StringRangeData __moTypeCode = new StringRangeData();//订单类型代码

        //理由代码：起始查询和结束查询
        private StringRangeData __reasonCode = new StringRangeData();//理由代码

        //状态
        private int[] __status = new int[3];

        //开工异常预警天数
        private int __startLeadDays = -1;//提前

        //完工提前预警天数
        private int __dueLeadDays = -1;//提前

        //逾期预警天数
        private int __overDueDays = -1;//逾期

        //完工逾期百分比
        private decimal __overPercent = new decimal(-1);//完工逾期百分比

        //完工逾期数量
        private decimal __overQty = new decimal(-1);//完工逾期数量

        //当前日期
        private DateTime __nowDate = ClientUserContext.Instance.LoginDate;
        
        /// <summary>
        /// Each __status slot i holds i+1 when its flag is on and 0 otherwise. For example,
        /// NAStatus true, FMStatus false and OPStatus true give [1,0,3]. A threshold whose Exist
        /// flag is false becomes -1. A null OverControl makes both the percent and the quantity -1.
        /// </summary>
        public MO04008()
            : base("MOM")
        {
            MParameters.MP_MOWarnDefine mOWarnDefine = MParameters.Instance.MOWarnDefine;
            if (mOWarnDefine != null)
            {
                this.__status[0] = mOWarnDefine.NAStatus ? 1 : 0;
                this.__status[1] = mOWarnDefine.FMStatus ? 2 : 0;
                this.__status[2] = mOWarnDefine.OPStatus ? 3 : 0;
                this.__startLeadDays = mOWarnDefine.ExistStartLeadDays ? mOWarnDefine.StartLeadDays : -1;
                this.__dueLeadDays = mOWarnDefine.ExistDueLeadDays ? mOWarnDefine.DueLeadDays : -1;
                this.__overDueDays = mOWarnDefine.ExistOverDueDays ? mOWarnDefine.OverDueDays : -1;
                this.__overPercent = ((mOWarnDefine.OverControl != null) && mOWarnDefine.OverControl.ExistOverPercent) ? mOWarnDefine.OverControl.OverPercent : new decimal(-1);
                this.__overQty = ((mOWarnDefine.OverControl != null) && mOWarnDefine.OverControl.ExistOverQty) ? mOWarnDefine.OverControl.OverQty : new decimal(-1);
                // Returning here skips the reset below, which only runs when no warning definition
                // is configured.
                return;
            }
            // With no warning definition, every status is off and every threshold is -1, the same
            // values the field initializers already set.
            this.__status[0] = 0;
            this.__status[1] = 0;
            this.__status[2] = 0;
            this.__startLeadDays = -1;
            this.__dueLeadDays = -1;
            this.__overDueDays = -1;
            this.__overPercent = new decimal(-1);
            this.__overQty = new decimal(-1);
        }

        #region 属性对象
        /// <summary>
        /// 生产订单注入起始值
        /// </summary>
        public string SMoCode
        {
            set
            {
                // Each range setter fills only one end. A filter where neither setter is called
                // keeps the range's default from its field initializer.
                this.__moCode.SetStart(value);
            }
        }


        /// <summary>
        /// 生产订单注入结束值
        /// </summary>
        public string EMoCode
        {
            set
            {
                this.__moCode.SetEnd(value);
            }
        }      

        /// <summary>
        /// 行号注入起始值
        /// </summary>
        public string SSortSeq
        {
            set
            {
                // Row numbers arrive as text but are stored in an IntRangeData, so
                // IntRangeData.SetStart turns the text into an integer.
                this.__sortSeq.SetStart(value);
            }
        }

        /// <summary>
        /// 行号注入结束值
        /// </summary>
        public string ESortSeq
        {
            set
            {
                this.__sortSeq.SetEnd(value);
            }
        }

        /// <summary>
        /// 物料注入起始值
        /// </summary>
        public string SCode
        {
            set
            {
                this.__invCode.SetStart(value);
            }
        }


        /// <summary>
        /// 物料注入结束值
        /// </summary>
        public string ECode
        {
            set
            {
                this.__invCode.SetEnd(value);
            }
        }

        /// <summary>
        /// 部门注入起始值
        /// </summary>
        public string SDeptCode
        {
            set
            {
                this.__dept.SetStart(value);
            }
        }


        /// <summary>
        /// 部门注入结束值
        /// </summary>
        public string EDeptCode
        {
            set
            {
                this.__dept.SetEnd(value);
            }
        }

        /// <summary>
        /// 订单类型
        /// </summary>
        public string SoType
        {
            get
            {
                return this._GetDisplayValue(this.__SoType);
            }
            set
            {
                // The display text is mapped back to an EnumMQSoType through the base class
                // lookup, and the getter does the reverse. The enum's integer value is what
                // _LoadData sends as "SoType".
                this.__SoType = (EnumMQSoType)this._GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.EnumMQSoType, value);
            }
        }

        /// <summary>
        /// 订单注入起始值
        /// </summary>
        public string SSoCode
        {
            set
            {
                this.__soCode.SetStart(value);
            }
        }

        /// <summary>
        /// 订单注入结束值
        /// </summary>
        public string ESoCode
        {
            set
            {
                this.__soCode.SetEnd(value);
            }
        }

        /// <summary>
        /// 展开单据注入起始值
        /// </summary>
        public string SExCode
        {
            set
            {
                this.__exCode.SetStart(value);
            }
        }


        /// <summary>
        /// 展开单据结束值
        /// </summary>
        public string EExCode
        {
            set
            {
                this.__exCode.SetEnd(value);
            }
        }

        /// <summary>
        /// 工作中心注入起始值
        /// </summary>
        public string SWcCode
        {
            set
            {
                this.__wcCode.SetStart(value);
            }
        }


        /// <summary>
        /// 工作中心结束值
        /// </summary>
        public string EWcCode
        {
            set
            {
                this.__wcCode.SetEnd(value);
            }
        }

        /// <summary>
        /// 开工日期注入起始值
        /// </summary>
        public string SStartDate
        {
            set
            {
                // If no start-date bounds are set, they stay at the system minimum and maximum
                // dates, so the filter covers every date.
                this.__startDate.SetStart(value);
            }
        }

        /// <summary>
        /// 开工日期注入结束值
        /// </summary>
        public string EStartDate
        {
            set
            {
                this.__startDate.SetEnd(value);
            }
        }

        /// <summary>
        /// 完工日期注入起始值
        /// </summary>
        public string SDueDate
        {
            set
            {
                this.__dueDate.SetStart(value);
            }
        }

        /// <summary>
        /// 完工日期注入结束值
        /// </summary>
        public string EDueDate
        {
            set
            {
                this.__dueDate.SetEnd(value);
            }
        }

        /// <summary>
        /// 订单类型注入起始值
        /// </summary>
        public string SMoTypeCode
        {
            set
            {
                this.__moTypeCode.SetStart(value);
            }
        }

        /// <summary>
        /// 订单类型注入结束值
        /// </summary>
        public string EMoTypeCode
        {
            set
            {
                this.__moTypeCode.SetEnd(value);
            }
        }


        /// <summary>
        /// 理由代码注入起始值
        /// </summary>
        public string SReasonCode
        {
            set
            {
                this.__reasonCode.SetStart(value);
            }
        }


        /// <summary>
        /// 理由代码注入结束值
        /// </summary>
        public string EReasonCode
        {
            set
            {
                this.__reasonCode.SetEnd(value);
            }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public void SetStatusProperty(int index, string value)
        {
            // index is 1-based and must be 1, 2 or 3; 0 or 4 throws IndexOutOfRangeException on
            // the array. A display value that maps to 1 stores index itself, so slot 2 holds 2,
            // matching the constructor's convention. Any other value stores 0.
            int valueSelect = _GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.Enum_BoolType, value);
            if (DataConvertor.ToBoolean(valueSelect == 1))
                this.__status[index - 1] = index;
            else
                this.__status[index - 1] = 0;       
        }

        //根据索引获到显示的字符串
        public string GetStatusProperty(int index)
        {
            // Reads back true only when the slot still holds its own index. For example,
            // __status[1] == 2 shows true and 0 shows false.
            return this._GetDisplayValue(DataConvertor.ToBoolean(this.__status[index - 1] == index));
        }

        /// <summary>
        /// 开工异常预警天数
        /// </summary>
        public string StartLeadDays
        {
            get
            {
                // Any value of 0 or more is shown, so a threshold of 0 reads back as "0"; only -1
                // (or below) reads back as empty.
                return (__startLeadDays >= 0) ? __startLeadDays.ToString() : string.Empty;
            }
            set
            {
                // value must not be null, because .Length is read first. An empty string resets
                // the threshold to -1, and any other text is converted to an integer.
                if (value.Length == 0)
                    this.__startLeadDays = -1;
                else
                    this.__startLeadDays = DataConvertor.ToInt32(value);
            }
        }

        /// <summary>
        /// 完工提前预警天数
        /// </summary>
        public string DueLeadDays
        {
            get
            {

                return (__dueLeadDays >= 0) ? __dueLeadDays.ToString() : string.Empty;
            }
            set
            {
                if (value.Length == 0)
                    this.__dueLeadDays = -1;
                else
                    this.__dueLeadDays = DataConvertor.ToInt32(value);
            }
        }

        /// <summary>
        /// 逾期预警天数
        /// </summary>
        public string OverDueDays
        {
            get
            {

                // This test is > 0, unlike StartLeadDays and DueLeadDays, so a stored 0 here reads
                // back as an empty string.
                return (this.__overDueDays > 0) ? this.__overDueDays.ToString() : string.Empty;
            }
            set
            {
                if (value.Length == 0)
                    this.__overDueDays = -1;
                else
                    this.__overDueDays = DataConvertor.ToInt32(value);
            }
        }

        /// <summary>
        /// 完工逾期百分比
        /// </summary>
        public string OverPercent
        {
            get
            {

                // A stored 0 reads back as empty, the same as -1; only positive percentages are
                // shown.
                return (this.__overPercent > 0) ? this.__overPercent.ToString() : string.Empty;
            }
            set
            {
                // An empty string resets the value to -1, the not-set marker passed to
                // BFMom_EarlyWarning.
                if (value.Length == 0)
                    this.__overPercent = new decimal(-1);
                else
                    this.__overPercent = DataConvertor.ToDecimal(value);
            }
        }

        /// <summary>
        /// 完工逾期数量
        /// </summary>
        public string OverQty
        {
            get
            {
                // As with OverPercent, only a positive quantity is displayed.
                return (this.__overQty > 0) ? this.__overQty.ToString() : string.Empty;
            }
            set
            {
                if (value.Length == 0)
                    this.__overQty = new decimal(-1);
                else
                    this.__overQty = DataConvertor.ToDecimal(value);
            }
        }

        /// <summary>
        /// 当前日期
        /// </summary>
        public string NowDate
        {
            get
            {
                // ToShortDateString uses the current culture's short date format, so the text
                // depends on the client's locale.
                return this.__nowDate.ToShortDateString();
            }
            set
            {
                // An empty string falls back to the login date, the same default the field starts
                // with.
                if (value.Length == 0)
                    this.__nowDate = ClientUserContext.Instance.LoginDate;
                else
                    this.__nowDate = DataConvertor.ToDateTime(value);
            }
        }         
        #endregion

        /// <summary>
        /// Names the query schema "MO03001" with no data XML, and returns true.
        /// </summary>
        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataxml)
        {
            schemaName = "MO03001";
            dataxml = string.Empty;
            return true;
        }

        /// <summary>
        /// Deleting a row does nothing in this query.
        /// </summary>
        protected override void _Delete(int row)
        {
        }

        /// <summary>
        /// Nothing is saved; 1 is returned to the caller.
        /// </summary>
        protected override int _Save()
        {
            return 1;
        }

        /// <summary>
        /// Undo has nothing to revert.
        /// </summary>
        protected override void _UnDo()
        {
        }

        protected override DataSet _LoadData()
        {            
            // The key names must match the parameter names that BFMom_EarlyWarning reads, and
            // Hashtable.Add throws on a duplicate key. Status goes in as the whole int array,
            // thresholds go in as -1 when not set, and Scale carries the quantity decimal places
            // from ScaleRef.
            Hashtable paraTable = new Hashtable();
            #region 添加SP所需参数
            //增加状态
            paraTable.Add("Status", __status);
            //添加工单**起始范围
            paraTable.Add("SMoCode", this.__moCode.Start);
            //添加工单**结束范围
            paraTable.Add("EMoCode", this.__moCode.End);
            //添加行号**起始范围
            paraTable.Add("SMoseq", this.__sortSeq.Start);
            //添加行号**结束范围
            paraTable.Add("EMoseq", this.__sortSeq.End);
            //添加物料编码**起始范围
            paraTable.Add("SInvCode", this.__invCode.Start);
            //添加物料编码**结束范围
            paraTable.Add("EInvCode", this.__invCode.End);
            //添加部门**起始范围
            paraTable.Add("SDept", this.__dept.Start);
            //添加部门**结束范围
            paraTable.Add("EDept", this.__dept.End);
            //添加订单类型
            paraTable.Add("SoType", DataConvertor.ToInt32(this.__SoType));
            //添加订单**起始范围
            paraTable.Add("SSoCode", this.__soCode.Start);
            //添加订单**结束范围
            paraTable.Add("ESoCode", this.__soCode.End);
            //添加展开单据**起始范围
            paraTable.Add("SExCode", this.__exCode.Start);
            //添加展开单据**结束范围
            paraTable.Add("EExCode", this.__exCode.End);
            //添加工作中心编码**起始范围
            paraTable.Add("SWcCode", this.__wcCode.Start);
            //添加工作中心编码**结束范围
            paraTable.Add("EWcCode", this.__wcCode.End);
            //添加开工日期**起始范围
            paraTable.Add("SStartDate", this.__startDate.Start);
            //添加开工日期**结束范围
            paraTable.Add("EStartDate", this.__startDate.End);
            //添加完工日期**起始范围
            paraTable.Add("SDueDate", this.__dueDate.Start);
            //添加完工日期**结束范围
            paraTable.Add("EDueDate", this.__dueDate.End);
            //添加订单类型**起始范围
            paraTable.Add("SMoTypeCode", this.__moTypeCode.Start);
            //添加订单类型**结束范围
            paraTable.Add("EMoTypeCode", this.__moTypeCode.End);
            //添加理由代码**起始范围
            paraTable.Add("SReasonCode", this.__reasonCode.Start);
            //添加理由代码**结束范围
            paraTable.Add("EReasonCode", this.__reasonCode.End);
            //添加开工异常预警天数
            paraTable.Add("StartLeadDays", this.__startLeadDays);
            //添加完工异常预警天数
            paraTable.Add("DueLeadDays", this.__dueLeadDays);
            //添加逾期预警天数
            paraTable.Add("OverDueDays", this.__overDueDays);
            //添加完工逾期百分比
            paraTable.Add("OverPercent", this.__overPercent);
            //添加完工逾期数量
            paraTable.Add("OverQty", this.__overQty);
            //添加当前日期
            paraTable.Add("NowDate", this.__nowDate);
            //增加数量位数
            paraTable.Add("Scale", ScaleRef.Instance.QtyScale.Scale);
            #endregion
            // The query object itself is passed along with the parameters.
            DataSet ds = MOMExecutor.BFMom_EarlyWarning(paraTable, this);
            // A null result turns into an empty DataSet, so callers always get a DataSet back,
            // though it may have no tables.
            if (ds != null)
            {
                // Only Tables[0] is rewritten, and its rows must have the MoClass, Status,
                // SfcFlag, CrpFlag, QcFlag and SoType source columns plus the display columns.
                // MoClass 3 takes its text from EnumMoOrder.ReWork, and every other code is cast
                // to EnumMoClass. Each flag column is true only when it converts to 1; 0 or 2 both
                // show false. A SoType of 0 leaves DSoType untouched, and other values are shown
                // through EnumMPSoType.
                foreach (DataRow drType in ds.Tables[0].Rows)
                {
                    //显示订单类型
                    if (DataConvertor.ToInt16(drType["MoClass"]) == 3)  //返工单特殊处理
                        drType["DMoClass"] = this._GetDisplayValue(EnumMoOrder.ReWork);
                    else
                        drType["DMoClass"] = this._GetDisplayValue((EnumMoClass)DataConvertor.ToInt16(drType["MoClass"]));
                    //显示状态
                    drType["DStatus"] = this._GetDisplayValue((EnumStatus)DataConvertor.ToInt16(drType["Status"]));
                    //显示车间管理
                    drType["IsSfc"] = this._GetDisplayValue(DataConvertor.ToBoolean(DataConvertor.ToInt32(drType["SfcFlag"]).ToString() == "1"));
                    //显示能力计划
                    drType["IsCrp"] = this._GetDisplayValue(DataConvertor.ToBoolean(DataConvertor.ToInt32(drType["CrpFlag"]).ToString() == "1"));
                    //显示质检
                    drType["IsQc"] = this._GetDisplayValue(DataConvertor.ToBoolean(DataConvertor.ToInt32(drType["QcFlag"]).ToString() == "1"));
                    //显示订单类型
                    if (DataConvertor.ToInt32(drType["SoType"]) != 0)
                    drType["DSoType"] = this._GetDisplayValue((EnumMPSoType)DataConvertor.ToInt32(drType["SoType"]));
                }
                // The same DataSet is returned, with its display columns filled in place.
                return ds;
            }
            else
                return new DataSet();
        }

    }
}
