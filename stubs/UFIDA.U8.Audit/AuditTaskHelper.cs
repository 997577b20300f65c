// Stand-in for the workflow/audit engine's task helper (UFIDA.U8.Audit.BusinessService): the tasks, messages, keys
// and plug-ins of vouchers under audit are the engine's, and no workflow engine runs here, so every call fails
// with that message.
using System.Collections.Generic;
using SelsaRo.U8.Framework.LoginContext;
using UFIDA.U8.Audit.BusinessInfo;
using UFIDA.U8.WorkFlow.WorkList.Common;

namespace UFIDA.U8.Audit.BusinessService
{
	public partial class AuditTaskHelper
	{
		public AuditTaskHelper(AuditContext auditCtx)
		{
		}

		public static List<VoucherInfo> GetVoucherInfoListFromPrimBizData(string primBizData) { throw Utility.NoEngine(); }

		public static List<AuditInfoContainer> GetAuditInfoContainers(List<AuditInfoContainer> containers, bool inTaskList, bool isBatch) { throw Utility.NoEngine(); }

		public static List<BizParameterInfo> AppendBizPrameters(List<BizParameterInfo> target, List<BizParameterInfo> source) { throw Utility.NoEngine(); }

		public static List<BizParameterInfo> GetBizPrametersFromBizInfo(string voucherId, string voucherType, string keySet) { throw Utility.NoEngine(); }

		public static List<BizParameterInfo> GetBizPrametersFromMessageInfo(string voucherId, string voucherType, string keySet) { throw Utility.NoEngine(); }

		public static string BuilKeySet(List<BizParameterInfo> parameters) { throw Utility.NoEngine(); }

		public static string BuildAuditAction(AuditAction action, string opinion) { throw Utility.NoEngine(); }

		public static bool ApplyFunctionAuth(string primBizData, CalledContext calledCtx, string authKey) { throw Utility.NoEngine(); }

		public static void RevokeFunctionAuth(string primBizData, CalledContext calledCtx, string authKey) { throw Utility.NoEngine(); }

		public List<TaskItem> GetTaskItems(List<VoucherInfo> vouchers) { throw Utility.NoEngine(); }

		public TaskItem GetTaskItem(string taskId) { throw Utility.NoEngine(); }

		public TaskItem GetTaskItem(string voucherId, string voucherType, string voucherCode) { throw Utility.NoEngine(); }

		public MessageTypeInfo ParseMessageType(TaskItem task) { throw Utility.NoEngine(); }

		public List<BizParameterInfo> ParseBizPriParameter(TaskItem task) { throw Utility.NoEngine(); }

		public List<PluginInfo> GetPluginInfoFromTask(TaskItem task) { throw Utility.NoEngine(); }
	}
}
