/*
 * Drives the client side of a process-definition voucher made of a ProcessHeader table and a
 * ProcessDetail table. At startup and on the GetArcHeads task it queries all header rows into
 * _listdata through a query business facade and publishes them as "ArcHeads"; failures go into
 * TaskResult under "ERROR" instead of being thrown. BindingEvents hooks column events on both
 * tables. Header code or name edits are checked for duplicates against _listdata, and proposed
 * values are checked for negatives unless an undo is running. Detail edits keep the plan-date
 * field, shift and split columns consistent, using a name-to-id table that is loaded lazily from
 * the "ex_orderdatefield" enum.
 */
using System;
using System.Collections;
using System.Data;

using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Common.ChangedItems;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.ServerInterface.BF;

using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.DataModel;

namespace SelsaRo.U8.EX.Client.Controller
{
    public class ProcessDefineController : CommonVoucherControllerBase
    {
        #region 字段定义
        /// <summary>
        /// Built on first read of ReferenceFields and reused after that.
        /// </summary>
        protected FieldInfoList _referenceFields;
        /// <summary>
        /// The four handler delegates are created once in the constructor, so BindingEvents and
        /// UnBindingEvents add and remove the same instances.
        /// </summary>
        private UFDataColumnChangeEventHandler detailColumnChanged;
        private UFDataColumnChangeEventHandler headerColumnChanged;
        private UFDataColumnChangeEventHandler detailColumnChanging;
        private UFDataColumnChangeEventHandler headerColumnChanging;
        /// <summary>
        /// Ht maps each display value of the "ex_orderdatefield" enum to its id, and Ht1 maps id to
        /// value; both are filled only by FillOrderDateHt, and Hashtable.Add throws if the enum
        /// rows repeat a value or an id.
        /// </summary>
        Hashtable Ht = new Hashtable();
        Hashtable Ht1 = new Hashtable();
        #endregion

        #region 构造
        public ProcessDefineController()
        {
            detailColumnChanged = new UFDataColumnChangeEventHandler(OnDetailColumnChanged);
            headerColumnChanged = new UFDataColumnChangeEventHandler(OnHeaderColumnChanged);
            detailColumnChanging = new UFDataColumnChangeEventHandler(OnDetailColumnChanging);
            headerColumnChanging = new UFDataColumnChangeEventHandler(OnHeaderColumnChanging);
        }
        #endregion

        #region Controller中的一些方法重写

        /// <summary>
        /// 设置界面重绘
        /// </summary>
        protected override void AfterModify()
        {
            NotifyEditCellChange(_data);
        }

        /// <summary>
        /// Registers iorder with the NoSmallZero numeric control type.
        /// </summary>
        protected override Hashtable GetNumCheckFields()
        {
            Hashtable hsTable = new Hashtable();
            hsTable.Add("iorder", NumControlType.NoSmallZero);
            return hsTable;
        }
        /// <summary>
        /// 子类实现此方法，构造业务处理BF对象
        /// </summary>
        /// <returns></returns>
        public override object CreateBF()
        {
            // A new facade is built on each call and given the login context before it is
            // returned, so every query in GetHeadList uses a fresh instance.
            BusinessFacadeBase bf = new ProcessDefineBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }

        /// <summary>
        /// 子类实现此方法，构造查询BF对象
        /// </summary>
        /// <returns></returns>
        public override object CreateQueryBF()
        {
            BusinessFacadeBase bf = new ProcessDefineQueryBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }
        public override string GetObjectID()
        {
            return "EX51";
        }

