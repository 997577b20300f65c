/*
 * Drives the form that lets a user pick source voucher rows for a destination voucher. A
 * source/destination object-ID pair is turned into an operation type by GetOperationType, and
 * ReferFormQueryBF is queried with it. The result is converted to an ADO Recordset for display and
 * the dataset is kept in _referSourceDs. ReturnID and ReturnIDForVB then filter that kept dataset
 * by autoid, so a successful GetListData or GetListDataForVB call has to come first. There are two
 * ways in: task methods that read a NamedValue task and write to TaskResult or State, and plain
 * methods, several with a VB suffix, that return values or throw UFBizException.
 */
using System;

using System.Collections.Generic;
using System.Data;
using ADODB;

using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.EX.Client;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.ServerInterface;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Server.BusinessFacade;

using AppSvrDAC = SelsaRo.U8.AppSvr.DAC;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 报价单参照 UI Controller
    /// </summary>
    public class ReferFormController : SimpleVoucherListControllerBase
    {
        /// <summary>
        /// Last source dataset loaded by GetListData or GetListDataForVB; it stays null until one
        /// of them succeeds, and the return methods index its first table.
        /// </summary>
        private UFDataSet _referSourceDs;
        private ReferFormQueryBF _queryBF;
        /// <summary>
        /// Filter string as rewritten by the query facade in GetListDataForVB; GetFilterStringForVB
        /// returns it, and it is empty before the first successful call.
        /// </summary>
        private string sfilterstring = string.Empty;
        /// <summary>
        /// Set only by GetTempletItems and returned by GetObjectID, so the template lookup follows
        /// the task's objectId.
        /// </summary>
        private string m_ObjectId = "";        //当前操作Form单据对象ID

        #region 构建函数
        public ReferFormController()
        {
        }
        #endregion

        #region 对外公开方法
        public UFDataView GetListDataByCode(string SourceObjectId, string DestObjectId, string filterString)
        {
            // Passes SourceObjectId as the first query argument, with an empty order and page size
            // 0; a null dataset becomes a UFBizException carrying the GetReferDatasFail key.
            ReferFormQueryBF bf = CreateQueryBF() as ReferFormQueryBF;

            UFDataSet ds = bf.GetListData(SourceObjectId, filterString, "", 0,
                GetOperationType(SourceObjectId, DestObjectId));
            if (ds == null)
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", ""
                    , "SelsaRo.U8.EX.ReferVoucher.GetReferDatasFail");
            return new UFDataView(ds.Tables[0]);
        }

        public Recordset GetListDataEx(string filterstring, string orderstring, string strColumnSet, string sourceobjectid, string destobjectid)
        {
            try
            {
                string pfilterstring = filterstring;
                string porderstring = orderstring;
                int pagesize = 0;
                UFBizOperationTypeEnum operationtype = GetOperationType(sourceobjectid, destobjectid);
                // Stores into the inherited _listdata rather than _referSourceDs, so rows loaded
                // here are not visible to ReturnID or ReturnIDForVB.
                _listdata = QueryBF.GetListData(strColumnSet, pfilterstring, porderstring, pagesize, operationtype);

                if (_listdata == null)
                    throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", ""
                        , "SelsaRo.U8.EX.ReferVoucher.GetReferDatasFail");

                AppSvrDAC.DODataTypeConvert.ConvertDataSet DS = new AppSvrDAC.DODataTypeConvert.ConvertDataSet();
                // The DataSet is converted to a collection of recordsets, and the item at index 1
                // is returned.
                AppSvrDAC.DODataTypeConvert.DOCollection col = DS.ToRecordset(_listdata.InnerDataSet as DataSet);
                return col.Item(1) as ADODB.Recordset;
            }
            catch (UFBizException bizexp)
            {
                // Business exceptions pass through unchanged; any other failure is wrapped under
                // GetReferDatasFail so callers see one exception type.
                throw bizexp;
            }
            catch (Exception exp)
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.ReferVoucher.GetReferDatasFail", exp);
            }

        }

        public string GetFilterStringForVB()
        {
            return sfilterstring;
        }

        public Recordset GetListDataForVB(string sourceobjectid, string destobjectid,
            string strColumnSet, string filterString, string orderString)
        {
            try
            {
                string ls_filterString = filterString;
                UFBizOperationTypeEnum operationtype = GetOperationType(sourceobjectid, destobjectid);

                // Copied into a ref variable so the facade can rewrite the filter; sfilterstring
                // is updated only after conversion succeeds, so a failed call keeps the previous
                // filter.
                string filterstringtemp = ls_filterString;
                LogInfo.Log("efficiency test-ReferFormController.GetListData GetListData begin");
                _referSourceDs = QueryBF.GetListData(strColumnSet,
                    ref filterstringtemp, string.Empty, 0, operationtype);
                LogInfo.Log("efficiency test-ReferFormController.GetListData GetListData end");

                LogInfo.Log("efficiency test-ReferFormController.GetListData GetVoucherListRecordSet begin");
                // The recordset is built from the dataset's first table, using that table's name.
                Recordset retRecordset = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(_referSourceDs, _referSourceDs.Tables[0].TableName);
                LogInfo.Log("efficiency test-ReferFormController.GetListData GetVoucherListRecordSet end");

                sfilterstring = filterstringtemp;
                return retRecordset;
            }
            catch (UFBizException bizexp)
            {
                throw bizexp;
            }
            catch (Exception exp)
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.ReferVoucher.GetReferDatasFail", exp);
            }
        }
        #endregion

        #region 主要Task实现
        /// <summary>
        /// GetListData
        /// </summary>
        [Task("GetListData")]
        public override string GetListData()
        {
            try
            {
                // filterString, ObjectId, sourceobjectid and destobjectid must be present in the
                // task; orderString is optional and defaults to empty. A non-numeric pagesize
                // throws and is handled by the generic Exception branch.
                string filterString = ((NamedValue)task)["filterString"].ToString().Trim();
                string orderString = string.Empty;
                if (task.Contains("orderString"))
                    orderString = ((NamedValue)task)["orderString"].ToString().Trim();
                string objectID = ((NamedValue)task)["ObjectId"].ToString();
                int pageSize;
                if (task.Contains("pagesize"))
                    pageSize = Convert.ToInt32(((NamedValue)task)["pagesize"].ToString());
                else
                    pageSize = 0;



                string sourceobjectid = ((NamedValue)task)["sourceobjectid"].ToString().Trim();
                string destobjectid = ((NamedValue)task)["destobjectid"].ToString().Trim();
                UFBizOperationTypeEnum operationtype = GetOperationType(sourceobjectid, destobjectid);

                string filterString_temp = filterString;
                LogInfo.Log("efficiency test-ReferFormController.GetListData GetListData begin");
                // Here the task's ObjectId is the first query argument, with an empty order and
                // page size 0.
                _referSourceDs = QueryBF.GetListData(objectID, ref filterString_temp, string.Empty, 0, operationtype);
                LogInfo.Log("efficiency test-ReferFormController.GetListData GetListData end");

                LogInfo.Log("efficiency test-ReferFormController.GetListData GetVoucherListRecordSet begin");
                Recordset data = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(_referSourceDs, _referSourceDs.Tables[0].TableName);
                LogInfo.Log("efficiency test-ReferFormController.GetListData GetVoucherListRecordSet end");

                // Removing before adding leaves each key holding only this call's value when the
                // task runs repeatedly.
                if (TaskResult.Contains("VOUCHERLISTDATA"))
                    TaskResult.Remove("VOUCHERLISTDATA");
                TaskResult.Add("VOUCHERLISTDATA", data); ;
                if (TaskResult.Contains("filterstring"))
                    TaskResult.Remove("filterstring");
                // The filter passed back is the facade-rewritten one, not the one the task
                // supplied.
                TaskResult.Add("filterstring", filterString_temp);
                return "OK";

            }
            catch (UFBizException exp)
            {
                // Every branch returns "OK"; failures reach the caller through the base error
                // handlers writing to TaskResult, not through the return value.
                SetErrorToTaskResult(exp);
                return "OK";
            }
            catch (ApplicationException exp)
            {
                HandleAppException(exp, "SelsaRo.U8.EX.ReferVoucher.GetReferDatasFail");
                return "OK";
            }
            catch (Exception exp)
            {
                HandleException(exp, "SelsaRo.U8.EX.ReferVoucher.GetReferDatasFail");
                return "OK";
            }
        }
        /// <summary>
        /// GetOperationType
        /// </summary>
        /// <param name="sourceobjectid"></param>
        /// <param name="destobjectid"></param>
        /// <returns></returns>
        private UFBizOperationTypeEnum GetOperationType(string sourceobjectid, string destobjectid)
        {
            // Both sides are lowercased, so matching ignores case; a null argument throws. For
            // example, "ex23" with "EX52" gives Order2Order, while "EX22" with "EX23", or any pair
            // not listed, falls through to Quotation2Order.
            if (sourceobjectid.ToLower() == "EX23".ToLower()
                && destobjectid.ToLower() == "EX52".ToLower())
            {
                return UFBizOperationTypeEnum.Order2Order;
            }
            else if (sourceobjectid.ToLower() == "EX24".ToLower()
                && destobjectid.ToLower() == "EX26".ToLower())
            {
                return UFBizOperationTypeEnum.Consignment2Invoice;
            }
            else if (sourceobjectid.ToLower() == "EX23".ToLower()
                && destobjectid.ToLower() == "EX26".ToLower())
            {
                return UFBizOperationTypeEnum.Uninvoice2Invoice;
            }
            else if (sourceobjectid.ToLower() == "EX25".ToLower()
                && destobjectid.ToLower() == "EX27".ToLower())
            {
                return UFBizOperationTypeEnum.Unconsignment2Invoice;
            }
            else
            {
                return UFBizOperationTypeEnum.Quotation2Order;
            }
        }
        public override object CreateBF()
        {
            // This controller has no business facade; only the query facades are built.
            return null;
        }

        public override object CreateQueryBF()
        {
            // A new query facade is built on every call, with the login product context attached.
            ReferFormQueryBF queryBF = new ReferFormQueryBF();
            LoginProductContext.SetContext(queryBF);
            return queryBF;

        }

        public ServerInterface.BF.IQueryBF CreateTemplateQueryBF(string objectid)
        {
            IQueryBF currentQueryBF;
            // Uppercasing lets "ex24" match "EX24"; an ID outside the six cases throws a plain
            // Exception, not a UFBizException.
            switch (objectid.ToUpper())
            {
                case "EX22":
                    currentQueryBF = new SelsaRo.U8.EX.Server.BusinessFacade.QuotationQueryBF();
                    break;
                case "EX23":
                    currentQueryBF = new SelsaRo.U8.EX.Server.BusinessFacade.OrderQueryBF();
                    break;
                case "EX24":
                    currentQueryBF = new SelsaRo.U8.EX.Server.BusinessFacade.ConsignmentQueryBF();
                    break;
                case "EX25":
                    currentQueryBF = new SelsaRo.U8.EX.Server.BusinessFacade.UnconsignmentQueryBF();
                    break;
                case "EX26":
                    currentQueryBF = new SelsaRo.U8.EX.Server.BusinessFacade.InvoiceQueryBF();
                    break;
                case "EX27":
                    currentQueryBF = new SelsaRo.U8.EX.Server.BusinessFacade.UnInvoiceQueryBF();
                    break;
                default:
                    throw new Exception("Wrong ObjectId !!");
            }
            // The cast requires each listed facade to implement IContextContainer, otherwise it
            // throws InvalidCastException.
            LoginProductContext.SetContext((IContextContainer)currentQueryBF);
            return currentQueryBF;
        }

        /// <summary>
        /// 获取本次要打开的单据的查询BF
        /// </summary>
        /// <returns></returns>

        public ReferFormQueryBF QueryBF
        {
            get
            {
                // Each read builds a fresh facade and overwrites _queryBF, so callers never share
                // an instance.
                _queryBF = new ReferFormQueryBF();
                LoginProductContext.SetContext(_queryBF);
                return _queryBF;
            }
        }



        [Task("GetTempletItems")]
        public override string GetTempletItems()
        {
            // The object ID has to be stored first, because GetObjectID returns m_ObjectId and
            // decides which template facade is built. There is no try/catch here, so failures
            // propagate out of the task, and the ITEMS key is added without being removed first.
            m_ObjectId = this.task.GetProperty("objectId").ToString();

            IQueryBF bf = CreateTemplateQueryBF(GetObjectID());
            UFDataSet data = bf.GetDefaultTempletItems();
            Recordset retItems = ConvertDataListForDisplay(data);
            TaskResult.Add("ITEMS", retItems);

            return "OK";
        }

        public UFDataView ReturnIDForVB(string id, string mark, string ccode, string strColumnSet)
        {
            try
            {
                // id is put straight into an in-list filter on the kept dataset; for example,
                // "12,15" gives " autoid in (12,15)", which yields the rows with those autoid
                // values.
                return new UFDataView(_referSourceDs.Tables[0], " autoid in (" + id + ")"
                , "", UFDataViewRowState.CurrentRows);
            }
            catch (UFBizException bizexp)
            {
                throw bizexp;
            }
            catch (Exception exp)
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.ReferVoucher.GetReferDatasFail", exp);
            }

        }

        /// <summary>
        /// ReturnDataID
        /// </summary>
        [Task("Return")]
        public string ReturnID()
        {
            try
            {
                // ID, mark, code and ObjectId must be present in the task, or a lookup on a
                // missing key fails and is handled by the catch branches.
                string id = ((NamedValue)task)["ID"].ToString();
                string mark = ((NamedValue)task)["mark"].ToString();
                string code = ((NamedValue)task)["code"].ToString();
                string objectId = ((NamedValue)task)["ObjectId"].ToString();

                // The same autoid in-list filter as ReturnIDForVB; the matching rows are placed in
                // State under LISTDATA along with the identifying values.
                UFDataView dataview = new UFDataView(_referSourceDs.Tables[0], " autoid in (" + id + ")"
                    , "", UFDataViewRowState.CurrentRows);

                State.Add("ID", id);
                State.Add("mark", mark);
                State.Add("code", code);
                State.Add("LISTDATA", dataview);
                return "OK";
            }
            catch (UFBizException exp)
            {
                SetErrorToTaskResult(exp);
                return "OK";
            }
            catch (ApplicationException exp)
            {
                HandleAppException(exp, "SelsaRo.U8.EX.ReferVoucher.GetReferDatasFail");
                return "OK";
            }
            catch (Exception exp)
            {
                HandleException(exp, "SelsaRo.U8.EX.ReferVoucher.GetReferDatasFail");
                return "OK";
            }
        }
        #endregion

        #region protected 方法重写
        /// <summary>
        /// 将数据由 DataSet 的形式转换为 ADO RecordSet
        /// 供界面显示用
        /// </summary>
        protected override Recordset ConvertDataListForDisplay(UFDataSet data)
        {
            try
            {
                Recordset ret = null;
                // Converts the first table of the dataset using its own name; a null or table-less
                // dataset throws, and the exception is rethrown as is.
                ret = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(data, data.Tables[0].TableName);
                return ret;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

        #region 获取当前应用的ObjectID
        /// <summary>
        /// 获取当前应用的ObjectID
        /// </summary>
        /// <returns></returns>
        public override string GetObjectID()
        {
            // Empty until GetTempletItems has stored a task objectId.
            return m_ObjectId;
        }
        #endregion

    }
}
