/*
 * Holds the criteria for the batch log-clearing query screen and sets the status defaults from
 * module options. It has the same range setters, status slots and MO03001 schema as the clearing
 * process MO03004, plus its own cutoff ChangDate. _LoadData returns a new empty DataSet on each
 * call, save reports 1, and undo and delete do nothing.
 */
using System;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.Common;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNORENCommon.GSetup;

namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    /// 工单批量清空执行日志辅助查询界面处理类
    /// </summary>
    public class MO04007 : DPQuery
    {
        #region ***** Member-Var *****
        /// <summary>
        /// Each range starts unset and is filled by its S and E setters from display strings.
        /// </summary>
        private StringRangeData __moCode = new StringRangeData();
        private IntRangeData __sortSeq = new IntRangeData();
        private StringRangeData __invCode = new StringRangeData();
        private StringRangeData __dept = new StringRangeData();
        private EnumMQSoType __SoType = EnumMQSoType.enumNone;
        private StringRangeData __soCode = new StringRangeData();
        private StringRangeData __exCode = new StringRangeData();
        private StringRangeData __wcCode = new StringRangeData();
        /// <summary>
        /// Both date ranges default to the full span the system allows, so an unset bound does not
        /// narrow the query.
        /// </summary>
        private DateTimeRangeData __startDate = new DateTimeRangeData(WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate, WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate);
        private DateTimeRangeData __dueDate = new DateTimeRangeData(WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate, WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate);
        private StringRangeData __moTypeCode = new StringRangeData();
        private StringRangeData __reasonCode = new StringRangeData();
        /// <summary>
        /// Four 1-based status slots, filled by the constructor and SetStatusProperty.
        /// </summary>
        private int[] __status = new int[4];
        /// <summary>
        /// Starts at DateTime.MinValue, unlike MO03004, which starts its cutoff at the system date.
        /// </summary>
        private DateTime __changDate = DateTime.MinValue;
        #endregion

        #region ***** Constructors *****
        /// <summary>
        /// 构造工单批量清空执行日志辅助查询界面处理类的新实例
        /// </summary>
        public MO04007()
            : base("MOM")
        {
            // Each of the first three statuses starts out selected according to a module option. A
            // selected slot is given its own 1-based index, as SetStatusProperty stores it.
            SelsaRo.U8.WELNORENCommon.GSetup.MParameters.MP_MOptions mOps = MParameters.Instance.Options;
            this.__status[0] = mOps.MoLogNAStatus ? 1 : (int)EnumMoOrderStatus.enumNone;
            this.__status[1] = mOps.MoLogFMStatus ? 2 : (int)EnumMoOrderStatus.enumNone;
            this.__status[2] = mOps.MoLogOPStatus ? 3 : (int)EnumMoOrderStatus.enumNone;
            // The fourth slot starts unselected whatever the options say; only
            // SetStatusProperty(4, ...) can select it.
            this.__status[3] = (int)EnumMoOrderStatus.enumNone;
        }
        #endregion

        #region ***** Public Properties *****

        #region <<< 查询条件 >>>
        /// <summary>
        /// 设置 工单号起始号,为字符串类型
        /// </summary>
        public string SMoCode
        {
            // Setters only; none of the range criteria has a getter.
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
            // The string is converted by IntRangeData; the integer parsing is left to that type.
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
            // The display text is mapped through the EnumMPSoType table and stored as
            // EnumMQSoType, so both enums must share numeric values.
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
            // Start and due dates arrive as strings, and DateTimeRangeData converts them.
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
            set { this.__reasonCode.SetStart(value); }
        }
        /// <summary>
        /// 设置变更原因止编码,为字符串类型
        /// </summary>
        public string EReasonCode
        {
            // The last range criterion, matching the EReasonCode bound that MO03004 sends with its
            // clearing request.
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
            // index runs from 1 to 4, and values outside that range throw. For example, selecting
            // index 3 stores 3 in slot 2.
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
            // Displays selected only when the slot holds its own index, so enumNone or any other
            // value displays as not selected.
            return this._GetDisplayValue(this.__status[index - 1] == index);
        }
        /// <summary>
        /// 设置 截止日期,为日期型
        /// </summary>
        public string ChangDate
        {
            set
            {
                // Text that is not a date string is ignored, keeping the earlier cutoff.
                if (!Utils.IsDateTimeString(value))
                    return;

                // An empty value resets the cutoff to the minimum system date, while MO03004 uses
                // the current system date in the same case. This branch runs only if
                // Utils.IsDateTimeString accepts an empty string.
                if (value.Length == 0)
                    this.__changDate = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
                else
                    this.__changDate = DataConvertor.ToDateTime(value);
            }
        }
        #endregion
        #endregion

        #region ***** Override Methods *****
        /// <summary>
        /// 应用Query服务执行的Xml模板
        /// </summary>
        /// <param name="schemaName">Xml模板名称的字符串引用</param>
        /// <param name="dataxml">数据域描述Xml名称的字符串引用</param>
        /// <returns>是否继续执行的标识</returns>
        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataxml)
        {
            // Uses the same schema name as MO03004's process.
            schemaName = "MO03001";
            dataxml = string.Empty;
            return true;
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="row">被删除记录的行号</param>
        protected override void _Delete(int row) { }

        /// <summary>
        /// 执行保存回库
        /// </summary>
        /// <returns>是否执行成功</returns>
        protected override int _Save()
        {
            // Reports success without storing anything.
            return 1;
        }

        /// <summary>
        /// 取消编辑
        /// </summary>
        protected override void _UnDo() { }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <returns>返回一个空数据集</returns>
        protected override DataSet _LoadData()
        {
            // Returns a new empty DataSet and reads none of the criteria, so the query shows no
            // rows.
            return new DataSet();
        }
        #endregion
    }
}