        protected override string GetHeaderTableName()
        {
            // These table names are used as keys into _data.Tables, for the list display
            // conversion and as the table argument of duplicate-code errors.
            return "ProcessHeader";
        }
        protected override string GetDetailTablename()
        {
            return "ProcessDetail";
        }
        /// <summary>
        /// 控制器初始化，获取所有业务数据
        /// </summary>
        /// <param name="result"></param>
        protected override void Initialize(TaskResult result)
        {
            // Errors are recorded rather than rethrown; a non-business exception is wrapped so
            // that its message comes from the InitializeFail resource key.
            try
            {
                LogInfo.Log("Initialize...");
                GetHeadList();
                TaskResult.Add("ArcHeads", UFVoucherListDisplayConvertor.GetVoucherListRecordSet(_listdata, GetHeaderTableName()));
            }
            catch (UFBizException err)
            {
                TaskResult.AddError("ERROR", err.Message);
            }
            catch (Exception e)
            {
                UFBizException err = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.InitializeFail", e);
                TaskResult.AddError("ERROR", err.Message);
            }
        }
        /// <summary>
        /// 设置表格某个单元格的状态
        /// </summary>
        /// <param name="section">表头、表体名称</param>
        /// <param name="row">行号</param>
        /// <param name="columnname">列名</param>
        /// <param name="state">单元格状态</param>
        protected override void GetCellEditState(string section, int row, string columnname, ref CellEditState state)
        {
            //当选择计划作业是订单/备件时，第一序号不可编辑
            if (columnname == "iorder")
            {
                // The phase code is compared case-insensitively, so "dd" also locks iorder; every
                // other row keeps the state that was passed in.
                if (detailView[row]["cphasecode"].ToString().ToUpper() == "DD" || detailView[row]["cphasecode"].ToString().ToUpper() == "BJ")
                {
                    state = CellEditState.Readonly;
                }
            }

            //剩余可用时间顺延           
            if (columnname == "cplandatefieldname")
            {
                if (bNullOrFirstIOrder(row))
                {
                    state = CellEditState.CanModify;
                }
                else
                {
                    state = CellEditState.CanModify;
                }
            }

            //剩余可用时间批次          
            if (columnname == "iplandateshift")
            {
                // Shift is editable on a first or unordered row; on other rows it is editable only
                // once cplandatefield holds a value.
                if (bNullOrFirstIOrder(row))
                {
                    state = CellEditState.CanModify;
                }
                else
                {
                    if (detailView[row]["cplandatefield"].ToString() == "")
                    {
                        state = CellEditState.Readonly;
                    }
                    else
                    {
                        state = CellEditState.CanModify;
                    }
                }
            }

            //剩余可用时间批量           
            if (columnname == "iplansplit")
            {
                // Split follows the opposite rule to shift on ordered rows. For example, on a
                // later row with an empty cplandatefield, split is editable and shift is
                // read-only, so the two are never both editable there.
                if (bNullOrFirstIOrder(row))
                {
                    state = CellEditState.Readonly;
                }
                else
                {
                    if (detailView[row]["cplandatefield"].ToString() == "")
                    {
                        state = CellEditState.CanModify;
                    }
                    else
                    {
                        state = CellEditState.Readonly;
                    }
                }
            }
        }
        #region 方法定义

