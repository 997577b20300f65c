/*
 * Produces audit history and start-operator data for vouchers. GetAuditedItemsXml splits a
 * comma-separated list of voucher ids and reads each voucher's audited items through the base
 * ManualAudit. It returns one AuditHistory XML string per id, with an attribute-based Row for each
 * item. TanslateSpecialChar escapes the XML special characters in free-text fields.
 * GetStartAuditedItem queries the WFAudit table directly. It returns the operator of a row stamped
 * with the latest Action=0 operation date for a voucher and account, or an empty string when none
 * is found.
 */
using System;
using System.Collections.Generic;
using UFIDA.U8.WorkFlow.WorkList.Common;
using SelsaRo.U8.Framework.ExceptionProcess;
using UFIDA.U8.Audit.BusinessInfo;
using UFIDA.U8.Audit.BusinessService;
using UFIDA.U8.Audit.DataAccess;
using System.Data;
using System.Data.SqlClient;
using UFIDA.U8.WorkFlow.ProcessResourceManager;

namespace U8Workflow.NORTATIA.Adapter
{
    public class ManualAudit_talberio : UFIDA.U8.Audit.BusinessService.ManualAudit
    {
        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "OutputDebugStringA")]
        public static extern void OutputDebugString(
 string lpOutputString //输出的信息
);//输出调试信息
        #region 构造函数

        public ManualAudit_talberio(AuditContext auditCtx)
            : base(auditCtx)
        {
        }
        #endregion

        public System.Collections.Generic.List<string> GetAuditedItemsXml(string voucherId, string voucherType)
        {
            System.Collections.Generic.List<string> voucherList = new System.Collections.Generic.List<string>();
            // Each comma-separated piece is queried with the same voucherType, so the list holds
            // one history string per piece in input order. This includes empty pieces.
            foreach (string voucherid in voucherId.Split(','))
            {
                List<AuditItemInfo> auditedItems = base.GetAuditedItemsByVoucher(voucherid, voucherType);

                string xmlHistory = "<AuditHistory>";
                foreach (AuditItemInfo item in auditedItems)
                {
                    // Only task name, operator and opinion are escaped. The ids, code, task id and
                    // action are inserted as they are.
                    xmlHistory += "<Row taskName='" + TanslateSpecialChar(item.TaskName) + "' ";
                    xmlHistory += "voucherid='" + item.VoucherId + "' ";
                    xmlHistory += "vouchercode='" + item.VoucherCode + "' ";
                    xmlHistory += "taskid='" + item.TaskId.ToString() + "' ";
                    xmlHistory += "operator='" + TanslateSpecialChar(item.OperatorName) + "' ";
                    // The date is marked as local, so ToLocalTime leaves it unchanged. It is then
                    // formatted with the current culture.
                    DateTime d = DateTime.SpecifyKind(item.OperationDate, DateTimeKind.Local);
                    xmlHistory += "auditTime='" + d.ToLocalTime().ToString() + "' ";
                    xmlHistory += "opinion='" + TanslateSpecialChar(item.Opinion) + "' ";
                    xmlHistory += "action='" + item.Action.ToString() + "' />";
                }
                // The voucher id element follows all Row elements, so an id with no audited items
                // still yields a history holding only that element.
                xmlHistory += "<voucherid>" + voucherid + "</voucherid>";
                xmlHistory += "</AuditHistory>";
                voucherList.Add(xmlHistory);
            }
            return voucherList;
        }
        /// <summary>
        /// Replaces &amp;, &lt;, &gt;, ' and " with their entities and moves i past each inserted
        /// entity so it is not scanned again. For example, "a&amp;b" becomes "a&amp;amp;b", i goes
        /// from 1 to 5, and the next pass reads 'b' at 6. A null str throws at ToCharArray.
        /// </summary>
        private string TanslateSpecialChar(string str)
        {
            char[] chr = str.ToCharArray(0, str.Length);
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == '&')
                {
                    str = str.Remove(i, 1);
                    str = str.Insert(i, "&amp;");
                    i = i + 4;
                }
                else if (str[i] == '<')
                {
                    str = str.Remove(i, 1);
                    str = str.Insert(i, "&lt;");
                    i = i + 3;
                }
                else if (str[i] == '>')
                {
                    str = str.Remove(i, 1);
                    str = str.Insert(i, "&gt;");
                    i = i + 3;
                }
                else if (str[i] == '\'')
                {
                    str = str.Remove(i, 1);
                    str = str.Insert(i, "&apos;");
                    i = i + 5;
                }
                else if (str[i] == '\"')
                {
                    str = str.Remove(i, 1);
                    str = str.Insert(i, "&quot;");
                    i = i + 5;
                }
            }
            return str;
        }
		/*****************************添加单据起点操作者*****************************/
		public string GetStartAuditedItem(string voucherType,string voucherCode,string voucherId,string accId,string wfconString)
        {

            // The subquery finds the latest OperationDate among Action=0 rows for the voucher and
            // account. The outer query returns every row of that voucher and account with that
            // date, whatever its action, and only the first row's OperatorId is read.
            SqlConnection conn = new SqlConnection(wfconString);
            try
            {
                     string strsql = "SELECT id, TaskId,TaskName,VoucherId,VoucherType,VoucherCode,ProcessId, InstanceId, ActivatyId, Opinion"
                     +", Attachment, Signature,FromUserId,FromUserName, [Action], AccountId, OperatorId,OperatorName, OperationDate"
                             + ",BizEventId,AccountYear,MessageId,BizObjectId,OriginalID,OriginalName"
                     + " FROM WFAudit"
                     + " WHERE VoucherId = @id AND VoucherCode=@code AND VoucherType=@type AND AccountId=@accId"
                     + " AND OperationDate=(SELECT MAX(OPERATIONDATE) FROM WFAudit WHERE VoucherId = @id AND VoucherCode=@code AND VoucherType=@type"
                     + " AND AccountId=@accId AND Action=0)";

                SqlCommand cmd = new SqlCommand(strsql, conn);
                cmd.Parameters.Add(new SqlParameter("@id", SqlDbType.NVarChar));
                cmd.Parameters["@id"].Value = voucherId;
                cmd.Parameters.Add(new SqlParameter("@code", SqlDbType.NVarChar));
                cmd.Parameters["@code"].Value = voucherCode;
                cmd.Parameters.Add(new SqlParameter("@type", SqlDbType.NVarChar));
                cmd.Parameters["@type"].Value = voucherType;
                cmd.Parameters.Add(new SqlParameter("@accId", SqlDbType.NVarChar));
                cmd.Parameters["@accId"].Value = accId;
                conn.Open();

                SqlDataReader reader = cmd.ExecuteReader();
                string operatorId = string.Empty;
                if (reader.Read())
                {
                    if (reader["OperatorId"] != null)
                    {
                        // A database NULL in OperatorId converts to an empty string, the same
                        // result as when no row is found.
                        operatorId = reader["OperatorId"].ToString();
                    }
                }
                return operatorId;
            }
            catch
            {
                // The connection is closed here and again in finally before the exception
                // propagates.
                conn.Close();
                throw;
            }
            finally
            {
                conn.Close();
            }

        }
    }
}
