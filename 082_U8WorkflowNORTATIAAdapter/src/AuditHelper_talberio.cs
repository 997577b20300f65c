/*
 * Runs an audit inside a database transaction and recovers from business exceptions. Audit finds
 * the pending task for the voucher, merges the caller's key set with the task's key parameters,
 * and rebuilds the key set string. It then calls the portal's SubmitAuditMessage between
 * BeginTransaction and Commit or Rollback. The transaction service is chosen by the audit's
 * service type. If a BizException escapes on a non-batch audit that did not succeed, the task
 * plugins run their HandleBizException step. When they report Success, the audit is retried
 * through the base AuditHelper. Any other failure is written to the audit log and rethrown.
 */
using System;
using System.Collections.Generic;
using UFIDA.U8.Audit.BusinessInfo;
using UFIDA.U8.Audit.BusinessService;

namespace U8Workflow.NORTATIA.Adapter
{
    /// <summary>
    /// Extends AuditHelper with an Audit overload that carries an explicit userId. The unchanged
    /// base Audit is used for the retry path.
    /// </summary>
    public class AuditHelper_talberio : AuditHelper
    {
        /// <summary>
        /// Returns the portal that performs the submission. A local instance is created when
        /// IsLocal reports the server as local; otherwise a remoting proxy is created.
        /// </summary>
        private AuditEnterpriseServicePortal_talberio GetAuditEnterpriseServicePortal(SelsaRo.U8.Framework.LoginContext.CalledContext calledCtx)
        {
            UFIDA.U8.Audit.BusinessInfo.AuditContext auditCtx = UFIDA.U8.Audit.BusinessService.Utility.BuildContext(calledCtx);
            string serverName = auditCtx.AppServer;
            AuditEnterpriseServicePortal_talberio _servicePortal = null;
            if (IsLocal(auditCtx.AppServer, string.Empty))
            {
                _servicePortal = new AuditEnterpriseServicePortal_talberio();
            }
            else
            {
                // Activator.GetObject creates a .NET Remoting proxy to the portal object published
                // at that URL on the application server.
                _servicePortal = (AuditEnterpriseServicePortal_talberio)Activator.GetObject(
                    typeof(AuditEnterpriseServicePortal_talberio),
                    string.Format("http://{0}/U8Application/AuditServicePortal.rem", serverName));
            }

            return _servicePortal;

        }
        /// <summary>
        /// Returns true for any server name and uri, so the portal is constructed in process.
        /// </summary>
        private bool IsLocal(string appServerName, string uri)
        {
            return true;
        }
        /// <summary>
        /// 审核指定的消息
        /// </summary>
        /// <param name="keySet">主业务数据</param>
        /// <param name="auditItem">审核明细信息</param>
        /// <param name="bizData">业务数据</param>
        /// <param name="calledCtx">调用上下文</param>
        /// <param name="errMsg">错误信息</param>
        /// <param name="isBatch">是否批审</param>
        /// <returns></returns>
        public bool Audit(string keySet, UFIDA.U8.Audit.BusinessInfo.AuditItemInfo auditItem, ref string bizData,
            SelsaRo.U8.Framework.LoginContext.CalledContext calledCtx, ref string errMsg, bool isBatch, string timeStamp, string userId)
        {
            bool bSuccess = false;
            // errMsg is cleared up front, so a false result with no exception comes back with an
            // empty message.
            errMsg = "";

            AuditEnterpriseServicePortal_talberio _servicePortal = GetAuditEnterpriseServicePortal(calledCtx);
            // result starts as the Failure name, and only the plugins' HandleBizException step can
            // change it to Success.
            string result = HandleResult.Failure.ToString();

            UFIDA.U8.Audit.BusinessInfo.AuditContext auditCtx = UFIDA.U8.Audit.BusinessService.Utility.BuildContext(calledCtx);
            auditCtx.EmployeeId = userId;

            AuditTaskHelper tasks = new AuditTaskHelper(auditCtx);

            List<UFIDA.U8.Audit.BusinessInfo.BizParameterInfo> auditBizParams = new List<UFIDA.U8.Audit.BusinessInfo.BizParameterInfo>();
            List<UFIDA.U8.Audit.BusinessInfo.BizParameterInfo> newAuditBizParams = null;

            // Points the audit log at the workflow database, so the WriteError call in the outer
            // catch records failures there.
            UFIDA.U8.Audit.DataAccess.LogService.SetProvider(UFIDA.U8.Audit.BusinessService.Utility.BuildSqlConnectionString(auditCtx.WFConnectionString));
            try
            {
                //获取当前待审任务项
                UFIDA.U8.WorkFlow.WorkList.Common.TaskItem taskItem = tasks.GetTaskItem(auditItem.VoucherId, auditItem.VoucherType, auditItem.VoucherCode);
                // No pending task for the voucher gives false without an exception and without
                // touching any transaction.
                if (taskItem == null)
                    return false;

                //构造审核串
                if ((keySet != null) && (keySet != ""))
                {
                    //主KeySet与Task的权限KeySet合并
                    if (isBatch)
                    {
                        // Batch callers pass the key set in batch form and single audits pass it
                        // in message form, so the parser follows isBatch. The task's key
                        // parameters are appended after.
                        auditBizParams = AuditTaskHelper.AppendBizPrameters(auditBizParams, AuditTaskHelper.GetBizPrametersFromBizInfo(taskItem.VoucherID, taskItem.VoucherType, keySet));
                    }
                    else
                    {
                        auditBizParams = AuditTaskHelper.AppendBizPrameters(auditBizParams, AuditTaskHelper.GetBizPrametersFromMessageInfo(taskItem.VoucherID, taskItem.VoucherType, keySet));
                    }
                    auditBizParams = AuditTaskHelper.AppendBizPrameters(auditBizParams, tasks.ParseBizPriParameter(taskItem));
                }
                else
                {
                    // With a null or empty keySet, only the task's own key parameters make up the
                    // key set.
                    auditBizParams = AuditTaskHelper.AppendBizPrameters(auditBizParams, tasks.ParseBizPriParameter(taskItem));
                }

                newAuditBizParams = auditBizParams;
                // keySet is overwritten with the string rebuilt from the merged parameters. That
                // string, not the caller's, goes to the portal and to any plugins.
                keySet = AuditTaskHelper.BuilKeySet(newAuditBizParams);
                try
                {
                    //提交审核请求
                    if (UFIDA.U8.Audit.BusinessService.Utility.CheckAuditServiceType(auditItem)) //标准事务流程
                    {
                        // Standard audits use the managed transaction service, which is started
                        // with a connection string converted for SqlClient.
                        UFIDA.U8.Framework.LTM.Service.UFLTMService clsService = new UFIDA.U8.Framework.LTM.Service.UFLTMService();
                        try
                        {
                            clsService.Start(UFIDA.U8.Audit.BusinessService.Utility.BuildSqlConnectionString(auditCtx.AccConnectionString));
                            clsService.BeginTransaction();
                            // The portal call runs inside the open transaction. Its database work
                            // is committed or rolled back together with this scope.
                            bSuccess = _servicePortal.SubmitAuditMessage(keySet, auditItem, ref bizData, ref errMsg, calledCtx, isBatch, timeStamp, userId);
                            if (bSuccess == true)
                            {
                                // A true result commits. A false result, such as when function
                                // authority was not applied, rolls everything back.
                                clsService.Commit();
                            }
                            else
                            {
                                clsService.Rollback();
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // Every exception rolls back first and is logged with its target
                            // method, then rethrown. A BizException still reaches the handler
                            // below after Finish has run.
                            clsService.Rollback();
                            string message = (ex.InnerException != null ? ex.InnerException.Message : ex.Message) + "," + ex.TargetSite;
                            OutputDebugString(message);
                            U8Workflow.NORTATIA.LogWriter.LogHelper.WriterLog(message);
                            throw ex;
                        }
                        finally
                        {
                            // Finish runs after commit, rollback or an exception, ending the
                            // service's session on the account database.
                            clsService.Finish();
                        }
                    }
                    else //非标准事务流程
                    {
                        //用于解决审核过程中可能出现的死锁问题

                        Interop.UFLTMService.clsServiceClass clsService = new Interop.UFLTMService.clsServiceClass();
                        try
                        {
                            // Non-standard audits use the COM transaction service, which receives
                            // the account connection string unconverted.
                            clsService.Start(auditCtx.AccConnectionString);
                            clsService.BeginTransaction();
                            bSuccess = _servicePortal.SubmitAuditMessage(keySet, auditItem, ref bizData, ref errMsg, calledCtx, isBatch, timeStamp, userId);
                            if (bSuccess == true)
                            {
                                clsService.Commit();
                            }
                            else
                            {
                                clsService.Rollback();
                            }
                        }
                        catch (System.Exception ex)
                        {
                            clsService.Rollback();
                            string message = (ex.InnerException != null ? ex.InnerException.Message : ex.Message) + "," + ex.TargetSite;
                            OutputDebugString(message);
                            U8Workflow.NORTATIA.LogWriter.LogHelper.WriterLog(message);
                            throw ex;
                        }
                        finally
                        {
                            clsService.Finish();
                        }
                    }
                }
                catch (BizException bizException)
                {
                    // The business data and message from the exception are handed back to the
                    // caller through the ref parameters, whether or not recovery succeeds.
                    bizData = bizException.BusinessData;
                    errMsg = bizException.ErrorMessage;
                    //不是批审，而且审核不成功
                    if (!isBatch && !bSuccess)
                    {
                        // Recovery only runs for a single audit that did not succeed; batch audits
                        // just return these outputs with false.
                        AuditService s = new AuditService(auditCtx);
                        ConfigService cs = new ConfigService(auditCtx);
                        string messageId = tasks.ParseMessageType(taskItem).Id;
                        MessageTypeInfo mtInfo = cs.GetMessageType(messageId);
                        if ((keySet != null) && (keySet != ""))
                        {
                            // keySet now holds the rebuilt string, and the parameters are appended
                            // onto the same list filled before the submission.
                            auditBizParams = AuditTaskHelper.AppendBizPrameters(auditBizParams, AuditTaskHelper.GetBizPrametersFromMessageInfo(taskItem.VoucherID, taskItem.VoucherType, keySet));
                            auditBizParams = AuditTaskHelper.AppendBizPrameters(auditBizParams, tasks.ParseBizPriParameter(taskItem));
                        }
                        else
                        {
                            auditBizParams = AuditTaskHelper.AppendBizPrameters(auditBizParams, tasks.ParseBizPriParameter(taskItem));
                        }

                        newAuditBizParams = auditBizParams;
                        // The action string passed to the plugins combines the requested action
                        // with the opinion text.
                        string tmpAction = AuditTaskHelper.BuildAuditAction((UFIDA.U8.Audit.BusinessInfo.AuditAction)auditItem.Action, auditItem.Opinion);
                        LogHelper.LogError(UFIDA.U8.WorkFlow.ProcessResourceManager.ProcessResourceManager.GetString("UFIDA.U8.Audit.57"));

                        List<UFIDA.U8.Audit.BusinessInfo.PluginInfo> lisPlugins = tasks.GetPluginInfoFromTask(taskItem);
                        // Plugins run their HandleBizException step and may rewrite keySet,
                        // result, bizData and errMsg through the ref parameters.
                        s.ExecuteTaskPlugins(lisPlugins, ref keySet, tmpAction, ref result, ref bizData, calledCtx, "HandleBizException", ref errMsg);
                        // The comparison trims and ignores case, so a plugin returning " success "
                        // counts as Success.
                        if (result.Trim().ToUpper() == HandleResult.Success.ToString().ToUpper())//Success
                        {
                            LogHelper.LogError(UFIDA.U8.WorkFlow.ProcessResourceManager.ProcessResourceManager.GetString("UFIDA.U8.Audit.58"));
                            // The retry goes through the base AuditHelper.Audit without the userId
                            // argument. Its result becomes the value returned.
                            bSuccess = base.Audit(keySet, auditItem, ref bizData, calledCtx, ref errMsg, isBatch, timeStamp);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Failures not handled above, including any thrown by the recovery path, are
                // recorded against the process id and then rethrown.
                UFIDA.U8.Audit.DataAccess.LogService.WriteError(auditItem.ProcessId.ToString(), auditItem, ex);
                throw ex;
            }
            return bSuccess;
        }
        /// <summary>
        /// ANSI Win32 debug output, used alongside the log file when a transaction fails.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "OutputDebugStringA")]
        public static extern void OutputDebugString(
          string lpOutputString //输出的信息
        );//输出调试信息
    }
}
