/*
 * Serves the credit change list by supplying CreditBF and CreditQueryBF facades stamped with the
 * login context, plus a CreditFilterString built from a LoginService. On Initialize it asks the
 * query facade whether the list may be opened and stores the answer as bHasReadAuth before the
 * base initialisation runs. Its tasks fetch the default template items or the filtered change
 * list, convert each to a Recordset for display and put it into TaskResult. The Change task marks
 * the edit state before delegating. Errors are recorded in TaskResult through ArchivesCommon, and
 * the tasks still return "OK".
 */
using System;
using System.Data;
using SelsaRo.U8.EX.Server.BusinessFacade;
using ADODB;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Client.Controller
{
    public class CreditAlterController : ComplexVoucherListControllerBase
    {
        /// <summary>
        /// 生成查询过滤器
        /// </summary>
        /// <returns></returns>
        public override object CreateFS()
        {
            SelsaRo.U8.EX.Common.LoginService LoginT = new SelsaRo.U8.EX.Common.LoginService(LoginProductContext.ProductContext.calledContext);
            SelsaRo.U8.EX.Framework.Rule.CreditFilterString FilterBuilder = new SelsaRo.U8.EX.Framework.Rule.CreditFilterString(LoginT);
            return FilterBuilder;
        }
        private SelsaRo.U8.EX.Server.BusinessFacade.CreditQueryBF _QueryBF;
        private SelsaRo.U8.EX.Server.BusinessFacade.CreditQueryBF QueryBF
        {
            get
            {
                // Each read calls CreateQueryBF again, so every use gets a new facade and _QueryBF
                // only holds the most recent one.
                _QueryBF = (SelsaRo.U8.EX.Server.BusinessFacade.CreditQueryBF)(CreateQueryBF());
                return _QueryBF;
            }
        }
        private SelsaRo.U8.EX.Server.BusinessFacade.CreditBF _EditBF;
        private SelsaRo.U8.EX.Server.BusinessFacade.CreditBF EditBF
        {
            get
            {
                // Same pattern: each read builds a new CreditBF through CreateBF.
                _EditBF = (SelsaRo.U8.EX.Server.BusinessFacade.CreditBF)(CreateBF());
                return _EditBF;
            }
        }

        public CreditAlterController() { }

        protected override void Initialize(TaskResult result)
        {
            try
            {
                // If the auth check throws, base.Initialize is skipped and only the error is
                // recorded, into base.TaskResult rather than the result argument.
                bool bHasReadAuth = QueryBF.ApplyQueryAuthForOpen();
                // Stored as the string form of the bool, "True" or "False".
                ArchivesCommon.AddStringToTaskResult(result, "bHasReadAuth", bHasReadAuth.ToString());
                base.Initialize(result);
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ufe)
            {
                ArchivesCommon.AddErrorToTaskResult(base.TaskResult, ufe);
            }
            catch (System.Exception e)
            {
                ArchivesCommon.AddSysErrorToTaskResult(base.TaskResult, e);
            }
        }

        /// <summary>
        /// 直接切换到编辑态调用这个方法生成业务对象
        /// </summary>
        /// <returns></returns>
        public override object CreateBF()
        {
            // This local shadows the EditBF property; the property itself calls back into this
            // method.
            SelsaRo.U8.EX.Server.BusinessFacade.CreditBF EditBF = new SelsaRo.U8.EX.Server.BusinessFacade.CreditBF();
            LoginProductContext.SetContext(EditBF);
            return EditBF;
        }

        /// <summary>
        /// 查询入口
        /// </summary>
        /// <returns></returns>
        public override object CreateQueryBF()
        {
            SelsaRo.U8.EX.Server.BusinessFacade.CreditQueryBF queryBF = new SelsaRo.U8.EX.Server.BusinessFacade.CreditQueryBF();
            LoginProductContext.SetContext(queryBF);
            return queryBF;
        }

        #region 任务

        /// <summary>
        /// 获取默认模板项目
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("GetTemplateItems")]
        public string GetTemplateItems()
        {
            try
            {
                // The default template items come through the IQueryBF interface and are converted
                // for display under the key ITEMS.
                SelsaRo.U8.Framework.DataModel.UFDataSet GetDS = ((SelsaRo.U8.EX.ServerInterface.BF.IQueryBF)this.QueryBF).GetDefaultTempletItems();
                Recordset rs = ConvertDataListForDisplay(GetDS);
                this.TaskResult.Add("ITEMS", rs);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException e)
            {
                ArchivesCommon.AddErrorToTaskResult(base.TaskResult, e);
                return "OK";
            }
            catch (Exception ex)
            {
                ArchivesCommon.AddSysErrorToTaskResult(base.TaskResult, ex);
                return "OK";
            }
        }
        /// <summary>
        /// 信用变更表单列表数据
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("GetChangeListData")]
        public string GetChangeListData()
        {
            try
            {
                // Without a filterString in the task, whatever _filterString already holds is
                // reused.
                if (this.Task.Contains("filterString"))
                {
                    _filterString = base.Task["filterString"].ToString();
                }
                // The operation type is set before querying; _listdata keeps the raw set while the
                // converted Recordset goes out as VOUCHERLISTDATA.
                OperationType = UFBizOperationTypeEnum.CreditAdjust;
                _listdata = this.QueryBF.GetChangeListData(_filterString);
                Recordset rs = ConvertDataListForDisplay(_listdata);
                this.TaskResult.Add("VOUCHERLISTDATA", rs);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException e)
            {
                ArchivesCommon.AddErrorToTaskResult(base.TaskResult, e);
                return "OK";
            }
            catch (Exception ex)
            {
                ArchivesCommon.AddSysErrorToTaskResult(base.TaskResult, ex);
                return "OK";
            }
        }
        #endregion

        public override string GetObjectID()
        {
            return "EX28";
        }
        [TaskAttribute("Change")]
        public override string Change()
        {
            // The edit-state marker is added before base.Change runs, so it sits in TaskResult
            // alongside whatever the base adds.
            this.TaskResult.Add("CreditEditState", "CreditAlter");
            return base.Change();
        }
    }
}