        #region 自定义方法
        /// <summary>
        /// Returns true when the row has no iorder or no row has a smaller one, so ties count as
        /// first. With iorders 3, 1 and 1, both rows holding 1 give true and the row holding 3
        /// gives false. Rows with an empty iorder are skipped, and Convert.ToInt32 throws on
        /// non-numeric text.
        /// </summary>
        private bool bNullOrFirstIOrder(int row)
        {
            if (detailView[row]["iorder"] == DBNull.Value || detailView[row]["iorder"].ToString() == "")
            {
                return true;
            }

            int CurrIOrder = Convert.ToInt32(detailView[row]["iorder"]);

            //检查是否最小序号
            for (int i = 0; i < detailView.Count; i++)
            {
                if (detailView[i]["iorder"] != DBNull.Value && detailView[i]["iorder"].ToString() != "")
                {
                    if (CurrIOrder > Convert.ToInt32(detailView[i]["iorder"]))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private void GetHeadList()
        {
            try
            {
                // Cleared first so that a failed query leaves it null, which CheckLocalProcessCode
                // treats as having nothing to compare.
                _listdata = null;
                IQueryBF forQueryBF = this.CreateQueryBF() as IQueryBF;
                string forWhere = string.Empty;
                string forOrderby = string.Empty;
                UFBizOperationTypeEnum forOperType = UFBizOperationTypeEnum.Query;

                LogInfo.Log("GetHeadList...");
                // The where and order-by strings are empty, so the whole header list is fetched.
                _listdata = forQueryBF.GetHeaderListData(forWhere, forOrderby, 0, forOperType);
                LogInfo.Log("End GetHeadList...");
            }
            catch (Exception e)
            {
                // Any failure becomes a UFBizException with the query-fail key, so callers handle
                // it in their UFBizException branch.
                throw new UFBizException("", "", "SelsaRo.U8.EX.Process.QueryProcessFail", e);
            }
        }
        #endregion
        #region GetArcHeads  单据列表加载时刷新数据


        /// <summary>
        /// 单据列表加载时刷新数据
        /// 外挂UI调用
        /// </summary>
        [Task("GetArcHeads")]
        public string GetArcHeads()
        {
            // The task returns "OK" even when it fails, so the caller must look in TaskResult for
            // an "ERROR" entry.
            try
            {
                GetHeadList();
                TaskResult.Add("ArcHeads", SelsaRo.U8.EX.Common.UFVoucherListDisplayConvertor.GetVoucherListRecordSet(_listdata, GetHeaderTableName()));
                return "OK";
            }
            catch (UFBizException err)
            {
                TaskResult.AddError("ERROR", err.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException err = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.InitializeFail", e);
                TaskResult.AddError("ERROR", err.Message);
                return "OK";
            }
        }
        #endregion

        #region ReferenceFields  参照OID
        /// <summary>
        /// 定义参照接受相应的返回值后相应的字段的列表
        /// 参照如果要带出相应字段的内容，就要设置此属性，否则其他的
        /// 字段的内容不会设置值
        /// </summary>
        protected override FieldInfoList ReferenceFields
        {
            get
            {
                // Lists the detail columns that a reference selection fills on the row.
                if (_referenceFields == null)
                {
                    //相应的表体名称，字段属性
                    _referenceFields = new FieldInfoList();
                    _referenceFields.Add(new FieldInfo("ProcessDetail", "cphasecode"));
                    _referenceFields.Add(new FieldInfo("ProcessDetail", "cphasename"));
                    _referenceFields.Add(new FieldInfo("ProcessDetail", "cplandefdepcode"));
                    _referenceFields.Add(new FieldInfo("ProcessDetail", "cplandefdepname"));
                    _referenceFields.Add(new FieldInfo("ProcessDetail", "cplandefpersoncode"));
                    _referenceFields.Add(new FieldInfo("ProcessDetail", "cplandefpersonname"));
                }
                return _referenceFields;
            }
        }

        #endregion
        #endregion

        #region 数据互动方面
        #region 自定义方法

        #region 绑定解除绑定事件
        /// <summary>
        /// 绑定事件，包括缓冲数据集事件、自定义事件
        /// </summary>
        protected override void BindingEvents()
        {
            // Unbinding first keeps repeated calls from attaching each handler twice.
            UnBindingEvents();
            if (detailTable != null)
            {
                detailTable.ColumnChanged += new UFDataColumnChangeEventHandler(this.detailColumnChanged);
                detailTable.ColumnChanging += new UFDataColumnChangeEventHandler(detailColumnChanging);
            }
            if (headerTable != null)
            {
                headerTable.ColumnChanged += new UFDataColumnChangeEventHandler(this.headerColumnChanged);
                headerTable.ColumnChanging += new UFDataColumnChangeEventHandler(this.headerColumnChanging);
            }
            base.BindingEvents();
        }
        /// <summary>
        /// 解除绑定事件，包括缓冲数据集事件、自定义事件
        /// </summary>
        protected override void UnBindingEvents()
        {
            if (detailTable != null)
            {
                detailTable.ColumnChanged -= new UFDataColumnChangeEventHandler(this.detailColumnChanged);
                detailTable.ColumnChanging -= new UFDataColumnChangeEventHandler(detailColumnChanging);
            }
            if (headerTable != null)
            {
                headerTable.ColumnChanged -= new UFDataColumnChangeEventHandler(this.headerColumnChanged);
                headerTable.ColumnChanging -= new UFDataColumnChangeEventHandler(this.headerColumnChanging);
            }
            base.UnBindingEvents();
        }
        #endregion

        #region 缓冲数据集事件

        #region OnHeaderColumnChanged  DataTable 单元格内容改变后事件
        /// <summary>
        /// DataTable 单元格内容改变后事件
        /// 缓冲数据集自有事件(以其为参数)和此类自定义事件(以CommonVoucherDataArgs为参数)的不同
        /// </summary>
        protected virtual void OnHeaderColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            // Runs after either the code or the name of a header changes; a duplicate throws out
            // of the event handler.
            if (e.ColumnName == "cprocesscode" || e.ColumnName == "cprocessname")
            {
                CheckLocalProcessCode(e.Row["guid"].ToString(), e.Row["cprocesscode"].ToString(), e.Row["cprocessname"].ToString());
            }            
        }
        #endregion
        #region OnDetailColumnChanged  DataTable 单元格内容改变后事件

        protected virtual void OnDetailColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {

        }
        #endregion
        #region   DataTable 单元格内容改变前事件
        protected virtual void OnHeaderColumnChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            // Undo restores values that were already accepted, so they are not validated again.
            if (recorder.Undoing)
            {
                return;
            }
            CheckHeaderNegative(GetHeaderTableName(), e.ColumnName, e.ProposedValue);
        }
        protected virtual void OnDetailColumnChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            if (recorder.Undoing)
            {
                return;
            }
            // Uses the detail table name and the proposed value, which is what will be written if
            // the check does not stop it.
            CheckBodyNegative(GetDetailTablename(), e.ColumnName, e.ProposedValue);
        }
        #endregion

        #endregion

        #region   表体某字段改变后 事件
        protected override void DetailPropertyChanged(DetailPropertyChangedArgs arg)
        {
            switch (arg.PropertyName)
            {
                case "cphasecode":
                case "cphasename":
                    CommonRule.CheckRowNo(_data.Tables[GetDetailTablename()], arg.Row, "cphasecode");
                    // Only "DD" clears and locks iorder here; any other phase code unlocks it.
                    if (arg.NewValue.ToString().ToUpper() == "DD")
                    {
                        detailView[arg.Row]["iorder"] = DBNull.Value;
                        detailView[arg.Row].SetCellEditState("iorder", CellEditState.Readonly);
                    }
                    else
                    {
                        detailView[arg.Row].SetCellEditState("iorder", CellEditState.CanModify);
                    }
                    break;
                case "cplandatefieldname":
                    // The lookup table is loaded on first use, and again later while it stays
                    // empty.
                    if (Ht.Count < 1)
                    {
                        FillOrderDateHt();
                    }
                    string co = "";

                    // Ht is keyed by display value, so co receives the internal id for the chosen
                    // name.
                    if (arg.NewValue.ToString() != "" && Ht[arg.NewValue] != null)
                    {
                        co = Ht[arg.NewValue].ToString();
                    }

                    // An empty name clears cplandatefield to "", and a known name stores its id.
                    // For an unknown name HandleException is called and neither column is written.
                    if (arg.NewValue.ToString() == "" || co != "")
                    {
                        detailView[arg.Row]["cplandatefield"] = co;
                        detailView[arg.Row]["cplandatefieldname"] = arg.NewValue;
                    }
                    else
                    {
                        HandleException(null, "SelsaRo.U8.EX.Common.DetailPropertyChangedFail");
                    }

                    // Keeps at most one of shift and split holding a value. With no date field,
                    // shift is cleared and locked and split is unlocked unless this is the first
                    // row. With a date field, split is cleared and locked and shift is unlocked.
                    if (detailView[arg.Row]["cplandatefield"].ToString() == "")
                    {
                        detailView[arg.Row]["iplandateshift"] = DBNull.Value;
                        detailView[arg.Row].SetCellEditState("iplandateshift", CellEditState.Readonly);
                        if (!bNullOrFirstIOrder(arg.Row))
                        {
                            detailView[arg.Row].SetCellEditState("iplansplit", CellEditState.CanModify);
                        }
                    }
                    else
                    {
                        detailView[arg.Row]["iplansplit"] = DBNull.Value;
                        detailView[arg.Row].SetCellEditState("iplandateshift", CellEditState.CanModify);
                        detailView[arg.Row].SetCellEditState("iplansplit", CellEditState.Readonly);
                    }                    
                    break;
                case "iplandateshift":
                    // Entering a shift value clears split; clearing shift leaves split as it is.
                    if (arg.NewValue.ToString() != "")
                    {
                        detailView[arg.Row]["iplansplit"] = DBNull.Value;
                    }
                    
                    break;
                default:
                    break;
            }

            
        }
        #endregion
        #endregion
        /// <summary>
        /// Compares against the header list from the last GetHeadList, not against unsaved edits,
        /// and skips the row with the same guid. An empty code skips the whole check. The name is
        /// compared as given, so an empty name matches other rows whose names are empty.
        /// </summary>
        private void CheckLocalProcessCode(string guid, string processcode, string processname)
        {
            if (this._listdata == null || this._listdata.Tables[0] == null)
            {
                return;
            }
            if (processcode == String.Empty)
            {
                return;
            }

            foreach (UFDataRowView row in this._listdata.Tables[0].PrimaryView)
            {
                if (row["cprocesscode"].ToString() == processcode && row["guid"].ToString() != guid)
                {
                    // The exception carries the table and column names along with the duplicated
                    // value.
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Common.RowNoUnique", new string[] { "n1", processcode }, GetHeaderTableName(), "cprocesscode");
                }

                if (row["cprocessname"].ToString() == processname && row["guid"].ToString() != guid)
                {
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Common.RowNoUnique", new string[] { "n1", processname }, GetHeaderTableName(), "cprocessname");
                }
            }
        }
        #endregion
        #region 获取不同选择字段的枚举值
        private void FillOrderDateHt()
        {
            UFDataSet forDS = GetEnumData("ex_orderdatefield");
            // If the enum query returns no tables, Ht stays empty and the next caller tries to
            // load it again.
            if (forDS.Tables.Count>0)
            {
                foreach (UFDataRow row in forDS.Tables[0].Rows)
                {
                    Ht.Add(row["value"].ToString(), row["id"].ToString());
                    Ht1.Add(row["id"].ToString(), row["value"].ToString());
                }
            }
        }

        protected override void GetComboxContext(string fieldname, ref string[] enums)
        {
            if (fieldname == "cplandatefield" || fieldname == "cplandatefieldname")
            {
                if (Ht.Count < 1)
                {
                    FillOrderDateHt();
                }

                // The combo list is made of Ht's keys, the display values, in hashtable
                // enumeration order rather than the order of the enum rows. The same list is given
                // for both field names.
                string[] str = new string[Ht.Count];
                int i = 0;
                foreach (object key in Ht.Keys)
                {
                    str[i++] = key.ToString();
                }

                TaskResult.Add("COMBOXCONTEXT", str);
            }
        }
        #endregion
        #endregion
    }
}
