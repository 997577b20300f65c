/*
 * Builds the audit info containers for a batch audit. The batch key set XML is parsed into a table
 * keyed by lowercased "VoucherID|VoucherType|VoucherCode". Voucher descriptors are extracted from
 * the same XML, and the pending tasks for all vouchers are loaded in one call. Each voucher
 * without tasks gets a placeholder container. Each matching task gets a container holding its
 * audit item, message type, plugins, rebuilt key set and the process instance timestamp read from
 * the workflow database. BuildAuditItemInfo fills in the operator from the context and records the
 * original assignee when someone else acts on the task.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using UFIDA.U8.WorkFlow.WorkList.Common;
using UFIDA.U8.Audit.BusinessInfo;
using UFIDA.U8.Audit.BusinessService;
using UFIDA.U8.Framework.LTM.Service;
using SelsaRo.U8.Framework.ExceptionProcess;
using SelsaRo.U8.Framework.LoginContext;
using System.Xml;
using System.Runtime.InteropServices;

namespace U8Workflow.NORTATIA.Adapter
{
    public class AuditTaskHelper_talberio : UFIDA.U8.Audit.BusinessService.AuditTaskHelper
    {
        private AuditContext _auditCtx;
        [DllImport("kernel32", EntryPoint = "OutputDebugStringA")]
        public static extern void OutputDebugString(
          string lpOutputString //输出的信息
        );//输出调试信息
        /// <summary>
        /// 构造审核任务帮助对象
        /// </summary>
        /// <param name="auditCtx"></param>
        public AuditTaskHelper_talberio(AuditContext auditCtx)
            : base(auditCtx)
        {
            _auditCtx = auditCtx;
        }

        /// <summary>
        /// 根据任务项构造审核信息容器
        /// </summary>
        /// <param name="auditCtx"></param>
        /// <param name="voInfo"></param>
        /// <param name="taskItem"></param>
        /// <returns></returns>
        private static AuditInfoContainer BuildInfoContainer(AuditContext auditCtx, VoucherInfo voInfo, TaskItem taskItem, string KeySet)
        {
            // Fills a container for one task. The KeySet argument is that voucher's Key elements
            // as taken from the batch XML.
            ConfigService cs = new ConfigService(auditCtx);
            AuditTaskHelper tasks = new AuditTaskHelper(auditCtx);
            //构造审核信息容器
            AuditInfoContainer auditInfoContainer = new AuditInfoContainer();
            //构造审核明细信息
            AuditItemInfo auditItem = BuildAuditItemInfo(taskItem, auditCtx, AuditAction.Approve, "");
            //根据消息Id获得消息定义
            string messageTypeId = tasks.ParseMessageType(taskItem).Id;
            //根据消息Id获得消息类型
            MessageTypeInfo messageTypeInfo = cs.GetMessageType(messageTypeId);
            //构造KeySet
            string primBizData = string.Format("{0}|{1}|{2}", taskItem.VoucherID, taskItem.VoucherType, taskItem.VoucherCode);
            // The table stores only the inner XML of a KeySet, so it is rewrapped in
            // BatchKeySet/KeySet for the batch parser. A null KeySet yields an empty KeySet
            // element.
            string strKeySet = "<BatchKeySet><KeySet>" + KeySet + "</KeySet></BatchKeySet>";
            List<BizParameterInfo> auditBizParams = new List<BizParameterInfo>();
            auditBizParams = AuditTaskHelper.AppendBizPrameters(auditBizParams, AuditTaskHelper.GetBizPrametersFromBizInfo(taskItem.VoucherID, taskItem.VoucherType, strKeySet));
            auditBizParams = AuditTaskHelper.AppendBizPrameters(auditBizParams, tasks.ParseBizPriParameter(taskItem));
            List<BizParameterInfo> bizPrimParams = auditBizParams;
            // The container carries an empty audit message; only the message type and key set are
            // resolved here.
            string auditMessage = "";
            //计算审核信息的数据
            auditItem.BizObjectId = messageTypeInfo.BusinessObject.Id;
            auditItem.BizEventId = messageTypeInfo.BusinessEvent.Id;
            auditInfoContainer.AuditItem = auditItem;
            auditInfoContainer.AuditMessage = auditMessage;
            auditInfoContainer.MessageType = messageTypeInfo;
            auditInfoContainer.TaskPlugins = tasks.GetPluginInfoFromTask(taskItem);
            // The container's key set is rebuilt from the merged parameters, with the task's own
            // parameters after the voucher's.
            auditInfoContainer.KeySet = AuditTaskHelper.BuilKeySet(bizPrimParams);
            auditInfoContainer.AuditVoucherInfo = voInfo;
            // A separate connection to the workflow database is opened only to read the instance
            // timestamp, and it is closed in the finally block even when the read throws.
            string tmpConnString = UFIDA.U8.Audit.BusinessService.Utility.BuildSqlConnectionString(auditCtx.WFConnectionString);
            SqlConnection conn = new SqlConnection(tmpConnString);
            conn.Open();
            try
            {
                string timeStamp = ProcessInstanceLocker.GetProcessInstanceTimeStamp(conn, null, auditItem.InstanceId);
                auditInfoContainer.TimeStamp = timeStamp;
            }
            finally
            {
                conn.Close();
            }

            return auditInfoContainer;
        }
        /// <summary>
        /// 构造审核明细信息
        /// </summary>
        /// <param name="taskItem"></param>
        /// <param name="auditCtx"></param>
        /// <param name="action"></param>
        /// <param name="opinion"></param>
        /// <returns></returns>
        private static AuditItemInfo BuildAuditItemInfo(TaskItem taskItem, AuditContext auditCtx, AuditAction action, string opinion)
        {
            // Both ProcessId and InstanceId take the task's process instance id, and each call
            // gets a new Guid as its Id.
            ConfigService cs = new ConfigService(auditCtx);
            AuditItemInfo auditItem = new AuditItemInfo();
            auditItem.TaskId = taskItem.TaskID.ToString();
            auditItem.TaskName = taskItem.TaskName;
            auditItem.AccountId = auditCtx.AccountId;
            auditItem.AccountYear = auditCtx.Year;
            auditItem.Attachment = "";
            auditItem.Opinion = opinion;
            auditItem.Signature = "signature";
            auditItem.Action = (int)action;
            auditItem.ProcessId = taskItem.ProcessInstanceID;
            auditItem.InstanceId = taskItem.ProcessInstanceID;
            auditItem.ActivatyId = taskItem.ActivityInstanceID;
            auditItem.Id = System.Guid.NewGuid();
            // The operation date is taken from the database server's clock, not the local
            // machine's.
            auditItem.OperationDate = cs.GetDBServerDateTime();
            auditItem.OperatorId = auditCtx.EmployeeId;
            auditItem.OperatorName = auditCtx.EmployeeName;
            auditItem.VoucherId = taskItem.VoucherID;
            auditItem.VoucherType = taskItem.VoucherType;
            auditItem.VoucherCode = taskItem.VoucherCode;
            // When the acting employee is not the task's assignee, approve, reject, submit and
            // opinion-only actions also record the assignee's id and name as the original
            // operator.
            if (taskItem.UserID != auditCtx.EmployeeId)
            {
                if (action == AuditAction.Approve || action == AuditAction.Reject || action == AuditAction.Submit || action == AuditAction.OpinionOnly)
                {
                    auditItem.OriginalID = taskItem.UserID;
                    auditItem.OriginalName = cs.GetEmployeeNameById(auditItem.OriginalID);
                }
            }
            return auditItem;
        }
        /// <summary>
        /// Entry point for batch audits. primBizData is the BatchKeySet XML, and userId replaces
        /// the employee in the context.
        /// </summary>
        public static List<AuditInfoContainer> BuildAuditInfoContainer(string primBizData, CalledContext calledCtx,string userId)
        {
            List<AuditInfoContainer> containers = new List<AuditInfoContainer>();
            AuditContext auditCtx = UFIDA.U8.Audit.BusinessService.Utility.BuildContext(calledCtx);
            auditCtx.EmployeeId = userId;
            //获取单据信息列表
            List<VoucherInfo> voInfos = AuditTaskHelper.GetVoucherInfoListFromPrimBizData(primBizData);

            //根据业务信息列表,获取对应的任务列表
            AuditTaskHelper tasks = new AuditTaskHelper(auditCtx);
            // Tasks for all vouchers are fetched in one call and then split per voucher below.
            List<TaskItem> taskList = tasks.GetTaskItems(voInfos);
            //解析主业务数据,构造KeySet的Hash集合
            Hashtable KeySets = ParseBatchPrimBizData(primBizData);

            foreach (VoucherInfo voInfo in voInfos)
            {
                List<TaskItem> voTasks = GetVoucherTasks(voInfo, taskList);
                // GetVoucherTasks always returns a list, so this branch is taken exactly when a
                // voucher has no pending task. That voucher gets a placeholder container.
                if (voTasks != null && voTasks.Count == 0)
                {
                    containers.Add(BuildInfoContainer(auditCtx, voInfo));
                }
                else
                {
                    foreach (TaskItem taskItem in voTasks)
                    {
                        // The key is lowercased before the lookup to match the lowercased keys
                        // from ParseBatchPrimBizData. For example, "A01|26|X" becomes "a01|26|x".
                        // A missing entry gives a null KeySet.
                        string keySetKey = string.Format("{0}|{1}|{2}", taskItem.VoucherID, taskItem.VoucherType, taskItem.VoucherCode);
                        //用不区分大小写的方式取KeySet比较保险
                        string KeySet = (string)KeySets[keySetKey.ToLower()];
                        //构造审核信息分区
                        AuditInfoContainer container = BuildInfoContainer(auditCtx, voInfo, taskItem, KeySet);
                        containers.Add(container);
                    }
                }
            }

            return containers;
        }
        /// <summary>
        /// 解析批审主业务数据，构造KeySet的Hash集合 （key为VoucherID|VoucherType|VoucherCode）
        /// </summary>
        private static Hashtable ParseBatchPrimBizData(string primBizData)
        {
            //<BatchKeySet><KeySet><Key name=“VoucherID” value=“6001”/> …… <Key name=“VoucherType” value=“4”/></KeySet><KeySet>……</KeySet>
            Hashtable tmpBizDataTable = new Hashtable();

            XmlDocument tmpBizData = new XmlDocument();
            tmpBizData.LoadXml(primBizData);
            // Every KeySet under BatchKeySet becomes one table entry.
            XmlNodeList nodes = tmpBizData.SelectNodes("//BatchKeySet/KeySet");
            foreach (XmlNode node in nodes)
            {
                // The voucher id key may be named VoucherID or VoucherId, but VoucherType and
                // VoucherCode must match exactly. A missing Key element or value attribute throws
                // a NullReferenceException.
                string voucherId = node.SelectSingleNode("Key[@name=\"VoucherID\" or @name=\"VoucherId\"]").Attributes["value"].Value;
                string voucherType = node.SelectSingleNode("Key[@name=\"VoucherType\"]").Attributes["value"].Value;
                string voucherCode = node.SelectSingleNode("Key[@name=\"VoucherCode\"]").Attributes["value"].Value;
                // The value is the KeySet's inner XML without its wrapper. Two KeySets for the
                // same voucher triple make Hashtable.Add throw an ArgumentException.
                tmpBizDataTable.Add(string.Format("{0}|{1}|{2}", voucherId.ToLower(), voucherType.ToLower(), voucherCode.ToLower()), node.InnerXml);
            }
            return tmpBizDataTable;
        }
        /// <summary>
        /// 构造没有对应任务的审核信息容器分区
        /// </summary>
        /// <param name="auditCtx"></param>
        /// <param name="voInfo"></param>
        /// <returns></returns>
        private static AuditInfoContainer BuildInfoContainer(AuditContext auditCtx, VoucherInfo voInfo)
        {


            //构造审核信息容器
            AuditInfoContainer container = new AuditInfoContainer();
            // A placeholder container carries only the voucher info, with no audit item, message
            // type, plugins or timestamp.
            container.AuditItem = null;
            container.AuditMessage = "";
            container.MessageType = null;
            container.TaskPlugins = null;
            container.KeySet = "";
            container.AuditVoucherInfo = voInfo;

            return container;
        }
        /// <summary>
        /// 根据单据表示，从一组任务中获取该单据对应的任务集合
        /// </summary>
        /// <param name="voInfo"></param>
        /// <param name="tasks"></param>
        /// <returns></returns>
        private static List<TaskItem> GetVoucherTasks(VoucherInfo voInfo, List<TaskItem> tasks)
        {
            List<TaskItem> taskList = new List<TaskItem>();
            foreach (TaskItem task in tasks)
            {
                // All three voucher fields are compared case-insensitively, and matching tasks
                // keep their order from the input list.
                if (voInfo.VoucherId.ToLower() == task.VoucherID.ToLower() && voInfo.VoucherType.ToLower() == task.VoucherType.ToLower() && voInfo.VoucherCode.ToLower() == task.VoucherCode.ToLower())
                {
                    taskList.Add(task);
                }
            }

            return taskList;
        }
    }
}
