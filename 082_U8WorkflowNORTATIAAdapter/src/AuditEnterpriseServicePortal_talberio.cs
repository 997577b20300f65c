/*
 * Submits one audit action on a workflow task for a given user. The method builds an audit context
 * for that user and loads the pending task and its message type. It merges the caller's key data
 * with the task's own key parameters and builds the audit message. When function authority can be
 * applied, it checks submit authority on the process instance and hands everything to an
 * AuditEnterpriseService for submission, revoking the authority afterwards. It returns false when
 * the authority is not applied. Build or check failures are logged or thrown as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using UFIDA.U8.Audit.BusinessInfo;
using UFIDA.U8.Audit.BusinessService;
using SelsaRo.U8.Framework.LoginContext;
using UFIDA.U8.WorkFlow.WorkList.Common;
using UFIDA.U8.Audit.DataAccess;
using UFIDA.U8.Framework.LTM.Service;
using SelsaRo.U8.Framework.ExceptionProcess;
using System.Data.OleDb;
using System.ServiceModel;
using SelsaRo.U8.Framework.Login.UI;
using UFIDA.U8.WorkFlow.ProcessResourceManager;


namespace U8Workflow.NORTATIA.Adapter
{
    /// <summary>
    /// 提供审核服务的服务体实现
    /// </summary>
    public class AuditEnterpriseServicePortal_talberio : AuditEnterpriseServicePortal
    {
        #region 公共方法
        /// <summary>
        /// 提交审核请求(OLE DB) 用于解决死锁
        /// </summary>
        /// <param name="primBizData">业务数据主键</param>
        /// <param name="auditItem">审核信息</param>
        /// <param name="bizData">业务数据</param>
        /// <param name="errMsg">错误信息</param>
        /// <param name="calledCtx">调用上下文</param>
        /// <param name="isBatch">指示是否批量审核</param>
        /// <returns></returns>
        public bool SubmitAuditMessage(string primBizData, AuditItemInfo auditItem, ref string bizData,
            ref string errMsg, CalledContext calledCtx, bool isBatch, string timeStamp, string userId)
        {
            AuditContext auditCtx = UFIDA.U8.Audit.BusinessService.Utility.BuildContext(calledCtx);
            // The userId argument replaces whatever employee the called context carried, so the
            // emptiness check below tests the caller's userId.
            auditCtx.EmployeeId = userId;
            
            ConfigService cs = new ConfigService(auditCtx);

            // A null or empty userId stops the method here with a resource message, before any
            // task is loaded.
            if ((auditCtx.EmployeeId == null) || (auditCtx.EmployeeId == string.Empty))
            {
                throw new ApplicationException(ProcessResourceManager.GetString("UFIDA.U8.Audit.388"));
            }

            AuditTaskHelper tasks = new AuditTaskHelper(auditCtx);
            //获取当前待审任务项
            TaskItem taskItem = tasks.GetTaskItem(auditItem.TaskId);
            //根据消息Id获得消息类型
            string messageId = tasks.ParseMessageType(taskItem).Id;
            MessageTypeInfo messageTypeInfo = cs.GetMessageType(messageId);

            List<BizParameterInfo> auditBizParams = new List<BizParameterInfo>();
            // Batch callers pass primBizData in the batch KeySet form and non-batch callers pass
            // it in message form, so the parser is picked by isBatch.
            if (isBatch)
            {
                auditBizParams = AuditTaskHelper.AppendBizPrameters(auditBizParams, AuditTaskHelper.GetBizPrametersFromBizInfo(taskItem.VoucherID, taskItem.VoucherType, primBizData));
            }
            else
            {
                auditBizParams = AuditTaskHelper.AppendBizPrameters(auditBizParams, AuditTaskHelper.GetBizPrametersFromMessageInfo(taskItem.VoucherID, taskItem.VoucherType, primBizData));
            }
            // The task's own key parameters are appended after the caller's, so both sets go into
            // the message.
            auditBizParams = AuditTaskHelper.AppendBizPrameters(auditBizParams, tasks.ParseBizPriParameter(taskItem));
            // This is the same list object, not a copy.
            List<BizParameterInfo> bizPrimParams = auditBizParams;

            // TaskId is set on the context before the message is built and before the context is
            // passed to the inner service.
            auditCtx.TaskId = auditItem.TaskId;
            //构造消息
            string auditMessage =string.Empty;
            try
            {
                auditMessage = cs.BuildAuditMessage(messageTypeInfo, bizPrimParams, (AuditAction)auditItem.Action);
            }
            catch (System.Exception ex)
            {
                // The inner exception's message is preferred because it usually holds the
                // underlying cause, for example a data error wrapped by the service layer.
                string message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                OutputDebugString(message);
                U8Workflow.NORTATIA.LogWriter.LogHelper.WriterLog(message);
                throw ex;
            }
            //发送消息到事件代理提交审核
            using (AuditEnterpriseService tmpAuditSrv = new AuditEnterpriseService())
            {
                //获取任务插件
                List<PluginInfo> taskPlugins = tasks.GetPluginInfoFromTask(taskItem);
                //应用功能权限

                #region 应用功能权限
                bool auditAuthApplied = AuditTaskHelper.ApplyFunctionAuth(primBizData, calledCtx, "AuditAuthId");
                // When authority cannot be applied, nothing is submitted and control falls through
                // to return false.
                if (auditAuthApplied)
                {
                    try
                    {
                        #region 提交检查

                        WFAuthSrv authSrv = new WFAuthSrv(auditCtx);
                        string retInfo = string.Empty;
                        // CheckSubmitAuth fills retInfo with the reason, which is formatted into
                        // the resource message of the thrown ApplyDataAuthException.
                        if (!authSrv.CheckSubmitAuth(auditItem.InstanceId.ToString(), ref retInfo))
                        {
                            string exInfo = ProcessResourceManager.GetString("UFIDA.U8.Audit.382");

                            ApplyDataAuthException exAuth = new ApplyDataAuthException(string.Format(exInfo, retInfo));
                            throw exAuth;
                        }

                        #endregion

                        // The numeric action and the opinion are combined into the action string
                        // the inner service passes on to task plugins.
                        string tmpAction = AuditTaskHelper.BuildAuditAction((AuditAction)auditItem.Action, auditItem.Opinion);

                        // The result of the inner submission is the method's result. The using
                        // block disposes the temporary service on return.
                        return tmpAuditSrv.SubmitAuditMessage(primBizData, messageTypeInfo, auditMessage, auditItem, ref bizData, ref errMsg, calledCtx, auditCtx, taskPlugins, tmpAction, taskItem, timeStamp);
                    }
                    finally
                    {
                        // The authority is revoked on every exit from the try: a true or false
                        // result, or an exception from the check or the submission.
                        AuditTaskHelper.RevokeFunctionAuth(primBizData, calledCtx, "AuditAuthId");

                    }
                }

                #endregion
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Binds to the ANSI Win32 OutputDebugStringA, which sends text to an attached debugger or
        /// debug viewer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "OutputDebugStringA")]
        public static extern void OutputDebugString(
          string lpOutputString //输出的信息
        );//输出调试信息
    }
}
