/*
 * Client-side list controller for vouchers that can be changed, change-audited and locked; each
 * [Task] method reads its inputs from the Task NamedValue, obtains a business facade through
 * CreateBF, calls it and writes what it returns into TaskResult. Every task method returns "OK" on
 * every path. A failure is not thrown to the caller: it is recorded in TaskResult through
 * SetErrorToTaskResult, HandleAppException or HandleException with a message key. The history
 * tasks also share the _listdata, _filterString, _orderbyString and _pagesize fields with the base
 * class, so values from one call carry over into the next.
 */
using System;
using System.Collections.Generic;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using System.Data;
using System.Collections;
using SelsaRo.U8.Framework.DataModel;
using ADODB;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    ///复杂结构单据列表控制器
    /// </summary>
    public abstract class ComplexVoucherListControllerBase : CommonVoucherListControllerBase
    {
        #region "单据操作方法"
        /// <summary>
        /// 变更
        /// </summary>
        /// <returns></returns>
        [Task("Change")]
        public virtual string Change()
        {
            // Business exceptions are caught first, then ApplicationException, then any other
            // exception, so the most specific handler wins; the last two pass a ChangeFail message
            // key.
            try
            {
                // The facade comes from an as-cast, so a facade that does not implement
                // IChangeableBF gives null here, and the call below then fails into the generic
                // catch.
                IChangeableBF bf = GetChangeableBF();
                int id = (int)((NamedValue)this.Task)["id"];
                // When the selected rows arrive as an id string, _listdata is rebuilt from them
                // before the change, so SetListDataToVoucher below merges against the current
                // selection.
                if (task.Contains("idstring"))
                {
                    string strIDs = ((NamedValue)this.Task)["idstring"].ToString();
                    base.GetListDataFromString(strIDs);
                }
                this.TaskResult.Add("filterstring", this.strQueryFilterString);
                // The facade returns the changed voucher as a dataset, and it is merged with the
                // list rows rather than returned raw.
                UFDataSet aDataSet = bf.Change(id);
                //合并回填数据
                this.SetListDataToVoucher(aDataSet);
                // Operation tells the caller that this result comes from a Change rather than a
                // plain load.
                this.TaskResult.Add("Operation", UFBizOperationTypeEnum.Change);
                return "OK";
            }
            catch (UFBizException bizEx)
            {
                this.SetErrorToTaskResult(bizEx);
                return "OK";
            }
            catch (ApplicationException appEx)
            {
                this.HandleAppException(appEx, "SelsaRo.U8.EX.Common.ChangeFail");
                return "OK";
            }
            catch (Exception aEx)
            {
                this.HandleException(aEx, "SelsaRo.U8.EX.Common.ChangeFail");
                return "OK";
            }
        }

        /// <summary>
        /// ChangeAuditOne
        /// </summary>
        /// <returns></returns>
        [Task("ChangeAuditOne")]
        public virtual string ChangeAuditOne()
        {
            try
            {
                IChangeableBF bf = this.GetChangeableBF();
                // A single AuditArgs is passed by ref, so whatever the facade writes back into it
                // is what SetAuditReturnArgToResult reports.
                AuditArgs arg = this.GetAuditArg();
                bf.ChangeAuditOne(ref arg);                
                this.SetAuditReturnArgToResult(arg);
                return "OK";
            }
            catch (UFBizException bizEx)
            {
                this.SetErrorToTaskResult(bizEx);
                return "OK";
            }
            catch (ApplicationException appEx)
            {
                this.HandleAppException(appEx, "SelsaRo.U8.EX.Common.BatchAuditFail");
                return "OK";
            }
            catch (Exception aEx)
            {
                this.HandleException(aEx, "SelsaRo.U8.EX.Common.BatchAuditFail");
                return "OK";
            }
        }

        /// <summary>
        /// ChangeAudit
        /// </summary>
        /// <returns></returns>
        [Task("ChangeAudit")]
        public virtual string ChangeAudit()
        {
            try
            {
                IChangeableBF bf = this.GetChangeableBF();
                // The batch form works like ChangeAuditOne, but the whole array goes by ref, so
                // per-voucher results written back by the facade reach the result set.
                AuditArgs[] args = this.GetAuditArgs();
                bf.ChangeAudit(ref args);
                this.SetAuditReturnArgToResult(args);
                return "OK";
            }
            catch (UFBizException bizEx)
            {
                this.SetErrorToTaskResult(bizEx);
                return "OK";
            }
            catch (ApplicationException appEx)
            {
                this.HandleAppException(appEx, "SelsaRo.U8.EX.Common.BatchAuditFail");
                return "OK";
            }
            catch (Exception aEx)
            {
                this.HandleException(aEx, "SelsaRo.U8.EX.Common.BatchAuditFail");
                return "OK";
            }
        }
        

        /// <summary>
        /// ChangeUnAudit
        /// </summary>
        /// <returns></returns>
        [Task("ChangeUnAudit")]
        public virtual string ChangedUnAudit()
        {
            try
            {
                IChangeableBF bf = this.GetChangeableBF();
                // Change-unaudit reuses the audit argument array and its result writer; only the
                // facade call and the failure key differ from ChangeAudit.
                AuditArgs[] args = this.GetAuditArgs();
                bf.ChangeUnAudit(ref args);
                
                this.SetAuditReturnArgToResult(args);
                return "OK";
            }
            catch (UFBizException bizEx)
            {
                this.SetErrorToTaskResult(bizEx);
                return "OK";
            }
            catch (ApplicationException appEx)
            {
                this.HandleAppException(appEx, "SelsaRo.U8.EX.Common.BatchUnAuditFail");
                return "OK";
            }
            catch (Exception aEx)
            {
                this.HandleException(aEx, "SelsaRo.U8.EX.Common.BatchUnAuditFail");
                return "OK";
            }
        }

        /// <summary>
        /// BatchLock
        /// </summary>
        /// <returns></returns>
        [Task("BatchLock")]
        public virtual string BatchLock()
        {
            try
            {
                // Timestamps are logged at client start, before results are written and at the
                // end, so the time spent in the facade call and in result writing can be read from
                // the log.
                LogInfo.Log("BatchLock:ClientStart"+DateTime.Now);    
            
                ILockableBF bf = this.GetLockableBF();
                LockArgs[] arg = this.GetLockArgs();
                // The lock arguments are passed by ref, so the facade's per-voucher lock outcome
                // comes back in the same array that is then put into the result.
                bf.BatchLock(ref arg);
                LogInfo.Log("BatchLock:SetLockReturnArgToResultStart" + DateTime.Now);
                this.SetLockReturnArgToResult(arg);
                LogInfo.Log("BatchLock:ClientEnd" + DateTime.Now);
                return "OK";
            }
            catch (UFBizException bizEx)
            {
                this.SetErrorToTaskResult(bizEx);
                return "OK";
            }
            catch (ApplicationException appEx)
            {
                this.HandleAppException(appEx, "SelsaRo.U8.EX.Common.BatchLockFail");
                return "OK";
            }
            catch (Exception aEx)
            {
                this.HandleException(aEx, "SelsaRo.U8.EX.Common.BatchLockFail");
                return "OK";
            }
        }

        /// <summary>
        /// BatchUnLock
        /// </summary>
        /// <returns></returns>
        [Task("BatchUnLock")]
        public virtual string BatchUnLock()
        {

            try
            {
                ILockableBF bf = this.GetLockableBF();
                LockArgs[] args = this.GetLockArgs();
                // Unlocking uses the same LockArgs flow as BatchLock, so the caller reads its
                // outcome from the same "LockArgs" result key.
                bf.BatchUnLock(ref args);
                this.SetLockReturnArgToResult(args);
                return "OK";
            }
            catch (UFBizException bizEx)
            {
                this.SetErrorToTaskResult(bizEx);
                return "OK";
            }
            catch (ApplicationException appEx)
            {
                this.HandleAppException(appEx, "SelsaRo.U8.EX.Common.BatchUnLockFail");
                return "OK";
            }
            catch (Exception aEx)
            {
                this.HandleException(aEx, "SelsaRo.U8.EX.Common.BatchUnLockFail");
                return "OK";
            }
        }

        /// <summary>
        /// GetLockArgs
        /// </summary>
        /// <returns></returns>
        protected virtual LockArgs[] GetLockArgs()
        {
            // The IDS property must hold a LockArgsList; with any other type, or with none, the
            // as-cast yields null and ToArray throws, which the calling task's catch handles.
            LockArgsList aList = this.task.GetProperty("IDS") as LockArgsList;    
            return aList.ToArray();
        }

        /// <summary>
        /// 设置返回参数到结果集
        /// </summary>
        /// <param name="args">单据锁定参数集合</param>
        protected virtual void SetLockReturnArgToResult(LockArgs[] args)
        {
            // Any earlier LockArgs entry is removed first, so after repeated calls the result
            // holds only the newest list.
            if (this.taskResult.Contains("LockArgs"))
            {
                this.taskResult.Remove("LockArgs");
            }

            // The array is copied into a new LockArgsList, so the result carries the same list
            // type that GetLockArgs reads from the task.
            LockArgsList aList = new LockArgsList();
            aList.AddRange(args);
            this.TaskResult.Add("LockArgs", aList);
        }

        /// <summary>
        /// 获得单据提供者
        /// </summary>
        /// <returns></returns>
        private IChangeableBF GetChangeableBF()
        {
            return this.CreateBF() as IChangeableBF;
        }

        /// <summary>
        /// 获得单据提供者
        /// </summary>
        /// <returns></returns>
        private ILockableBF GetLockableBF()
        {
            return this.CreateBF() as ILockableBF;
        }

        #region "审批流方法"
        /// <summary>
        /// 取得审批历史。
        /// </summary>
        [Task("GetListDataHistory")]
        public virtual string GetListDataHistory()
        {
            // History list query: the filter, order and page-size inputs are optional, and the
            // fields keep their earlier values when the task omits them.
            try
            {
                IQueryBF bf = this.GetQueryBF();
                int id = (int)((NamedValue)this.Task)["ID"];
                if (this.Task.Contains("filterString"))
                {
                    _filterString = ((NamedValue)this.Task)["filterString"].ToString();
                    // A filter made only of whitespace becomes an empty string, so blank text from
                    // the caller is treated as no filter.
                    if (_filterString.Trim().Length == 0)
                    {
                        _filterString = string.Empty;
                    }
                }
                if (this.Task.Contains("orderString"))
                {
                    _orderbyString = ((NamedValue)this.Task)["orderString"].ToString();
                    if (_orderbyString.Trim().Length == 0)
                    {
                        _orderbyString = string.Empty;
                    }
                }
                if (this.Task.Contains("pagesize"))
                {
                    // int.Parse throws on non-numeric text, and that lands in the generic catch
                    // with the GetListDataFail key.
                    _pagesize = int.Parse(((NamedValue)this.Task)["pagesize"].ToString());
                }
                // OperationType is set before the facade call because the facade receives it as an
                // argument.
                OperationType = UFBizOperationTypeEnum.QueryHistory;                
                string strListType = string.Empty;
                if (this.Task.Contains("listType"))
                {
                    strListType = ((NamedValue)this.Task)["listType"].ToString().ToLower();
                }
                // listType is lower-cased, so "List" also matches; any other value, or no value at
                // all, takes the header query below.
                if (strListType == "list")
                {
                    _listdata = bf.GetListDataHistory(id, _filterString, _orderbyString, _pagesize, this.OperationType);
                }
                else
                {
                    _listdata = bf.GetHeaderListDataHistory(id, _filterString, _orderbyString, _pagesize, this.OperationType);
                }
                // The UFDataSet is turned into an ADODB Recordset for display before it is
                // returned under VOUCHERLISTDATA.
                ADODB.Recordset r = ConvertDataListForDisplay(this._listdata);
                this.TaskResult.Add("VOUCHERLISTDATA", r);

                return "OK";
            }
            catch (UFBizException bizEx)
            {
                this.SetErrorToTaskResult(bizEx);
                return "OK";
            }
            catch (ApplicationException appEx)
            {
                this.HandleAppException(appEx, "SelsaRo.U8.EX.Common.GetListDataFail");
                return "OK";
            }
            catch (Exception aEx)
            {
                this.HandleException(aEx, "SelsaRo.U8.EX.Common.GetListDataFail");
                return "OK";
            }
        }
        /// <summary>
        /// 将行被选择的Id转换为UFDataSet
        /// </summary>
        /// <param name="strIDs"></param>
        public void GetListDataFromString(string strIDs)
        {
            // Each comma-separated entry has the form id[:iversion[:variationlogid]]; a missing
            // version defaults to 1 and a missing log id to 0.
            string[] strIDlist = strIDs.Split(',');
            // _listdata is cleared first, so if any entry fails to convert, _listdata is left null
            // rather than holding stale rows.
            _listdata = null;
            DataSet aDataSet = new DataSet();
            DataTable dt = new DataTable("ListData");
            dt.Columns.Add("id", Type.GetType("System.Int32"));
            dt.Columns.Add("iversion", Type.GetType("System.Int32"));
            dt.Columns.Add("variationlogid", Type.GetType("System.Int32"));
            // A null authorisation table means no filtering; otherwise only entries whose id part
            // is a key in it are kept.
            Hashtable authIdList = this._getAuthIdList(strIDlist);
            Hashtable selectedIdList = new Hashtable();
            for (int i = 0; i < strIDlist.Length; i++)
            {
                string[] tempValue = strIDlist[i].Split(new char[] { ':' });
                // Duplicates are detected on the whole entry text: "12:3:7,15,12:3:7" yields rows
                // (12,3,7) and (15,1,0), while "12" and "12:1" both become rows.
                if (!selectedIdList.Contains(strIDlist[i]))
                {
                    if (authIdList == null || authIdList.Contains(tempValue[0]))
                    {
                        DataRow drow = dt.NewRow();
                        // Convert.ToInt32 throws FormatException on non-numeric text, so an empty
                        // strIDs, which splits into one empty entry, fails here unless the
                        // authorisation table filters it out.
                        drow["id"] = Convert.ToInt32(tempValue[0]);
                        if (tempValue.Length > 1)
                        {
                            drow["iversion"] = Convert.ToInt32(tempValue[1]);
                        }
                        else
                        {
                            drow["iversion"] = 1;
                        }
                        if (tempValue.Length > 2)
                        {
                            drow["variationlogid"] = Convert.ToInt32(tempValue[2]);
                        }
                        else
                        {
                            drow["variationlogid"] = 0;
                        }
                        dt.Rows.Add(drow);
                        // The entry text is recorded only after its row is added, so entries
                        // removed by the authorisation filter are never marked as seen.
                        selectedIdList.Add(strIDlist[i], strIDlist[i]);
                    }
                }
            }
            aDataSet.Tables.Add(dt);
            // The one-table "ListData" dataset is wrapped as the new list data, which
            // SetListDataToVoucher later merges with the voucher.
            _listdata = new UFDataSet(aDataSet);
        }

        /// <summary>
        /// 取得审批历史数据
        /// </summary>
        [Task("GetDataHistory")]
        public virtual string GetDataHistory()
        {
            try
            {
                IQueryBF bf = this.GetQueryBF();
                // The selected rows are rebuilt first, so the merge below uses the caller's
                // current selection.
                if (task.Contains("idstring"))
                {
                    string strIDs = ((NamedValue)this.Task)["idstring"].ToString();
                    this.GetListDataFromString(strIDs);
                }
                // id and iversion are unboxed straight to int, so they must be present and boxed
                // as int; otherwise the exception is recorded under the GetDataFail key.
                int id = (int)((NamedValue)this.Task)["id"];
                int iversion = (int)((NamedValue)this.Task)["iversion"];
                // variationlogid is optional and defaults to 0, the same default that
                // GetListDataFromString uses.
                int variationlogid = 0;
                if (task.Contains("variationlogid"))
                {
                    variationlogid = (int)((NamedValue)task)["variationlogid"];
                }
                UFDataSet aDataSet = bf.GetDataHistory(id, iversion, variationlogid);
                //合并回填数据
                this.SetListDataToVoucher(aDataSet);
                // The result carries the operation, the id as a string and, when given, the
                // selected row's auto id echoed back, so the caller can restore the highlighted
                // row.
                this.TaskResult.Add("Operation", UFBizOperationTypeEnum.QueryHistory);
                this.TaskResult.Add("id", id.ToString());
                if (this.Task.Contains("SelectRowAutoId"))
                {
                    this.TaskResult.Add("SelectRowAutoId", ((NamedValue)this.Task)["SelectRowAutoId"].ToString());
                }
                return "OK";
            }
            catch (UFBizException bizEx)
            {
                this.SetErrorToTaskResult(bizEx);
                return "OK";
            }
            catch (ApplicationException appEx)
            {
                this.HandleAppException(appEx, "SelsaRo.U8.EX.Common.GetDataFail");
                return "OK";
            }
            catch (Exception aEx)
            {
                this.HandleException(aEx, "SelsaRo.U8.EX.Common.GetDataFail");
                return "OK";
            }
        }

        /// <summary>
        /// 审批功能
        /// </summary>
        /// <returns></returns>
        [Task("History")]
        public virtual string History()
        {
            // History calls no facade: it only copies id, objectId and menuname from the task into
            // the result.
            if (this.TaskResult.Contains("id"))
            {
                this.TaskResult.Remove("id");
            }
            if (this.TaskResult.Contains("menuname"))
            {
                this.TaskResult.Remove("menuname");
            }
            if (this.TaskResult.Contains("objectId"))
            {
                this.TaskResult.Remove("objectId");
            }
            // The three keys are removed above before being added again, so calling History
            // repeatedly replaces the earlier values instead of adding duplicates; this method has
            // no try block, so an exception from GetProperty or Add reaches the caller.
            this.TaskResult.Add("id", this.task.GetProperty("id"));
            this.TaskResult.Add("objectId", this.task.GetProperty("objectId"));
            this.TaskResult.Add("menuname", this.task.GetProperty("menuname"));
            return "OK";
        }

        #endregion
        #endregion
    }
}
