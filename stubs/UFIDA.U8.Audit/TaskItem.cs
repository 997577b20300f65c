// Stand-in for the workflow engine's work-list task (UFIDA.U8.WorkFlow.WorkList.Common).
namespace UFIDA.U8.WorkFlow.WorkList.Common
{
	public partial class TaskItem
	{
		public string TaskID;
		public string TaskName;
		public string ProcessInstanceID;
		public string ActivityInstanceID;
		public string VoucherID;
		public string VoucherType;
		public string VoucherCode;
		public string UserID;
	}
}
