/*
 * Supplies the list base class with a ConsignmentBF for edits, a ConsignmentQueryBF for reads and
 * a ConsignmentFilterString for the query filter. Each facade receives the login context through
 * LoginProductContext.SetContext before it is handed out. The GetData task reads its inputs from
 * the Task bag and picks one of two GetData calls on the query facade depending on SourceObject.
 * It then echoes selected inputs back into TaskResult and loads the returned set with
 * SetListDataToVoucher. Failures are written into TaskResult, and the method still returns "OK".
 */
using System;
using System.Data;

using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.Login.UI;

using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 寄售结算列表
    /// </summary>
    public class ConsignmentListController : ComplexVoucherListControllerBase
    {

        public ConsignmentListController() { }
        #region 基类抽象方法

        /// <summary>
        /// 得到业务处理对象
        /// </summary>
        /// <returns></returns>
        public override object CreateBF()
        {
            // 寄售结算业务处理对象

            SelsaRo.U8.EX.Server.BusinessFacade.ConsignmentBF bf = new SelsaRo.U8.EX.Server.BusinessFacade.ConsignmentBF();
            // The context is set before returning, so every facade leaving this method already
            // carries the current login context.
            LoginProductContext.SetContext(bf);
            return bf;
        }

        /// <summary>
        /// 得到查询业务处理对象
        /// </summary>
        /// <returns></returns>
        public override object CreateQueryBF()
        {
            SelsaRo.U8.EX.Server.BusinessFacade.ConsignmentQueryBF querybf = new SelsaRo.U8.EX.Server.BusinessFacade.ConsignmentQueryBF();
            LoginProductContext.SetContext(querybf);
            return querybf;
        }

        /// <summary>
        /// 生成查询过滤器
        /// </summary>
        /// <returns></returns>
        public override object CreateFS()
        {
            // The filter builder is given a LoginService built from the called context of the
            // current product context.
            SelsaRo.U8.EX.Common.LoginService LoginT = new SelsaRo.U8.EX.Common.LoginService(LoginProductContext.ProductContext.calledContext);
            SelsaRo.U8.EX.Framework.Rule.ConsignmentFilterString FilterBuilder = new SelsaRo.U8.EX.Framework.Rule.ConsignmentFilterString(LoginT);
            return FilterBuilder;
        }

        /// <summary>
        /// 返回对象ID
        /// </summary>
        /// <returns></returns>
        public override string GetObjectID()
        {
            //寄售结算
            return "EX24";
        }
        #endregion

        #region 任务

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("GetData")]
        public virtual string GetData()
        {
            try
            {
                ConsignmentQueryBF bfv = CreateQueryBF() as ConsignmentQueryBF;

                string SourceObject = string.Empty;
                UFDataSet res = null;
                // When an idstring is supplied, the list data is first rebuilt from it, before the
                // single id is read.
                if (task.Contains("idstring"))
                {
                    string idstring = base.Task["idstring"].ToString();
                    GetListDataFromString(idstring);
                }
                // The id is unboxed directly, so a value stored as anything other than a boxed int
                // throws InvalidCastException, which is handled by the last catch.
                int id = ((int)(this.Task["id"]));
                if (task.Contains("SourceObject"))
                {
                    SourceObject = this.Task["SourceObject"].ToString();
                }
                // SourceObject defaults to empty, so a missing key falls to the else branch;
                // ToUpper makes the match case-insensitive, e.g. "ex30" also takes the first
                // branch.
                if (SourceObject.ToUpper() == "EX30")
                {
                    //  购销结算＝发寄售入库（发出看）＝EX30
                    res = bfv.GetData(id, UFBizOperationTypeEnum.Consignment);
                }
                else
                {
                    // Every other source goes through the single-argument GetData of the IQueryBF
                    // interface.
                    res = ((SelsaRo.U8.EX.ServerInterface.BF.IQueryBF)bfv).GetData(id);
                }
                // Inputs are echoed back for the caller: the id as a string and the current query
                // filter always, and SourceObject, SelectRowAutoId and menuname only when present
                // in the task.
                this.TaskResult.Add("id", id.ToString());
                this.TaskResult.Add("filterstring", strQueryFilterString);
                if (task.Contains("SourceObject"))
                {
                    this.TaskResult.Add("SourceObject", this.Task["SourceObject"].ToString());
                }
                if (task.Contains("SelectRowAutoId"))
                {
                    this.TaskResult.Add("SelectRowAutoId", this.Task["SelectRowAutoId"].ToString());
                }
                if (task.Contains("menuname"))
                {
                    this.TaskResult.Add("menuname", task.GetProperty("menuname").ToString());
                }
                SetListDataToVoucher(res);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException exc)
            {
                //异常处理
                SetErrorToTaskResult(exc);
                // Every handler returns "OK" as well; the error travels in TaskResult, so callers
                // must inspect that rather than the return value.
                return "OK";
            }
            catch (ApplicationException excep)
            {
                HandleAppException(excep, "SelsaRo.U8.EX.Common.GetDataFail");
                return "OK";
            }
            catch (Exception e)
            {
                HandleException(e, "SelsaRo.U8.EX.Common.GetDataFail");
                return "OK";
            }

        }
        #endregion
    }
}
