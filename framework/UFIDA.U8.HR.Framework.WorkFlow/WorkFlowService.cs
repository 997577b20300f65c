using System.Data;
using UFIDA.U8.Audit.BusinessInfo;
using UFIDA.U8.Audit.BusinessService;
using UFIDA.U8.Audit.ServiceProxy;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.WorkFlow.WorkList.Common;
using BizException = UFIDA.U8.HR.Framework.Biz.BizException;

namespace UFIDA.U8.HR.Framework.WorkFlow
{
	/// <summary>
	/// 工作流服务: the HR bills' way through the product's workflow engine (product "HR", the bill's voucher type as the
	/// operation): submitting a bill, finding the user's task on it, agreeing or not, and the bill's audit history.
	/// </summary>
	public class WorkFlowService : BizBase
	{
		public const string ProductId = "HR";

		/// <summary>The status of a bill as shown: 0 未提交, 1 审批中, 2 审批通过, 3 审批未通过.</summary>
		public static string GetStatus(string status)
		{
			switch (DataChecker.ToStr(status).Trim())
			{
				case "0": return "未提交";
				case "1": return "审批中";
				case "2": return "审批通过";
				case "3": return "审批未通过";
				default: return "";
			}
		}

		private AuditContext Context
		{
			get
			{
				AuditContext context = Utility.BuildContext(UserSession.GetCalledContext());
				if (context == null)
					throw new BizException("无法取得工作流的登录信息。");
				return context;
			}
		}

		/// <summary>Hands the bill to the workflow engine; a refusal throws its message.</summary>
		public void Submit(string voucherId, string voucherType)
		{
			bool enableFlow = false;
			string failMessage = "";
			if (!new AuditServiceProxy().SubmitApplicationMessage(ProductId, voucherType, voucherId, UserSession.GetCalledContext(), ref enableFlow, ref failMessage))
				throw new BizException(failMessage);
		}

		/// <summary>The user's task on the bill, or null when the bill's kind has no flow or the user has no task.</summary>
		public TaskItem GetTaskItem(string voucherId, string voucherCode, string voucherType)
		{
			string message = "";
			if (!new AuditServiceProxy().IsFlowEnabled(ProductId, voucherType, UserSession.GetCalledContext(), ref message))
				return null;
			return new AuditTaskHelper(Context).GetTaskItem(voucherId, voucherType, voucherCode);
		}

		/// <summary>Agrees to (or refuses) the bill with the opinion given, as the user's task on it.</summary>
		public void Audit(AuditAction action, string voucherId, string voucherCode, string voucherType, string opinion)
		{
			TaskItem task = GetTaskItem(voucherId, voucherCode, voucherType);
			if (task == null)
				throw new BizException("该单据没有您的审批任务。");
			AuditItemInfo item = new AuditItemInfo();
			item.TaskId = task.TaskID;
			item.VoucherId = voucherId;
			item.VoucherCode = voucherCode;
			item.VoucherType = voucherType;
			item.Action = (int)action;
			item.Opinion = opinion;
			item.OperatorId = UserSession.Operator;
			string bizData = "";
			string error = "";
			if (!new AuditHelper().Audit("", item, ref bizData, UserSession.GetCalledContext(), ref error, false, ""))
				throw new BizException(error);
		}

		/// <summary>The bill's audit history: task, operator, date, opinion and action of each audit.</summary>
		public DataTable GetAuditHistory(string voucherType, string voucherId)
		{
			DataTable history = new DataTable();
			history.Columns.Add("TaskName");
			history.Columns.Add("OperatorName");
			history.Columns.Add("OperationDate", typeof(System.DateTime));
			history.Columns.Add("Opinion");
			history.Columns.Add("Action");
			foreach (AuditItemInfo item in new ManualAudit(Context).GetAuditedItemsByVoucher(voucherId, voucherType))
				history.Rows.Add(item.TaskName, item.OperatorName, item.OperationDate, item.Opinion, ActionText(item.Action));
			return history;
		}

		public static string ActionText(int action)
		{
			switch ((AuditAction)action)
			{
				case AuditAction.Submit: return "提交";
				case AuditAction.Approve: return "同意";
				case AuditAction.Reject: return "不同意";
				default: return "意见";
			}
		}
	}
}
