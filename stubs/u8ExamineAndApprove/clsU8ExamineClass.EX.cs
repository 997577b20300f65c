// Stand-in for the approval-flow COM engine (u8ExamineAndApprove.clsU8ExamineClass): the flow level
// the export vouchers ask about. No approval flow runs here, so no step was taken back.
namespace u8ExamineAndApprove
{
	public partial class clsU8ExamineClass
	{
		/// <summary>True once the last step taken back reopened the flow's first level; nothing is taken back here.</summary>
		public bool IsFirstAudit
		{
			get { return false; }
		}
	}
}
