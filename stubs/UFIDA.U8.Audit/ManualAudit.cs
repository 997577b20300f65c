// Stand-in for the workflow/audit engine's business service (UFIDA.U8.Audit.BusinessService): no
// workflow engine runs here. A voucher's audit history is read from the workflow database (table WFAudit)
// that the audit context names; the audit calls fail with that message.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using UFIDA.U8.Audit.BusinessInfo;

namespace UFIDA.U8.Audit.BusinessService
{
	public partial class ManualAudit
	{
		private readonly AuditContext context;

		public ManualAudit(AuditContext context)
		{
			this.context = context;
		}

		public List<AuditItemInfo> GetAuditedItemsByVoucher(string voucherId, string voucherType)
		{
			List<AuditItemInfo> items = new List<AuditItemInfo>();
			using (SqlConnection conn = new SqlConnection(Utility.BuildSqlConnectionString(context.WFConnectionString)))
			{
				SqlCommand cmd = new SqlCommand("SELECT TaskId, TaskName, VoucherId, VoucherCode, OperatorName, OperationDate, Opinion, [Action]"
					+ " FROM WFAudit WHERE VoucherId = @id AND VoucherType = @type AND AccountId = @accId ORDER BY OperationDate", conn);
				cmd.Parameters.AddWithValue("@id", voucherId);
				cmd.Parameters.AddWithValue("@type", voucherType);
				cmd.Parameters.AddWithValue("@accId", context.AccountId);
				conn.Open();
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						AuditItemInfo item = new AuditItemInfo();
						item.TaskId = Convert.ToString(reader["TaskId"]);
						item.TaskName = Convert.ToString(reader["TaskName"]);
						item.VoucherId = Convert.ToString(reader["VoucherId"]);
						item.VoucherCode = Convert.ToString(reader["VoucherCode"]);
						item.OperatorName = Convert.ToString(reader["OperatorName"]);
						item.OperationDate = Convert.ToDateTime(reader["OperationDate"]);
						item.Opinion = Convert.ToString(reader["Opinion"]);
						item.Action = Convert.ToInt32(reader["Action"]);
						items.Add(item);
					}
				}
			}
			return items;
		}

		public bool UnAudit(string voucherId, string voucherCode, string voucherType, string accountId, string year)
		{
			throw new InvalidOperationException(UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy.NoEngine);
		}
	}
}
