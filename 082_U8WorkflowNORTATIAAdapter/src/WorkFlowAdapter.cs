/*
 * Serves three kinds of workflow request, each answered with an XML string rooted at a return
 * element: a list of pending approval tasks, the approval history of a voucher, and submission of
 * an approval action. ExecuteReq first logs in through clsLogin to obtain a token held in a
 * CalledContext and builds a KeySet XML fragment, then dispatches on the request type. The task
 * list path gathers agent entries for the given users and builds a parameterised SQL query over
 * the workflow task table joined to the account's personnel table. It then turns each returned row
 * into an object element. The history path parses XML audit records of a voucher into idea
 * objects. The submit path finds the voucher's audit container, reads the process instance
 * timestamp and passes the action and opinion to AuditHelper_talberio.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Runtime.InteropServices;
using UFIDA.U8.Audit.BusinessInfo;
using UFIDA.U8.Workflow.Engine.DataAccess;
using UFIDA.U8.Audit.BusinessService;
using UFIDA.U8.WorkFlow.WorkList.Common;
using System.Xml;
using UFIDA.U8.WorkFlow.WorkList.Common.DataAccess;
using U8Workflow.NORTATIA.LogWriter;
using LogHelper = U8Workflow.NORTATIA.LogWriter.LogHelper;
using SelsaRo.U8.Framework.LoginContext;
using System.Data.SqlClient;
using SelsaRo.U8.Framework.Login.UI;

namespace U8Workflow.NORTATIA.Adapter
{
    public class WorkFlowAdapter : IU8Adapter
    {
        /// <summary>
        /// Win32 OutputDebugStringA sends a text to an attached debugger or debug viewer; the
        /// methods below use it to trace entry and exit, separately from LogHelper.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "OutputDebugStringA")]
        public static extern void OutputDebugString(string lpOutputString);

        #region IU8Adapter Interface
        /// <summary>
        /// Every request logs in and builds the key set before the type is checked, so an
        /// unsupported type still performs a login before the exception is raised. The returned
        /// string is the XML reply; for submitwork it is filled by Audit through its ref parameter,
        /// and Audit's bool result is not used here.
        /// </summary>
        public string ExecuteReq(string type, string voucherType, string voucherCode, string voucherId, string accountId, string year, string userId, string appServer, string dataSource, short auditAction, string opinion, string assigntime, string date, string timestamp, string tasktype)
        {
            CalledContext calledCtx = BuildCalledContext(accountId, year, dataSource, appServer, date, userId,type);
            // The key set is used only by the submitwork branch, but it is built for every type.
            string keySet = BuildKeySet(voucherId, voucherCode, voucherType);

            string xml = string.Empty;
            if (type == "waitwork.worklist")
            {
                xml = GetTaskItems(userId, accountId, year, voucherType, voucherCode, voucherId, calledCtx, timestamp, assigntime, tasktype);
            }
            else if (type == "waitwork.ideas")
            {
                // The ideas reply is this return element wrapping the idea objects from
                // BuildObject; when there are no history strings the element is empty.
                xml ="<return type=\"waitwork.ideas\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"return.xsd\">";
                xml += BuildObject(voucherId, voucherCode, voucherType, calledCtx);
                xml += "</return>";
            }
            else if (type == "waitwork.submitwork")
            {
                // Audit assigns xml on both outcomes, either a success document or an error
                // document.
                this.Audit(keySet, auditAction, calledCtx, userId, ref xml, opinion);
            }
            else
            {
                // The message reads "This function is not supported!"; any type string other than
                // the three above ends here.
                throw new Exception("不支持该功能！");
            }

            return xml;
        }
        #endregion

        #region Protected Method
      

        protected string BuildAuditString(AuditInfoContainer container)
        {
            throw new Exception("not implemented!");
        }

        /// <summary>
        /// 生成U8的CallerContext，包括操作员和账套信息的登陆。
        /// </summary>
        /// <param name="accountId">账套Id</param>
        /// <param name="year">年</param>
        /// <param name="dataSource">WebServer</param>
        /// <param name="operDate">业务日期</param>
        /// <param name="userId">操作员ID</param>
        /// <returns></returns>
        //使用U8客户端登陆，主要是获取当前账套的连接字符串
        protected CalledContext BuildCalledContext(string accountId, string year, string dataSource, string appSvr, 
            string operDate, string userId,string type)
        {
            OutputDebugString("开始登陆...");
            clsLogin loginControl = new clsLogin();
            // The login date joins the operation date and the year with '@', so operDate D and
            // year Y give "D@Y". The server string joins the data source and account id the same
            // way, for example "S@001".
            string logindate = operDate + "@" + year;
            string serverstr = dataSource;
            serverstr = serverstr + "@" + accountId;
            // m_userToken is saved before login and, if it was non-null, written back in finally.
            // A non-null token present before the call is therefore the one left in that static
            // field afterwards, whether login succeeds or fails.
            string m_usertoken = Cryptography.m_userToken;

            bool loginResult;
            try
            {
                // A false result becomes a "login failed" exception. Like any exception from login
                // itself, it propagates to ExecuteReq's caller before a context is built.
                loginResult = loginControl.login("DP", "WorkFlowServices", "WORKFLOWSERVICES", appSvr, logindate, serverstr, "");
                if (false == loginResult)
                    throw new Exception("登陆失败！");
            }
            catch
            {
                throw;
            }
            finally
            {
                if (null != m_usertoken)
                    Cryptography.m_userToken = m_usertoken;
            }

            CalledContext ctx = new CalledContext();

            // Only submissions need an auditor. The user id is mapped to an operator id and
            // operator name through the connection string of the logged-in account, and the
            // resulting AuditorContext is attached to the login control before its token is read.
            if (type == "waitwork.submitwork")
            {
                UserData us = loginControl.GetLoginInfo();

                string operatorid = XMLDataAccess_talberio.GetOperatorFromUser(userId, DACConfigure.GetSQLConnctionStr(us.ConnString));
                loginControl.Auditor = new AuditorContext(operatorid, XMLDataAccess_talberio.GetOperatorName(operatorid, DACConfigure.GetSQLConnctionStr(us.ConnString)));
                LogHelper.WriterLog("调试信息...");

                LogHelper.WriterLog("调试信息 end");
            }
            // The context carries only the login token; later steps rebuild AuditContext objects
            // from it through Utility.BuildContext.
            ctx.token = loginControl.userToken;
          
            OutputDebugString("登陆成功！");
            return ctx;
        }

        /// <summary>
        /// Values are inserted verbatim into attribute quotes in the order VoucherId, VoucherType,
        /// VoucherCode. For example, id 1001, code C1 and type T give &lt;KeySet&gt;&lt;Key
        /// name="VoucherId" value="1001" /&gt;&lt;Key name="VoucherType" value="T" /&gt;&lt;Key
        /// name="VoucherCode" value="C1" /&gt;&lt;/KeySet&gt;.
        /// </summary>
        protected string BuildKeySet(string voucherId, string voucherCode, string voucherType)
        {
            StringBuilder strBdr = new StringBuilder();
            strBdr.Append("<KeySet>");
            strBdr.Append(string.Format("<Key name=\"VoucherId\" value=\"{0}\" />", voucherId));
            strBdr.Append(string.Format("<Key name=\"VoucherType\" value=\"{0}\" />", voucherType));
            strBdr.Append(string.Format("<Key name=\"VoucherCode\" value=\"{0}\" />", voucherCode));
            strBdr.Append("</KeySet>");

            return strBdr.ToString();
        }

        /// <summary>
        /// Returns true only when the voucher is found by the first lookup and
        /// AuditHelper_talberio.Audit reports success. On return, auditResult holds either a
        /// success document with code 100 or an error document with code 002 carrying the first
        /// container's ErrorMessage.
        /// </summary>
        protected bool Audit(string keySet, short Action, CalledContext calledCtx, string userId, ref string auditResult, string opinion)
        {
            OutputDebugString("开始进入方法 Audit");
            bool result = false;
            //整理BatchKeySet
            string keysetXml = "<BatchKeySet>" + keySet + "</BatchKeySet>";
            //根据KeySet拼外区容器
            List<AuditInfoContainer> initialContainers = AuditTaskHelper_talberio.BuildAuditInfoContainer(keysetXml, calledCtx, userId);
            //通过审批流接口判定，是否在待审批列表
            List<AuditInfoContainer> resultContainers = AuditTaskHelper.GetAuditInfoContainers(initialContainers, true, false);

            //在代领任列表
            if (resultContainers.Count > 0)
            {
                // Only the first matching container is processed here; any further containers from
                // the lookup are not used.
                AuditInfoContainer t_info = resultContainers[0];
                AuditItemInfo info = t_info.AuditItem;
                info.Opinion = string.Empty;
                // The action code and opinion from the request are written onto the audit item
                // that is handed to AuditHelper_talberio below.
                info.Action = Action;
                info.Opinion = opinion;

                AuditContext ctx = Utility.BuildContext(calledCtx);
                ctx.EmployeeId = userId;
                // The employee name looked up from userId is stored both in the audit context and
                // as the item's OperatorName.
                info.OperatorName = ctx.EmployeeName = new ManualAudit(ctx).GetEmployeeNameById(ctx.EmployeeId);

                string connString = Utility.BuildSqlConnectionString(ctx.WFConnectionString);
                string businessData = string.Empty;
                string errorMessage = string.Empty;

                //获取审批时间戳
                string auditOption = string.Empty;
                // A separate connection to the workflow database is opened just to read the
                // process instance timestamp for the item's InstanceId. It is closed in finally
                // even if the read throws, and the timestamp is passed on as auditOption.
                SqlConnection conn = new SqlConnection(connString);
                conn.Open();
                try
                {
                    auditOption = ProcessInstanceLocker.GetProcessInstanceTimeStamp(conn, null, info.InstanceId);
                }
                finally
                {
                    conn.Close();
                }

                AuditHelper_talberio auditHelper = new AuditHelper_talberio();

                // businessData and errorMessage are filled through ref parameters and copied, with
                // the result, onto the container. This lets the error branch below report the
                // message from resultContainers[0].
                result = auditHelper.Audit(keySet, t_info.AuditItem, ref businessData, calledCtx, ref errorMessage, false, auditOption,userId);
                t_info.BusinessData = businessData;
                t_info.ErrorMessage = errorMessage;
                t_info.ExecuteResult = result;
                //不在代领任列表
            }
            else
            {
                // When the first lookup returns nothing, the lookup is repeated with the second
                // argument false and result stays false. The error document is then built from
                // that container's ErrorMessage.
                resultContainers = AuditTaskHelper.GetAuditInfoContainers(initialContainers, false, false);
            }

            if (result == true)
            {
                // The describe text in the success document means "processed successfully".
                auditResult = "<return type=\"waitwork.submitwork\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"return.xsd\">"
                    + "<object name=\"succeed\">" + "<prop name=\"code\">" + "100" + "</prop>"
                     + "<prop name=\"describe\">" + "成功的处理" + "</prop>" + "</object>" + "</return>";
            }
            else
            {
                 auditResult = "<return type=\"error\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"return.xsd\">"
                        + "<object name=\"error\">" + "<prop name=\"code\">" + "002" + "</prop>"
                         + "<prop name=\"describe\">" + resultContainers[0].ErrorMessage + "</prop>" + "</object>" + "</return>"; 
            }
            return result;
        }

        //获取已审批的审批记录。
        protected List<string> GetAuditedHistoryXml(string voucherId, string voucherType, CalledContext calledCtx)
        {
            // Each string in the returned list is an XML document that BuildObject parses for
            // AuditHistory/Row elements.
            OutputDebugString("开始进入方法 GetAuditedHistoryXml");
            AuditContext context = Utility.BuildContext(calledCtx);
            ManualAudit_talberio resource = new ManualAudit_talberio(context);
            return resource.GetAuditedItemsXml(voucherId, voucherType);
        }


        /// <summary>
        /// Produces one ideas object per history string. Each object lists every AuditHistory Row
        /// of that string, followed by docid, doccode and doctype. An empty list gives an empty
        /// string.
        /// </summary>
        protected string BuildObject(string voucherId, string voucherCode, string voucherType, CalledContext calledCtx)
        {
            OutputDebugString("开始进入方法 BuildObject");

            string xml = string.Empty;

            List<string> a = GetAuditedHistoryXml(voucherId, voucherType, calledCtx);
            // One XmlDocument is reused: each LoadXml replaces the previous content, and both
            // XPath queries start from the document root because of the leading //.
            XmlDocument xmlDoc = new XmlDocument();
            for (int i = 0; i < a.Count; i++)
            {
                xmlDoc.LoadXml(a[i]);
                XmlElement rootNode = xmlDoc.DocumentElement;
                XmlNodeList xmlbill = rootNode.SelectNodes("//AuditHistory/Row");
                XmlNode xmlbillid = rootNode.SelectSingleNode("//AuditHistory/voucherid");
                xml += "<object name = \"ideas\">";
                xml += "<prop name = \"idealist\">";
                xml += "<list>";
                // taskName, operator, opinion, action, auditTime, voucherid and vouchercode are
                // read directly from each row, so a row lacking any of them ends the method with
                // an exception. Only taskid is optional, and it becomes an empty recordid.
                foreach (XmlNode node in xmlbill)
                {
                    xml += "<object name = \"意见\">";
                    // Free-text attributes go through SecurityElement.Escape, so characters such
                    // as < and & are written as XML entities.
                    xml += "<prop name = \"taskname\">" + System.Security.SecurityElement.Escape(node.Attributes["taskName"].Value.ToString()) + "</prop>";
                    xml = xml + "<prop name = \"approvaluser\">" + System.Security.SecurityElement.Escape(node.Attributes["operator"].Value.ToString()) + "</prop>";
                    xml = xml + "<prop name = \"idea\">" + System.Security.SecurityElement.Escape(node.Attributes["opinion"].Value.ToString()) + "</prop>";
                    // Action codes 0 to 9 map to fixed Chinese labels; for example 0 is "submit",
                    // 1 "agree" and 2 "disagree". Any other code is emitted as its raw value,
                    // unescaped.
                    switch (node.Attributes["action"].Value.ToString())
                    {
                        case "0":
                            xml += "<prop name=\"approvalact\">提交</prop>";
                            break;
                        case "1":
                            xml += "<prop name=\"approvalact\">同意</prop>";
                            break;
                        case "2":
                            xml += "<prop name=\"approvalact\">不同意</prop>";
                            break;
                        case "3":
                            xml += "<prop name=\"approvalact\">转签</prop>";
                            break;
                        case "4":
                            xml += "<prop name=\"approvalact\">打回</prop>";
                            break;
                        case "5":
                            xml += "<prop name=\"approvalact\">撤销</prop>";
                            break;
                        case "6":
                            xml += "<prop name=\"approvalact\">退回</prop>";
                            break;
                        case "7":
                            xml += "<prop name=\"approvalact\">弃审</prop>";
                            break;
                        case "8":
                            xml += "<prop name=\"approvalact\">重新提交</prop>";
                            break;
                        case "9":
                            xml += "<prop name=\"approvalact\">没有任务项未作处理</prop>";
                            break;
                            
                        default:
                            xml = xml + "<prop name=\"approvalact\">" + node.Attributes["action"].Value.ToString() + "</prop>";
                            break;
                    }

                    // auditTime is parsed with Convert.ToDateTime using the current culture and
                    // rewritten as year-month-day with 24-hour time and seconds. An unparsable
                    // value throws FormatException.
                    DateTime auditDate = System.Convert.ToDateTime(node.Attributes["auditTime"].Value.ToString());
                    xml = xml + "<prop name = \"timestamp\">" + auditDate.ToString("yyyy-MM-dd HH:mm:ss") + "</prop>";
                    string recordid = node.Attributes["taskid"] != null ? node.Attributes["taskid"].Value.ToString() : string.Empty;

                    xml = xml + "<prop name = \"recordid\">" + recordid + "</prop>";
                    xml += "</object>";
                    // voucherId and voucherCode are overwritten by each row, so docid and doccode
                    // below show the last row's values. Those values also carry over into the next
                    // history string.
                    voucherId = node.Attributes["voucherid"].Value.ToString();
                    voucherCode = node.Attributes["vouchercode"].Value.ToString();
                }
                // With no rows, the id comes from the voucherid element's text instead, while
                // voucherCode keeps the request value or whatever an earlier string left.
                if (xmlbill.Count == 0)
                {
                    voucherId = xmlbillid.InnerText;
                }

                xml += "</list>";
                xml += "</prop>";
                xml = xml + "<prop name = \"docid\">" + voucherId + "</prop>";
                xml = xml + "<prop name = \"doccode\">" + voucherCode + "</prop>";
                xml = xml + "<prop name = \"doctype\">" + voucherType + "</prop>";

                xml += "</object>";
            }
            return xml;
        }

        /// <summary>
        /// Builds the worklist reply: a return, workList, doclist and list envelope around one
        /// object per pending task row. userId may hold several comma-separated ids, and each id's
        /// agent entries are fetched from the account database and merged before the workflow
        /// database is queried.
        /// </summary>
        protected string GetTaskItems(string userId, string accId, string accYear, string voucherType, string voucherCode, string voucherId, CalledContext calledCtx, string timestamp, string createTime, string taskType)
        {
            OutputDebugString("开始进入方法 GetTaskItems");

            AuditContext auditCtx = Utility.BuildContext(calledCtx);

            System.Data.IDataReader reader;
            List<AuditAgent> auditAgentList = new List<AuditAgent>();
            List<AuditAgent> auditAgentUser = new List<AuditAgent>();

            //如果不为空
            if (userId != string.Empty)
            {
                // For example, "u1,u2" makes two GetAuditAgentList calls, and the entries from
                // both are concatenated in that order, duplicates included.
                string[] userArray = userId.Split(',');
                for (int i = 0; i < userArray.Length; i++)
                {
                    string uid = userArray[i];
                    auditAgentUser = TaskPersistence.GetAuditAgentList(Utility.BuildSqlConnectionString(auditCtx.AccConnectionString), uid);
                    auditAgentList.AddRange(auditAgentUser);
                    // AddRange copies the entries into auditAgentList, so clearing the fetched
                    // list afterwards does not remove them.
                    auditAgentUser.Clear();
                }
            }
            //通过连接登陆找代理人信息，根据代理人信息以及账套，查询该代理人的待审批。

            string sqlConn = Utility.BuildSqlConnectionString(auditCtx.WFConnectionString);
            // Agents are collected only when userId is non-empty. This matches the query builder,
            // which appends agent clauses with a leading Or after the user clauses.
            reader = GetTaskInfoByVoucherList(userId, auditAgentList, accId, accYear, voucherType, sqlConn, timestamp, createTime, taskType);
            // Disposing the reader also closes its connection, because it was opened with
            // CommandBehavior.CloseConnection. The envelope is built entirely inside the using
            // block because BuildObject consumes the rows.
            using (reader)
            {
                string xml = "<return type=\"waitwork.worklist\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"return.xsd\">";
                xml += "<object name = \"workList\">";
                xml += "<prop name = \"doclist\">";
                xml += "<list>";

                xml += BuildObject(reader, auditCtx);

                xml += "</list>";
                xml += "</prop>";
                xml += "</object>";
                xml += "</return>";

                return xml;
            }
        }

        /// <summary>
        /// Wraps a name in square brackets for use as a SQL Server identifier and doubles any ']'
        /// inside it. For example, "a]b" becomes "[a]]b]" and null becomes "[]".
        /// </summary>
        private static string QuoteDatabaseName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        private static string AddParameter(List<SqlParameter> parameters, string value)
        {
            string name = "@p" + parameters.Count;
            parameters.Add(new SqlParameter(name, (value ?? string.Empty)));
            return name;
        }

        /// <summary>
        /// Returns an open SqlDataReader whose connection closes when the reader is closed or
        /// disposed, so the caller owns it. The WHERE clause is assembled from optional
        /// comma-separated lists, with each value bound as a parameter.
        /// </summary>
        protected IDataReader GetTaskInfoByVoucherList(string userid, List<AuditAgent> auditAgentList,
            string Account, string year, string voucherType, string wfConnString, string timestamp, string createtime, string taskType)
        {
            //加角色上去
            string hrTable = QuoteDatabaseName("UFDATA_" + Account + "_" + year) + "..hr_hi_person" ;
            List<SqlParameter> parameters = new List<SqlParameter>();

            OutputDebugString("开始进入方法 GetTaskInfoByVoucherList...");
            // An empty timestamp means 0, which keeps tasks whose timestamp is above 0. A
            // non-numeric value makes Convert.ToInt32 throw FormatException.
            int iTimestamp = timestamp != string.Empty ? Convert.ToInt32(timestamp) : 0;
            string[] voucherTypeList = null;
            string[] userIdList = null;
            string[] taskTypeList = null;

            if (voucherType != string.Empty)
            {
                voucherTypeList = voucherType.Split(',');

            }

            if (userid != string.Empty)
            {
                userIdList = userid.Split(',');
            }

            if (taskType != string.Empty)
            {
                taskTypeList = taskType.Split(',');
            }

            // The cast of TaskTimestamp is aliased as timestamp, the column name that BuildObject
            // reads.
            string strSql = "select cTK_ID,cAccountID,TaskYear,cVoucherID,ExtendField3,cVoucherType,task.cUserID,cTaskType,cTK_Name,cCreateTime,cast(TaskTimestamp as int) as timestamp,hr.cPsn_Name from U8WorkFlow..table_task task  join " + hrTable + " hr with (nolock) on task.cUserID = hr.cPsn_Num WHERE ";

                // User clauses open a parenthesis that is closed at the taskyear step, so user and
                // agent conditions are ORed together and then ANDed with year and account. For
                // example, userid "a,b", one agent and voucherType "V" give ( cuserid = @p0 Or
                // cuserid = @p1 Or (cUserID = @p2 And cVoucherType = @p3) ) and taskyear = @p4 and
                // caccountid = @p5 and ( ( cVoucherType = @p6) ).
                if (userIdList != null && userIdList.Length > 0)
            {
                strSql += " ( ";

                for (int j = 0; j < userIdList.Length; j++)
                {
                    if (j > 0)
                    {
                        strSql += " Or ";
                    }
                    strSql = strSql + " cuserid = " + AddParameter(parameters, userIdList[j]) + " ";
                }
            }




            if (auditAgentList != null && auditAgentList.Count > 0)
            {
                // Each agent entry adds its agent employee id, limited to that entry's
                // BizObject_ID as voucher type.
                foreach (AuditAgent auditAgent in auditAgentList)
                {
                    //单据类型有区分的话
                    strSql = strSql + " Or (" + "cUserID = " + AddParameter(parameters, auditAgent.AgentEmployee_ID) + " And " + "cVoucherType = " + AddParameter(parameters, auditAgent.BizObject_ID) + ") ";
                }
            }
            // The closing parenthesis is added only when userid is non-empty, matching the opening
            // one above.
            if (userid != string.Empty)
            {
                strSql = strSql + " ) and taskyear = " + AddParameter(parameters, year) + " and caccountid = " + AddParameter(parameters, Account);
            }
            else
            {
                strSql = strSql + " taskyear = " + AddParameter(parameters, year) + " and caccountid = " + AddParameter(parameters, Account);
            }


            // The voucher type and task type filters are each a parenthesised OR group ANDed onto
            // the query. Each group is omitted when its input is empty.
            if (voucherTypeList != null && voucherTypeList.Length > 0)
            {
                strSql += " and ( ";
            }

            for (int i = 0; voucherTypeList != null && i < voucherTypeList.Length; i++)
            {
                if (i > 0)
                {
                    strSql += " Or ";
                }
                strSql = strSql + " ( cVoucherType = " + AddParameter(parameters, voucherTypeList[i]) + ") ";
            }

            if (voucherTypeList != null && voucherTypeList.Length > 0)
            {
                strSql += ") ";
            }

            if (taskTypeList != null && taskTypeList.Length > 0)
            {
                strSql += " and ( ";
            }

            for (int k = 0; taskTypeList != null && k < taskTypeList.Length; k++)
            {
                if (k > 0)
                {
                    strSql += " Or ";
                }
                strSql = strSql + " ( ctaskType = " + AddParameter(parameters, taskTypeList[k]) + ") ";
            }

            if (taskTypeList != null && taskTypeList.Length > 0)
            {
                strSql += ") ";
            }

            // Only tasks with ctk_state 0 are returned, ordered by task type and then timestamp.
            // createtime is the lower bound only when it is given and timestamp is empty;
            // otherwise the lower bound is the integer timestamp, concatenated directly because it
            // is already an int.
            if (createtime != string.Empty)
            {
                if (timestamp == string.Empty)
                {
                    strSql = strSql + " and ctk_state = 0 and  cCreateTime> " + AddParameter(parameters, createtime) + " order by ctaskType,TaskTimestamp";
                }
                else
                {
                    strSql = strSql + " and ctk_state = 0 and cast(tasktimestamp as int) > " + iTimestamp + " order by ctaskType,TaskTimestamp";
                }
            }
            else
            {
                strSql = strSql + " and ctk_state = 0 and cast(tasktimestamp as int) > " + iTimestamp + " order by ctaskType,TaskTimestamp";
            }
         
            try
            {
                SqlConnection sqlConn = new SqlConnection(wfConnString);
                sqlConn.Open();
                SqlCommand cmd = new SqlCommand(strSql, sqlConn);
                cmd.Parameters.AddRange(parameters.ToArray());
                // CloseConnection ties the connection's lifetime to the reader, so the connection
                // is not disposed here.
                SqlDataReader drreader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                
                return drreader;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the reader to its end and emits one object per row, named by its task id, with the
        /// row's columns as props. For each row it also constructs a ManualAudit_talberio and asks
        /// it for the submitting user, so that lookup runs once per task.
        /// </summary>
        protected string BuildObject(IDataReader reader, AuditContext auditCtx)
        {
            OutputDebugString("开始进入方法 BuildObject...");
            string xml = string.Empty;
            while (reader.Read())
            {
                xml += string.Format("<object name = \"{0}\">", ((System.Data.IDataRecord)reader)["cTK_ID"].ToString());
                xml = xml + "<prop name = \"taskid\">" + ((System.Data.IDataRecord)reader)["cTK_ID"].ToString() + "</prop>";
                xml = xml + "<prop name =\"accountset\"> " + ((System.Data.IDataRecord)reader)["cAccountID"].ToString() + "</prop>";
                xml = xml + "<prop name =\"annual\"> " + ((System.Data.IDataRecord)reader)["TaskYear"].ToString() + "</prop>";
                xml = xml + "<prop name =\"docid\"> " + ((System.Data.IDataRecord)reader)["cVoucherID"].ToString() + "</prop>";
                xml = xml + "<prop name =\"doccode\"> " + ((System.Data.IDataRecord)reader)["ExtendField3"].ToString() + "</prop>";
                xml = xml + "<prop name =\"doctype\"> " + ((System.Data.IDataRecord)reader)["cVoucherType"].ToString() + "</prop>";
                xml = xml + "<prop name =\"owneruser\"> " + ((System.Data.IDataRecord)reader)["cPsn_Name"].ToString() + "</prop>";
                xml = xml + "<prop name =\"tasktype\"> " + ((System.Data.IDataRecord)reader)["cTaskType"].ToString() + "</prop>";
                xml = xml + "<prop name =\"taskname\"> " + ((System.Data.IDataRecord)reader)["cTK_Name"].ToString() + "</prop>";
                xml = xml + "<prop name =\"assgintime\"> " + ((System.Data.IDataRecord)reader)["cCreateTime"].ToString() + "</prop>";
                xml = xml + "<prop name =\"timestamp\"> " + ((System.Data.IDataRecord)reader)["timestamp"].ToString() + "</prop>";
                //提交人
                ManualAudit_talberio resource = new ManualAudit_talberio(auditCtx);
                // The submitter lookup is keyed by voucher type, ExtendField3 as voucher code,
                // voucher id and account id, against the workflow database.
                string submituser = resource.GetStartAuditedItem(((System.Data.IDataRecord)reader)["cVoucherType"].ToString(), ((System.Data.IDataRecord)reader)["ExtendField3"].ToString(), ((System.Data.IDataRecord)reader)["cVoucherID"].ToString(), ((System.Data.IDataRecord)reader)["cAccountID"].ToString(), Utility.BuildSqlConnectionString(auditCtx.WFConnectionString));
                xml = xml + "<prop name =\"submitusercode\"> " + submituser + "</prop>";
                //当前人
                xml = xml + "<prop name =\"ownerusercode\"> " + ((System.Data.IDataRecord)reader)["cUserID"].ToString() + "</prop>";

                // Each object ends with an extend list that holds a single empty extend object.
                xml += "<prop name = \"extend\">";
                xml += "<list>";
                xml += "<object name = \"extend\"/>";
                xml += "</list>";
                xml += "</prop>";
                xml += "</object>";
            }
            OutputDebugString("BuildObject 方法结束");
            return xml;
        }
        #endregion
    }

    /// <summary>
    /// Holds an auditor id and name behind read-write properties. BuildCalledContext creates one
    /// from the operator id and name and assigns it to the login control's Auditor.
    /// </summary>
    class AuditorContext :_AuditorContext
    {
        public AuditorContext()
        {
        }

        /// <summary>
        /// Stores both values exactly as given.
        /// </summary>
        public AuditorContext(string auditorId, string auditorName)
        {
            _id = auditorId;
            _name = auditorName;
        }

        public  string AuditorId
        {

            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public  string AuditorName
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }


        
        string _id;
         string _name;
    }
}
