/*
 * Serves voucher list tasks for a client controller. Each method marked with a task attribute
 * reads its inputs from Task, calls a query or business facade created by the subclass, and writes
 * what it produces into TaskResult. It returns "OK" even when it fails and records the error
 * instead. GetListData, or GetData through GetListDataFromString, fills the shared _listdata,
 * which GetData, GetRowByID, GetRowByGuid and GetVoucherCode read later, so a list must be loaded
 * before those lookups find anything. The filter, order, page size and OperationType also persist
 * between calls, and Commit and UndoCommit reach the facade through reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using ADODB;

using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.Framework.DataModel;
using System.Data;
using SelsaRo.U8.EX.Common.Args;
using System.Reflection;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;


namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// Subclasses supply CreateQueryBF, CreateBF, CreateFS and GetObjectID through the base. The
    /// virtual conversion and result-setting methods let a subclass change how data is shaped for
    /// display without changing the task flow.
    /// </summary>
    public abstract class SimpleVoucherListControllerBase : EXControlBase
    {
        /// <summary>
        /// 列表数据
        /// </summary>
        protected UFDataSet _listdata;
        /// <summary>
        /// 列表数据
        /// </summary>
        protected UFDataSet ListData { get { return _listdata; } }
        /// <summary>
        /// Page size passed to the paged list queries; it keeps the last value read from Task, or
        /// zero if no task has set it yet.
        /// </summary>
        protected int _pagesize;

        /// <summary>
        /// 根据操作类型构造用于过滤数据的字符串
        /// </summary>
        protected string _filterString = string.Empty;
        /// <summary>
        /// 根据操作类型构造用于过滤数据的字符串
        /// </summary>
        protected string strQueryFilterString = string.Empty;

        /// <summary>
        /// 排序字符串
        /// </summary>
        protected string _orderbyString = string.Empty;


        /// <summary>
        /// Linear scan of the first table's primary view; returns the first row whose "id" equals
        /// the given value, or null when no list is loaded or nothing matches.
        /// </summary>
        protected UFDataRowView GetRowByID(int id)
        {
            if (_listdata == null) return null;

            UFDataView ds = _listdata.Tables[0].PrimaryView;

            for (int irow = 0; irow < ds.Count; irow++)
            {
                // The cell is cast straight to int, so the "id" column must hold Int32 values, as
                // the table built in GetListDataFromString does.
                if ((int)ds[irow]["id"] == id)
                {
                    return ds[irow];
                }
            }

            return null;
        }


        /// <summary>
        /// 按单据guid查找，guid或guids等于传入值则返回该行
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        protected UFDataRowView GetRowByGuid(string guid)
        {
            if (_listdata == null) return null;

            UFDataView ds = _listdata.Tables[0].PrimaryView;

            for (int irow = 0; irow < ds.Count; irow++)
            {
                // A row matches on either its "guid" or its "guids" column, and the first match in
                // view order wins; comparison is exact and case-sensitive.
                if (ds[irow]["guid"].ToString().Equals(guid) || ds[irow]["guids"].ToString().Equals(guid))
                {
                    return ds[irow];
                }
            }

            return null;
        }


        /// <summary>
        /// Returns the display code of the voucher with the given id, or an empty string when no
        /// list is loaded or the id is absent.
        /// </summary>
        protected string GetVoucherCode(int id)
        {
            if (_listdata == null) return string.Empty;

            UFDataView ds = _listdata.Tables[0].PrimaryView;

            for (int irow = 0; irow < ds.Count; irow++)
            {
                if ((int)ds[irow]["id"] == id)
                {
                    // The type check ignores case, so "EX25" and "ex25" both take the consignment
                    // code column; every other type uses "ccode".
                    if (ds[irow]["cvouchtype"].ToString().ToLower() == "ex25")
                        return ds[irow]["cunconsignmentcode"].ToString();
                    else
                        return ds[irow]["ccode"].ToString();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 将数据集转化为ADODB.Recordset格式，以便适用于单据列表dll中使用
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        protected virtual ADODB.Recordset ConvertDataListForDisplay(UFDataSet data)
        {
            //将后台取出的Items转为ADODB
            ADODB.Recordset rs = null;

            // The first table's own name is passed along with the set, so the converter works on
            // that table.
            rs = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(data, data.Tables[0].TableName);

            return rs;
        }

        /// <summary>
        /// 取得单据列表信息
        /// </summary>
        /// <returns>OK</returns>
        [TaskAttribute("GetListData")]
        public virtual string GetListData()
        {
            try
            {
                //表体查询和表头查询为了提高速度应分别调用不同的函数，此处保留划分接口
                IQueryBF bf = GetQueryBF();

                // Each of these three values is only overwritten when Task carries it, so a call
                // without them reuses the filter, order and page size from the previous call on
                // this controller.
                if (this.Task.Contains("filterString"))
                {
                    _filterString = this.Task["filterString"].ToString();
                }
                if (this.Task.Contains("orderString"))
                {
                    _orderbyString = this.Task["orderString"].ToString();
                }
                if (this.Task.Contains("pagesize"))
                {
                    // A non-numeric page size makes int.Parse throw, which lands in the generic
                    // catch below and is reported as a list-data failure.
                    _pagesize = int.Parse(this.Task["pagesize"].ToString());
                }

                // OPERATIONTYPE has no Contains guard, so it is required; it is stored on the
                // controller because later calls such as SetListDataToVoucher and GetQueryBF reuse
                // it.
                OperationType = (UFBizOperationTypeEnum)Convert.ToInt16(this.Task["OPERATIONTYPE"].ToString());

                string listType = string.Empty;
                if (this.Task.Contains("listType"))
                {
                    listType = this.Task["listType"].ToString().ToLower();
                }
                // Choosing the query: "list" in any case loads the paged full list, any other
                // non-empty value loads the paged header-only list, and no listType falls back to
                // the unpaged query that uses only the filter.
                if (listType != string.Empty)
                {
                    if (listType == "list")
                        _listdata = bf.GetListData(_filterString, _orderbyString, _pagesize, OperationType);
                    else
                        _listdata = bf.GetHeaderListData(_filterString, _orderbyString, _pagesize, OperationType);
                }
                else
                {
                    //从Bf中获取单据的列表数据
                    _listdata = bf.GetListData(_filterString, OperationType);
                }

                // Logs the raw data set as XML before conversion.
                LogInfo.Log("BeforeConvertDataListForDisplay:" + (_listdata.InnerDataSet as DataSet).GetXml());

                //获取转码后的数据
                ADODB.Recordset rs = this.ConvertDataListForDisplay(_listdata);

                // The converted recordset, not the data set, is what callers receive; _listdata
                // keeps the original for later GetData calls.
                this.TaskResult.Add("VOUCHERLISTDATA", rs);
                return "OK";
            }
            catch (UFBizException bex)
            {
                // Every failure path still returns "OK"; callers must check the result for an
                // error rather than rely on the return value.
                SetErrorToTaskResult(bex);
                return "OK";
            }
            catch (ApplicationException appex)
            {
                HandleAppException(appex, "SelsaRo.U8.EX.Common.GetListDataFail");
                return "OK";
            }
            catch (Exception ex)
            {
                HandleException(ex, "SelsaRo.U8.EX.Common.GetListDataFail");
                return "OK";
            }
        }

        /// <summary>
        /// 取得默认模板项目
        /// </summary>
        /// <returns>OK</returns>
        [TaskAttribute("GetTempletItems")]
        public virtual string GetTempletItems()
        {
            try
            {
                // Unlike GetQueryBF, this does not copy OperationType onto the facade, since the
                // default template query takes no operation type.
                IQueryBF bf = CreateQueryBF() as IQueryBF;
                UFDataSet items = bf.GetDefaultTempletItems();

                //获取转码后的模板项目
                ADODB.Recordset rs = this.ConvertDataListForDisplay(items);

                this.TaskResult.Add("ITEMS", rs);
                return "OK";
            }
            catch (UFBizException bex)
            {
                SetErrorToTaskResult(bex);
                return "OK";
            }
            catch (ApplicationException appex)
            {
                HandleAppException(appex, "SelsaRo.U8.EX.Common.GetTempletItemsFail");
                return "OK";
            }
            catch (Exception ex)
            {
                HandleException(ex, "SelsaRo.U8.EX.Common.GetTempletItemsFail");
                return "OK";
            }
        }

        /// <summary>
        /// 根据ID字符串构造单据列表数据
        /// </summary>
        /// <param name="strIDs"></param>
        public void GetListDataFromString(string strIDs)
        {
            // Expects entries of the form "id" or "id:version" separated by commas. For example
            // "12:3,15,12:4" yields rows (12,3) and (15,1); the second 12 is dropped because the
            // first occurrence wins.
            string[] vIDs = strIDs.Split(',');
            // _listdata is cleared first, so if parsing throws partway the controller is left with
            // no list rather than a stale one.
            _listdata = null;
            DataSet ds = new DataSet();
            DataTable dt = new DataTable("ListData");
            dt.Columns.Add("id", Type.GetType("System.Int32"));
            dt.Columns.Add("iversion", Type.GetType("System.Int32"));

            // A null result means no rights filtering applies and every id is kept; a non-null
            // table keeps only ids it contains.
            Hashtable _htAuthIDList = _getAuthIdList(vIDs);
            Hashtable _htIDList = new Hashtable();

            //控制单据列表始终按照ID传过来的顺序
            for (int i = 0; i < vIDs.Length; i++)
            {
                string[] vID = vIDs[i].Split(':');
                //没有权限直接忽略
                if (!_htIDList.Contains(vID[0]))
                {
                    // Ids are checked against the rights table as written in the string, while the
                    // rights query itself was built from trimmed ids.
                    if ((_htAuthIDList == null) || _htAuthIDList.Contains(vID[0]))
                    {
                        DataRow dr = dt.NewRow();
                        // A non-numeric id makes Convert.ToInt32 throw, so callers must pass
                        // numeric ids.
                        dr["id"] = Convert.ToInt32(vID[0]);
                        if (vID.Length > 1)
                        {
                            dr["iversion"] = Convert.ToInt32(vID[1]);
                        }
                        else
                        {
                            // A missing version defaults to 1.
                            dr["iversion"] = 1;
                        }
                        dt.Rows.Add(dr);
                        _htIDList.Add(vID[0], vID[0]);
                    }
                }
            }
            ds.Tables.Add(dt);
            // Wraps the one-table set so the lookups and GetData's id check can read it like a
            // list returned by the facade.
            _listdata = new UFDataSet(ds);
        }
        /// <summary>
        /// 查询单据列表控制权限处理
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        protected Hashtable _getAuthIdList(string[] ids)
        {
            // Rights filtering is opt-in: without a "checkauth" entry, or with it set to "0", no
            // filtering happens.
            if (!this.task.Contains("checkauth") || this.task["checkauth"].ToString() == "0")
            {
                return null;
            }
            //高权限检查
            string _objectID = GetObjectID();
            // Only the nine listed object ids are filtered; any other object returns null and sees
            // every id.
            if (_objectID != "EX24" && _objectID != "EX28" && _objectID != "EX29" && _objectID != "EX26" && _objectID != "EX23" && _objectID != "EX22" && _objectID != "EX30" && _objectID != "EX25" && _objectID != "EX27")
            {
                // 非单据列表启动相关
                return null;
            }
            // When the customer, department, inventory, operator and person controls are all off,
            // these six objects skip the check, whatever the warehouse control says.
            if (OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bCustomerControl == false
                && OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bDepartmentControl == false
                && OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bInventoryControl == false
                && OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bOperatorControl == false
                && OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bPersonControl == false)
            {
                // 跳过期初单以及 收发存明细表
                if (_objectID == "EX22" || _objectID == "EX23" || _objectID == "EX26" || _objectID == "EX27" || _objectID == "EX28" || _objectID == "EX29")
                {
                    return null;
                }
            }
            // The remaining three objects also depend on warehouse control, so they skip the check
            // only when all six controls, warehouse included, are off.
            if (OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bCustomerControl == false
                && OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bDepartmentControl == false
                && OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bInventoryControl == false
                && OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bOperatorControl == false
                && OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bPersonControl == false
                && OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bWarehouseControl == false)
            {
                if (_objectID == "EX24" || _objectID == "EX25" || _objectID == "EX30")
                {
                    return null;
                }
            }
            // Builds a comma list of distinct, trimmed, non-empty ids for the rights query. For
            // example [" 12:3", "15", "12:4", ""] becomes "12,15".
            Hashtable _htIDList = new Hashtable();
            StringBuilder _sbIDList = new StringBuilder();
            for (int i = 0; i < ids.Length; i++)
            {
                string[] vID = ids[i].Split(':');
                if (vID[0].Trim() != string.Empty)
                {
                    if (!_htIDList.Contains(vID[0].Trim()))
                    {
                        _sbIDList.Append(vID[0].Trim());
                        _sbIDList.Append(",");
                        _htIDList.Add(vID[0].Trim(), vID[0].Trim());
                    }
                }
            }
            string _strIDList = _sbIDList.ToString();
            if (_strIDList != string.Empty)
            {
                // Drops the trailing comma; an empty list is passed as an empty string.
                _strIDList = _strIDList.Substring(0, _strIDList.Length - 1);
            }
            IQueryBF bf = GetQueryBF();
            UFDataSet _dsAuthListDataSet = bf.GetAuthIdList(_strIDList);
            // A missing result returns null, which callers treat as no restriction; when the
            // rights query returns no rows, an empty table is returned and no id stays visible.
            if (_dsAuthListDataSet != null && _dsAuthListDataSet.Tables.Count > 0)
            {
                Hashtable _htAuthIDList = new Hashtable();
                foreach (UFDataRow dr in _dsAuthListDataSet.Tables[0].Rows)
                {
                    // Keys are the ids' string forms, matching how GetListDataFromString looks up
                    // its string ids.
                    _htAuthIDList.Add(dr["id"].ToString(), dr["id"].ToString());
                }
                return _htAuthIDList;
            }
            return null;
        }

        /// <summary>
        /// 取得单据数据信息
        /// </summary>
        /// <returns>OK</returns>
        [TaskAttribute("GetData")]
        public virtual string GetData()
        {
            try
            {
                // The facade picks up the OperationType left by an earlier call, since this task
                // does not read one.
                IQueryBF bf = GetQueryBF();

                // An "idstring" entry rebuilds _listdata from the given ids, with rights
                // filtering; without it, the list loaded by a previous GetListData is used.
                if (this.task.Contains("idstring"))
                {
                    string strIDs = this.Task["idstring"].ToString();
                    GetListDataFromString(strIDs);
                }

                //根据传入的ID获取单据数据
                int currentid = (int)this.Task["id"];

                //检查数据权限
                if (_listdata == null || _listdata.Tables.Count == 0 || _listdata.Tables[0].Select("id=" + currentid.ToString()).Length <= 0)
                {
                    throw new NoneAuthBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.DoNotHaveDataAuth");
                }

                UFDataSet data = bf.GetData(currentid, false);
                this.TaskResult.Add("id", currentid.ToString());

                //build过滤条件
                string filterstring = string.Empty;
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (UFDataRow dr in _listdata.Tables[0].Rows)
                {
                    sb.Append(dr["id"].ToString());
                    sb.Append(",");
                }

                // Any non-empty list gives at least "n,", so this branch runs whenever a row
                // exists. For example ids 3 and 7 give " id in (3,7) "; an empty list leaves the
                // filter empty.
                if (sb.Length > 1)
                {
                    filterstring = sb.ToString();
                    //去掉最后,号
                    filterstring = " id in (" + filterstring.Substring(0, filterstring.Length - 1) + ") ";
                }
                //单据控件过滤字符串
                this.TaskResult.Add("filterstring", filterstring);

                //获取源对象ID
                if (this.Task.Contains("SourceObject"))
                {
                    this.TaskResult.Add("SourceObject", this.Task["SourceObject"].ToString());
                }
                if (this.Task.Contains("SelectRowAutoId"))
                {
                    this.TaskResult.Add("SelectRowAutoId", this.Task["SelectRowAutoId"].ToString());
                }
                //获取菜单标题
                if (this.Task.Contains("menuname"))
                {
                    this.TaskResult.Add("menuname", this.Task.GetProperty("menuname").ToString());
                }

                //将查询结果放入返回结果中
                SetListDataToVoucher(data);

                return "OK";

            }
            catch (UFBizException bex)
            {
                SetErrorToTaskResult(bex);
                return "OK";
            }
            catch (ApplicationException appex)
            {
                HandleAppException(appex, "SelsaRo.U8.EX.Common.GetDataFail");
                return "OK";
            }
            catch (Exception ex)
            {
                HandleException(ex, "SelsaRo.U8.EX.Common.GetDataFail");
                return "OK";
            }
        }

        /// <summary>
        /// 按条件获取过滤字符串
        /// </summary>
        /// <returns>OK</returns>
        [TaskAttribute("GetFilterString")]
        public virtual string GetFilterString()
        {
            try
            {
                FilterStringBase fs = this.CreateFS() as FilterStringBase;
                string queryExpression = this.Task["filterstring"].ToString();
                // An expression made of a single full-width space is treated the same as no
                // expression.
                if ("　".Equals(queryExpression))
                {
                    queryExpression = string.Empty;
                }
                string strtype = this.Task["type"].ToString();
                // Required here under the lower-case key, unlike GetListData's upper-case key; the
                // value is also stored on the controller for later calls.
                OperationType = (UFBizOperationTypeEnum)Convert.ToInt16(this.Task["operationtype"].ToString());	//操作类型

                fs.OperationType = OperationType;

                // Only "header" builds a header filter; any other type builds the full filter.
                if (strtype == "header")
                {
                    strQueryFilterString = fs.MakeHeaderFilterString(OperationType, queryExpression);
                }
                else
                {
                    strQueryFilterString = fs.MakeFilterString(OperationType, queryExpression);
                }

                // The built filter is kept in strQueryFilterString as well as returned, but
                // GetListData reads its filter from Task, not from this field.
                this.TaskResult.Add("FILTERSTRING", strQueryFilterString);
                return "OK";
            }
            catch (UFBizException bex)
            {
                SetErrorToTaskResult(bex);
                return "OK";
            }
            catch (ApplicationException appex)
            {
                HandleAppException(appex, "SelsaRo.U8.EX.Common.GetDataFail");
                return "OK";
            }
            catch (Exception ex)
            {
                HandleException(ex, "SelsaRo.U8.EX.Common.GetDataFail");
                return "OK";
            }
        }

        public virtual string ConvertDataForDisplay(UFDataTable data)
        {
            // Turns one table into the XML form the voucher control displays; subclasses can
            // override this to change header or body rendering.
            return UFVoucherDisplayConvertor.GetVoucherXML(data);
        }
        /// <summary>
        ///  将查询结果设置到任务结果中
        /// </summary>
        /// <param name="data"></param>
        protected virtual void SetDataToResult(UFDataSet data)
        {
            string sheaderxml = string.Empty;
            string sbodyxml = string.Empty;

            // Table 0 is the header and table 1 the body; if either is null its XML stays an empty
            // string, so both keys are always added.
            if (data != null && data.Tables[0] != null)
            {
                sheaderxml = this.ConvertDataForDisplay(data.Tables[0]);
            }
            if (data != null && data.Tables[1] != null)
            {
                sbodyxml = this.ConvertDataForDisplay(data.Tables[1]);
            }

            this.TaskResult.Add("HEADERXML", sheaderxml);
            this.TaskResult.Add("DETAILXML", sbodyxml);
        }
        /// <summary>
        /// 为单据设置数据到返回值中
        /// </summary>
        /// <param name="data"></param>
        protected virtual void SetListDataToVoucher(UFDataSet data)
        {
            // Adds the raw data set, then the header and body XML, then the current list, filter
            // and operation type, so the voucher view gets both the record and the list context it
            // came from.
            this.TaskResult.Add("DATA", data);
            //设置到任务结果中
            SetDataToResult(data);
            this.TaskResult.Add("LISTDATA", _listdata);
            this.TaskResult.Add("FILTERSTRING", _filterString);
            this.TaskResult.Add("OPERATIONTYPE", OperationType);
        }
        protected IQueryBF GetQueryBF()
        {
            // Each call makes a new facade and copies the controller's current OperationType onto
            // it.
            IQueryBF bf = CreateQueryBF() as IQueryBF;
            bf.OperationType = OperationType;
            return bf;
        }

        /// <summary>
        /// Ids recorded by AddUnauthIDToCache, stored as both key and value; it stays null until
        /// the first id is added.
        /// </summary>
        protected Hashtable _unauthCache;
        protected void AddUnauthIDToCache(int id)
        {
            try
            {
                // Created lazily on first use; adding an id twice is ignored, and any exception
                // here is swallowed so recording an id never interrupts the caller.
                if (_unauthCache == null)
                {
                    _unauthCache = new Hashtable();
                }
                if (!_unauthCache.Contains(id))
                {
                    _unauthCache.Add(id, id);
                }
            }
            catch (Exception)
            {
            }
        }

        // 解决显示出来的单据不能修改的问题
        protected bool UnAuthID(int id)
        {
            // Returns false only for an id already in the cache; with no cache, or for an id not
            // in it, the result is true.
            if (_unauthCache == null)
            {
                return true;
            }
            if (_unauthCache.Contains(id))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        [TaskAttribute("Commit")]
        public virtual string Commit()
        {
            try
            {
                // The args must arrive as a CommitArgs object; any other type becomes null and is
                // passed on as null.
                CommitArgs _args = this.task.GetProperty("args") as CommitArgs;
                object oBf = CreateBF();

                Object[] argss = new object[] { _args };
                // The "&" suffix asks for a by-reference CommitArgs parameter, so only a Commit
                // overload taking the args by ref matches.
                MethodInfo commmitMethod = oBf.GetType().GetMethod("Commit",
                                     new Type[] { System.Type.GetType("SelsaRo.U8.EX.Common.Args.CommitArgs&,SelsaRo.U8.EX.Common") });
                // Exceptions thrown inside the invoked method arrive wrapped in
                // TargetInvocationException, which the second catch unwraps.
                commmitMethod.Invoke(oBf, argss);
                // Because the parameter is by reference, the facade can replace the args object;
                // the updated value is written back into the array and read from there.
                _args = argss[0] as CommitArgs;
                if (this.taskResult.Contains("args"))
                {
                    // Any earlier "args" entry is removed first, so the result carries only the
                    // args returned by this call.
                    this.taskResult.Remove("args");
                }
                this.TaskResult.Add("args", _args);
                return "OK";

            }
            catch (UFBizException bex)
            {
                base.TaskResult.AddError("ERROR", bex.Message);
            }
            catch (TargetInvocationException tex)
            {
                // A business exception from the facade keeps its own message; anything else is
                // wrapped in a generic failure message.
                UFBizException bex = tex.InnerException as UFBizException;
                if (bex == null)
                {
                    bex = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetDefaultFail", tex);
                }
                base.TaskResult.AddError("ERROR", bex.Message);
            }
            catch (Exception ex)
            {
                UFBizException bex = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetDefaultFail", ex);
                base.TaskResult.AddError("ERROR", bex.Message);
            }
            // Errors are recorded under "ERROR" rather than thrown, so "OK" is returned on every
            // path.
            return "OK";
        }


        [TaskAttribute("UndoCommit")]
        public virtual string UndoCommit()
        {
            try
            {
                // Same flow as Commit but with UndoCommitArgs: the matching method must take the
                // args by reference, and the possibly replaced object is returned under "args".
                UndoCommitArgs _args = this.task.GetProperty("args") as UndoCommitArgs;
                object oBf = CreateBF();

                Object[] argss = new object[] { _args };
                MethodInfo commmitMethod = oBf.GetType().GetMethod("UndoCommit",
                                     new Type[] { System.Type.GetType("SelsaRo.U8.EX.Common.Args.UndoCommitArgs&,SelsaRo.U8.EX.Common") });
                commmitMethod.Invoke(oBf, argss);
                _args = argss[0] as UndoCommitArgs;
                if (this.taskResult.Contains("args"))
                {
                    this.taskResult.Remove("args");
                }
                this.TaskResult.Add("args", _args);
                return "OK";

            }
            catch (UFBizException bex)
            {
                base.TaskResult.AddError("ERROR", bex.Message);
            }
            catch (TargetInvocationException tex)
            {
                // The facade's business message is reported unchanged; other inner failures get
                // the same generic message that Commit uses.
                UFBizException bex = tex.InnerException as UFBizException;
                if (bex == null)
                {
                    bex = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetDefaultFail", tex);
                }
                base.TaskResult.AddError("ERROR", bex.Message);
            }
            catch (Exception ex)
            {
                UFBizException bex = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetDefaultFail", ex);
                base.TaskResult.AddError("ERROR", bex.Message);
            }
            return "OK";
        }
    }
}
