// Stand-in for the approval-flow COM engine (u8ExamineAndApprove.clsU8ExamineClass) that the budget
// regulate rules drive; no approval engine runs here. init keeps the login; no approval flow is
// defined on this machine, so NeedEAFControl/EAONeedEAFControl answer false and the callers take
// their path for bills without approval control. The stream calls report that no engine is present.
namespace u8ExamineAndApprove
{
	public partial class clsU8ExamineClass
	{
		private const string NoEngine = "no approval-flow engine on this machine";
		private object login;
		private int errNum;
		private string errDescript = "";

		public int ErrNum
		{
			get { return errNum; }
		}

		public string ErrDescript
		{
			get { return errDescript; }
		}

		/// <summary>True once the last submitted step closed the flow; nothing is submitted here.</summary>
		public bool IsLastAudit
		{
			get { return false; }
		}

		public void init(ref object login)
		{
			this.login = login;
		}

		public bool NeedEAFControl(ref string flowId, ref string itemCode, ref string sysCode)
		{
			return false;
		}

		public bool EAONeedEAFControl(ref string flowId, ref string sysCode)
		{
			return false;
		}

		public bool LoadEAUI(ref string flowId, ref string itemCode, ref string procId, ref string sysCode, ref bool showUI, ref string refInfo)
		{
			return Fail();
		}

		public bool GetEASInfo(ref string flowId, ref string itemCode, int infoType, ref object value, ref string sysCode)
		{
			value = null;
			return Fail();
		}

		public bool GetEAConstrain(ref string flowId, ref string procId, ref string phaseCode, ref string refInfo, ref string organCodes, ref string sysCode)
		{
			return Fail();
		}

		public bool GetEAOConstrain(ref string flowId, ref string procId, ref string sysCode)
		{
			return Fail();
		}

		public bool Initialize_EA_Stream(ref ADODB.Connection conn, ref string refInfo, ref string itemCode, ref string phaseCode)
		{
			return Fail();
		}

		public bool submit_EA_Stream(ref ADODB.Connection conn, ref string flowId, ref string itemCode, ref string refInfo, ref string sysCode)
		{
			return Fail();
		}

		public bool Delete_EA_Stream(ref ADODB.Connection conn, ref string flowId, ref string itemCode, ref string sysCode)
		{
			return Fail();
		}

		private bool Fail()
		{
			errNum = 1;
			errDescript = NoEngine;
			return false;
		}
	}
}
