/*
 * Collects range criteria, status choices and a cutoff date for clearing order logs, then sends
 * them in one call. Each criterion is a start/end pair filled by separate setters, and the source
 * type is kept as an enum converted from its display text. Process copies every range bound, the
 * status array and the cutoff into a Hashtable under fixed keys and passes it to
 * MOMExecutor.BFMomProcess_LogClear. GetCheckError hands over the stored error data set and resets
 * it, so the set is returned once.
 */
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using System;
using System.Data;
using System.Collections;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DOSchema.MO;

namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    /// 工单日志清理功能界面处理类
    /// </summary>
    public class MO03004 : DPProcess
    {
        #region ***** Member-Var *****
        /// <summary>
        /// Cutoff for clearing logs. The constructor replaces this default with the system date,
        /// and ChangeDate can override it afterwards.
        /// </summary>
        private DateTime __changeDate = new DateTime();
        private DataSet __errorDs = null;
        private StringRangeData __moCode = new StringRangeData();
        private IntRangeData __sortSeq = new IntRangeData();
        private StringRangeData __invCode = new StringRangeData();
        private StringRangeData __dept = new StringRangeData();
        private EnumMQSoType __SoType = EnumMQSoType.enumNone;
        private StringRangeData __soCode = new StringRangeData();
        private StringRangeData __exCode = new StringRangeData();
        private StringRangeData __wcCode = new StringRangeData();
        /// <summary>
        /// The date ranges start as the whole span the system allows, so an unset bound filters
        /// nothing out.
        /// </summary>
        private DateTimeRangeData __startDate = new DateTimeRangeData(WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate, WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate);
        private DateTimeRangeData __dueDate = new DateTimeRangeData(WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate, WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate);
        private StringRangeData __moTypeCode = new StringRangeData();
        private StringRangeData __reasonCode = new StringRangeData();
        /// <summary>
        /// One slot per status option, addressed from outside with a 1-based index. A slot holds
        /// either its own index (selected) or enumNone (not selected).
        /// </summary>
        private int[] __status = new int[4];
        #endregion

        #region ***** Constructors *****
        /// <summary>
        /// 构造工单日志清理功能界面处理类的新实例
        /// </summary>
        public MO03004()
            : base("MOM")
        {
            // The first three slots start with open, opened and closed status values and the
            // fourth with enumNone. GetStatusProperty(i) reports a slot as selected only when its
            // stored value equals i.
            this.__status[0] = (int)EnumMoOrderStatus.enumOpening;
            this.__status[1] = (int)EnumMoOrderStatus.enumOpened;
            this.__status[2] = (int)EnumMoOrderStatus.enumClosed;
            this.__status[3] = (int)EnumMoOrderStatus.enumNone;

            // The cutoff starts from the system date rather than DateTime's default value.
            this.__changeDate = WELNOREN.BFDispatcher.WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
        }
        #endregion

        #region ***** Override Methods *****
        /// <summary>
        /// 应用Command执行时使用的Xml数据模板
        /// </summary>
        /// <param name="schemaName">一个表达Xml数据模板名称的字符串</param>
        /// <returns>是否应用Xml数据模板标志</returns>
        protected override bool _ApplyProcessXmlSchema(out string schemaName)
        {
            // Process runs with the MO03001 schema, which the batch query screen MO04007 also
            // uses.
            schemaName = "MO03001";
            return true;
        }
        #endregion

        #region ***** Public Properties *****
        #region <<< 查询条件 >>>
        /// <summary>
        /// 设置 工单号起始号,为字符串类型
        /// </summary>
        public string SMoCode
        {
            // Each pair of S and E setters fills one end of a range; the ranges are only read in
            // Process.
            set { this.__moCode.SetStart(value); }
        }
        /// <summary>
        /// 设置 工单号止号,为字符串类型
        /// </summary>
        public string EMoCode
        {
            set { this.__moCode.SetEnd(value); }
        }
        /// <summary>
        /// 设置 工单序号始号,为整数类型
        /// </summary>
        public string SSortSeq
        {
            // The sequence range is an IntRangeData, so this string is handed to it for
            // conversion.
            set { this.__sortSeq.SetStart(value); }
        }
        /// <summary>
        /// 设置 工单序号止号,为整数类型
        /// </summary>
        public string ESortSeq
        {
            set { this.__sortSeq.SetEnd(value); }
        }
        /// <summary>
        /// 设置 产品代码始号,为字符串类型
        /// </summary>
        public string SCode
        {
            set { this.__invCode.SetStart(value); }
        }
        /// <summary>
        /// 设置 产品代码止号,为字符串类型
        /// </summary>
        public string ECode
        {
            set { this.__invCode.SetEnd(value); }
        }
        /// <summary>
        /// 设置 部门代码始号,为字符串类型
        /// </summary>
        public string SDeptCode
        {
            set { this.__dept.SetStart(value); }
        }
        /// <summary>
        /// 设置部门代码止号,为字符串类型
        /// </summary>
        public string EDeptCode
        {
            set { this.__dept.SetEnd(value); }
        }
        /// <summary>
        /// 获取或设置来源单据类型,为枚举类型
        /// </summary>
        public string SoType
        {
            get { return this._GetDisplayValue(this.__SoType); }
            // The display text is mapped through the EnumMPSoType display table but stored as
            // EnumMQSoType, so the two enums must share numeric values.
            set { this.__SoType = (EnumMQSoType)this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumMPSoType, value); }
        }
        /// <summary>
        /// 设置来源单据号起始号,为字符串类型
        /// </summary>
        public string SSoCode
        {
            set { this.__soCode.SetStart(value); }
        }
        /// <summary>
        /// 设置来源单据号止号,为字符串类型
        /// </summary>
        public string ESoCode
        {
            set { this.__soCode.SetEnd(value); }
        }
        /// <summary>
        /// 设置售出客户始号,为字符串类型
        /// </summary>
        public string SExCode
        {
            set { this.__exCode.SetStart(value); }
        }
        /// <summary>
        /// 设置售出客户止号,为字符串类型
        /// </summary>
        public string EExCode
        {
            set { this.__exCode.SetEnd(value); }
        }
        /// <summary>
        /// 设置末序工作中心代码始号,为字符串类型
        /// </summary>
        public string SWcCode
        {
            set { this.__wcCode.SetStart(value); }
        }
        /// <summary>
        /// 设置末序工作中心代码止号,为字符串类型
        /// </summary>
        public string EWcCode
        {
            set { this.__wcCode.SetEnd(value); }
        }
        /// <summary>
        /// 设置计划开工日期起始日期,为日期时间类型
        /// </summary>
        public string SStartDate
        {
            // Dates arrive as strings and DateTimeRangeData.SetStart converts them; an unset end
            // keeps the maximum system date.
            set { this.__startDate.SetStart(value); }
        }
        /// <summary>
        /// 设置计划开工日期止日期,为日期时间类型
        /// </summary>
        public string EStartDate
        {
            set { this.__startDate.SetEnd(value); }
        }
        /// <summary>
        /// 设置计划完工日期起日期,为日期时间类型
        /// </summary>
        public string SDueDate
        {
            set { this.__dueDate.SetStart(value); }
        }
        /// <summary>
        /// 设置计划完工日期止日期,为日期时间类型
        /// </summary>
        public string EDueDate
        {
            set { this.__dueDate.SetEnd(value); }
        }
        /// <summary>
        /// 设置工单类型始编码,为字符串类型
        /// </summary>
        public string SMoTypeCode
        {
            set { this.__moTypeCode.SetStart(value); }
        }
        /// <summary>
        /// 设置工单类型止编码,为字符串类型
        /// </summary>
        public string EMoTypeCode
        {
            set { this.__moTypeCode.SetEnd(value); }
        }
        /// <summary>
        /// 设置变更原因始编码,为字符串类型
        /// </summary>
        public string SReasonCode
        {
            // The reason-code range is the last criterion and goes into the table as SReasonCode
            // and EReasonCode.
            set { this.__reasonCode.SetStart(value); }
        }
        /// <summary>
        /// 设置变更原因止编码,为字符串类型
        /// </summary>
        public string EReasonCode
        {
            set { this.__reasonCode.SetEnd(value); }
        }
        #endregion

        #region <<< 选项 >>>
        /// <summary>
        /// 设置相应下标索引的状态被选取标记  
        /// </summary>
        /// <param name="index">下标索引</param>
        /// <param name="value">状态值的显示值</param>
        public void SetStatusProperty(int index, string value)
        {
            // index runs from 1 to 4; 0 or 5 indexes outside the array and throws. For example,
            // SetStatusProperty(2, selected) stores 2 in slot 1, and GetStatusProperty(2) then
            // reports selected.
            int selected = this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumDPSelectType, value);
            if (selected == (int)EnumDPSelectType.enumDPSelected)
                this.__status[index - 1] = index;
            else
                this.__status[index - 1] = (int)EnumMoOrderStatus.enumNone;
        }
        /// <summary>
        /// 获取相应下标索引的状态被选取标记
        /// </summary>
        /// <param name="index">下标索引</param>
        /// <returns></returns>
        public string GetStatusProperty(int index)
        {
            // Compares the slot to its own index, so a slot holding any other value, including
            // enumNone, displays as not selected.
            return this._GetDisplayValue(this.__status[index - 1] == index);
        }
        /// <summary>
        /// 设置 截止日期,为日期型
        /// </summary>
        public string ChangeDate
        {
            set
            {
                // Text that is not a date string is ignored and the earlier cutoff is kept.
                if (!Utils.IsDateTimeString(value))
                    return;

                // An empty value falls back to the current system date; this branch runs only if
                // Utils.IsDateTimeString accepts an empty string.
                if (value.Length == 0)
                    this.__changeDate = WELNOREN.BFDispatcher.WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
                else
                    this.__changeDate = DataConvertor.ToDateTime(value);
            }
        }
        #endregion
        #endregion

        #region ***** Public Methods *****
        /// <summary>
        /// 按查询条件清理工单日志
        /// </summary>
        public override void Process()
        {
            // The key names are what the receiving call reads, so renaming a key here breaks that
            // lookup. Range bounds go in raw; the source type goes in as the enum value, not its
            // display text.
            Hashtable serializeData = new Hashtable();
            // The array itself goes into the table, not a copy, so status values chosen by the
            // setters are sent exactly as stored.
            serializeData.Add("Status", this.__status);
            serializeData.Add("SMoCode", this.__moCode.Start);
            serializeData.Add("EMoCode", this.__moCode.End);
            serializeData.Add("SSortSeq", this.__sortSeq.Start);
            serializeData.Add("ESortSeq", this.__sortSeq.End);
            serializeData.Add("SInvCode", this.__invCode.Start);
            serializeData.Add("EInvCode", this.__invCode.End);
            serializeData.Add("SDept", this.__dept.Start);
            serializeData.Add("EDept", this.__dept.End);
            serializeData.Add("SoType", this.__SoType);
            serializeData.Add("SSoCode", this.__soCode.Start);
            serializeData.Add("ESoCode", this.__soCode.End);
            serializeData.Add("SExCode", this.__exCode.Start);
            serializeData.Add("EExCode", this.__exCode.End);
            serializeData.Add("SWcCode", this.__wcCode.Start);
            serializeData.Add("EWcCode", this.__wcCode.End);
            serializeData.Add("SStartDate", this.__startDate.Start);
            serializeData.Add("EStartDate", this.__startDate.End);
            serializeData.Add("SDueDate", this.__dueDate.Start);
            serializeData.Add("EDueDate", this.__dueDate.End);
            serializeData.Add("SMoTypeCode", this.__moTypeCode.Start);
            serializeData.Add("EMoTypeCode", this.__moTypeCode.End);
            serializeData.Add("SReasonCode", this.__reasonCode.Start);
            serializeData.Add("EReasonCode", this.__reasonCode.End);
            // The cutoff is the only single value; everything else is a range bound or the status
            // array.
            serializeData.Add("ChangeDate", this.__changeDate);

            // Nothing is returned; any check errors are left for GetCheckError to collect.
            MOMExecutor.BFMomProcess_LogClear(serializeData, this);
        }

        /// <summary>
        /// 获取业务处理过程中产生的CheckLogic错误数据集
        /// </summary>
        /// <param name="errorDataSet">CheckLogic错误数据集</param>
        /// <param name="errorDesc">错误描述</param>
        public override void GetCheckError(out DataSet errorDataSet, out CResource errorDesc)
        {
            // The stored set is handed over once and then cleared, so a second call returns null
            // until another set is stored.
            errorDataSet = this.__errorDs;
            this.__errorDs = null;
            // The description always uses the same resource key, whatever the data set holds.
            errorDesc = CResource.CreateResource("U8.WELNOREN.CheckLogic.BO01002.Error");
        }
        #endregion
    }
}
