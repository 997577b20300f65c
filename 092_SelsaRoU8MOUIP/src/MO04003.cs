/*
 * Lists order execution-log rows by status, order code, sequence, date and purchase-order ranges,
 * and keeps a per-row selection flag. _LoadData passes the criteria to
 * MOMExecutor.BFMom_MO04003ListData, then sizes the selection array to the result and fills
 * display columns such as class, status, flags and source type in each row. The Filter option sets
 * the default selection for every row, and the private members read and write the current row's
 * flag or join the selected rows' MoDId values. Save, undo and delete make no changes.
 */
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.Common;
using System.Data;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    /// 工单执行日志查询功能界面处理类
    /// </summary>
    public class MO04003 : DPQuery
    {
        #region ***** Member-Var *****
        /// <summary>
        /// The last loaded result; __detailDIds reads row ids from it by position.
        /// </summary>
        private DataSet ds = null;
        /// <summary>
        /// One flag per loaded row, created by _LoadData; it stays null until the first load that
        /// returns rows.
        /// </summary>
        private bool[] __select = null;
        /// <summary>
        /// Three 1-based status slots. The first two start unselected and the third starts at the
        /// closed status value.
        /// </summary>
        private int[] __status = new int[3];
        private StringRangeData __moCode = new StringRangeData();
        private IntRangeData __moSeq = new IntRangeData();
        private DateTimeRangeData __date = new DateTimeRangeData(WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate,
            WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate);
        /// <summary>
        /// Default selection applied to every row on load and whenever Filter is set.
        /// </summary>
        private bool __filter = true;
        private StringRangeData __code = new StringRangeData();
        #endregion

        #region ***** Constructors *****
        /// <summary>
        /// 构造工单执行日志查询功能界面处理类的新实例
        /// </summary>
        public MO04003()
            : base("MOM")
        {
            this.__status[0] = (int)EnumMoOrderStatus.enumNone;
            this.__status[1] = (int)EnumMoOrderStatus.enumNone;
            this.__status[2] = (int)EnumMoOrderStatus.enumClosed;
        }
        #endregion

        #region ***** Public Properties *****

        #region <<< 选项 >>>
        /// <summary>
        /// 设置相应下标索引的状态被选取标记
        /// </summary>
        /// <param name="index">下标索引</param>
        /// <param name="value">状态值的显示值</param>
        public void SetStatusProperty(int index, string value)
        {
            // index runs from 1 to 3; any other value indexes outside the array and throws. A
            // selected slot stores its own index.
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
            // A slot reports selected only when it holds its own index.
            return this._GetDisplayValue(this.__status[index - 1] == index);
        }
        /// <summary>
        /// 设置 工单号始号,为字符串类型
        /// </summary>
        public string SMoCode
        {
            set { this.__moCode.SetStart(value); }
        }
        /// <summary>
        /// 设置 工单号终号,为字符串类型
        /// </summary>
        public string EMoCode
        {
            set { this.__moCode.SetEnd(value); }
        }
        /// <summary>
        /// 设置 工单序号始号,为整数类型
        /// </summary>
        public string SMoSeq
        {
            set { this.__moSeq.SetStart(value); }
        }
        /// <summary>
        /// 设置 工单序号终号,为整数类型
        /// </summary>
        public string EMoSeq
        {
            set { this.__moSeq.SetEnd(value); }
        }
        /// <summary>
        /// 设置 日期始日期,为日期时间类型
        /// </summary>
        public string SDate
        {
            set { this.__date.SetStart(value); }
        }
        /// <summary>
        /// 设置 日期止日期,为日期时间类型
        /// </summary>
        public string EDate
        {
            set { this.__date.SetEnd(value); }
        }
        /// <summary>
        /// 获取或设置 过滤方式,为字符串类型
        /// </summary>
        public string Filter
        {
            get
            {
                return this._GetDisplayValue(this.__filter);
            }
            set
            {
                int selected = this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumDPSelectType, value);
                // The display text becomes true only when it maps to enumDPSelected.
                this.__filter = DataConvertor.ToBoolean(selected == (int)EnumDPSelectType.enumDPSelected);
                // Setting the filter after a load overwrites every row's flag, so choices made row
                // by row are lost.
                if (this.__select != null && this.__select.Length > 0)
                {
                    for (int i = this.__select.Length - 1; i >= 0; i--)
                        this.__select[i] = this.__filter;
                }
            }
        }
        /// <summary>
        /// 设置 订购单始号,为字符串类型
        /// </summary>
        public string SCode
        {
            set { this.__code.SetStart(value); }
        }
        /// <summary>
        /// 设置 订购单终号,为字符串类型
        /// </summary>
        public string ECode
        {
            set { this.__code.SetEnd(value); }
        }
        #endregion

        #region <<< DP Relative Members >>>
        /// <summary>
        /// 获取或设置 当前数据详细集记录所对应的选择属性值
        /// </summary>
        private string __detailDSelect
        {
            get
            {
                // Reads the flag at _CurrentDetailPropertyRow, so that row must be set and data
                // loaded first.
                return this._GetDisplayValue(this.__select[this._CurrentDetailPropertyRow]);
            }
            set
            {
                int selected = this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumDPSelectType, value);
                this.__select[this._CurrentDetailPropertyRow] = DataConvertor.ToBoolean(selected == (int)EnumDPSelectType.enumDPSelected);
            }
        }
        /// <summary>
        /// 获取 当前选择的Id列表.
        /// </summary>
        /// <returns>当前选择的Id列表,每个Id前加","分隔;未选择记录时为null.</returns>
        private string __detailDIds
        {
            get
            {
                //初始化
                int length = this.ds.Tables[0].Rows.Count;
                int selectedCount = 0;
                //检查是否已经选择记录，如果没有，则返回null
                for (int i = 0; i < this.__select.Length; i++)
                {
                    if (this.__select[i])
                        selectedCount++;
                }
                // With no row selected the result is null, not an empty string.
                if (selectedCount < 1)
                    return null;
                //循环
                string ids = string.Empty;
                int batchCount = 0;
                //产生Id列表
                for (int i = 0; i < length; i++)
                {
                    if (__select[i])
                    {
                        // A comma goes before each id. For example, rows 0 and 2 selected with
                        // MoDId 15 and 27 give ",15,27".
                        ids = ids + "," + DataConvertor.ToString(this.ds.Tables[0].Rows[i]["MoDId"]);
                        batchCount++;
                    }
                }
                return ids;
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
            // Queries run with the MO04003 schema and no separate data-field description.
            schemaName = "MO04003";
            dataxml = string.Empty;
            return true;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <returns>返回从Service端返回的数据记录的引用</returns>
        protected override DataSet _LoadData()
        {
            // The starts and ends are interleaved: code start, sequence start, code end, sequence
            // end, then the date and purchase-order ranges. The argument order must match the
            // called method.
            this.ds = MOMExecutor.BFMom_MO04003ListData(
                        this.__status,
                        this.__moCode.Start,
                        this.__moSeq.Start,
                        this.__moCode.End,
                        this.__moSeq.End,
                        this.__date.Start,
                        this.__date.End,
                        this.__code.Start,
                        this.__code.End,
                        this);
            // A null result gives the caller an empty data set, while the field itself stays null.
            if (ds == null)
                return new DataSet();

            int count = ds.Tables[0].Rows.Count;
            if (count > 0)
            {
                // A fresh array per load keeps the flags aligned with the new rows.
                this.__select = new bool[count];
                if (__select.Length > 0)
                {
                    for (int i = __select.Length - 1; i >= 0; i--)
                        __select[i] = this.__filter;
                }
            }
            //循环
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                dr["DSelect"] = this._GetDisplayValue(this.__filter);
                // Rows whose MoClass is 3 show the EnumMoOrder display; other values are mapped
                // through EnumMoClass.
                if ((int)dr["MoClass"] == 3)
                    dr["DMoClass"] = this._GetDisplayValue(EnumMoOrder.enumMoOrder);
                else
                    dr["DMoClass"] = this._GetDisplayValue((EnumMoClass)DataConvertor.ToInt16(dr["MoClass"]));
                dr["DStatus"] = this._GetDisplayValue((EnumStatus)DataConvertor.ToInt32(dr["Status"]));
                // An SfcFlag of 1 shows true and any other integer shows false; CrpFlag below
                // works the same way.
                dr["IsSfc"] = this._GetDisplayValue(DataConvertor.ToBoolean(DataConvertor.ToInt32(dr["SfcFlag"]).ToString() == "1"));
                dr["IsCrp"] = this._GetDisplayValue(DataConvertor.ToBoolean(DataConvertor.ToInt32(dr["CrpFlag"]).ToString() == "1"));
                // DSoType is filled only when a source type is present, so rows with enumNone keep
                // whatever the column already held.
                if (DataConvertor.ToInt32(dr["SoType"]) != (int)EnumMPSoType.enumNone)
                    dr["DSoType"] = this._GetDisplayValue((EnumMPSoType)(DataConvertor.ToInt32(dr["SoType"])));
            }
            return ds;
        }

        /// <summary>
        /// 执行保存回库
        /// </summary>
        /// <returns>是否执行成功</returns>
        protected override int _Save()
        {
            // Reports success without writing anything back.
            return 1;
        }

        /// <summary>
        /// 取消编辑
        /// </summary>
        protected override void _UnDo()
        {

        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="row">被删除记录的行号</param>
        protected override void _Delete(int row)
        {


        }
        #endregion
    }
}
