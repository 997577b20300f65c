// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// Checks and carries out the release of a budget version. Release moves the version's audited
	/// forms of one form type, input or execution, to Execute in BG_State, and cancel moves them
	/// back to Audit. ReleaseCheck counts the forms still below Audit and leaves the reason for
	/// refusing in ShareString.
	/// </summary>
	public class MakingReleaseAccess : AccessBase
	{
		public MakingReleaseAccess(LoginData login)
			: base(login)
		{
		}

		public MakingReleaseAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.BGEnum.FormType FormType { get; set; }

		public System.Data.DataTable GetExecuteVersion()
		{
			return Find();
		}

		/// <summary>
		/// 上次发布或取消发布不成功的原因
		/// </summary>
		public string ShareString { get; set; }

		/// <summary>
		/// 版本的预算表(录入或执行)都已审核，可以发布
		/// </summary>
		public bool ReleaseCheck(string versionCode, bool isInput)
		{
			// isInput picks FormType.Input or FormType.Exec, and s.iState<@p2 counts the forms not
			// yet at Audit; two such forms give the message with 2 and a false result.
			int notAudited = Convert.ToInt32(Scalar("select count(*) from BG_State s inner join BG_Form f on s.cFormCode=f.cFormCode"
				+ " where s.cVersionCode=@p0 and f.iFormType=@p1 and s.iState<@p2", versionCode, (int)(isInput ? BGEnum.FormType.Input : BGEnum.FormType.Exec), (int)BGEnum.FormStatusEnum.Audit));
			// An empty string means the version passed the check.
			ShareString = notAudited == 0 ? "" : "版本中还有" + notAudited + "张预算表没有审核，不能发布";
			return notAudited == 0;
		}

		/// <summary>
		/// 发布版本：各预算表状态改为执行
		/// </summary>
		public bool ReleaseBudget(string versionCode, bool isInput)
		{
			// Returns true even when no form was in Audit.
			SetState(versionCode, isInput, BGEnum.FormStatusEnum.Audit, BGEnum.FormStatusEnum.Execute);
			return true;
		}

		/// <summary>
		/// 取消发布：执行状态的预算表退回审核状态
		/// </summary>
		public bool CancelRelease(string versionCode, bool isInput)
		{
			SetState(versionCode, isInput, BGEnum.FormStatusEnum.Execute, BGEnum.FormStatusEnum.Audit);
			return true;
		}

		private void SetState(string versionCode, bool isInput, BGEnum.FormStatusEnum from, BGEnum.FormStatusEnum to)
		{
			// @p1 is the form type, @p2 the required state and @p3 the new state; forms in other
			// states or of the other type are left as they are, and zero matches is not an error.
			Execute("update BG_State set iState=@p3 where cVersionCode=@p0 and iState=@p2 and cFormCode in (select cFormCode from BG_Form where iFormType=@p1)",
				versionCode, (int)(isInput ? BGEnum.FormType.Input : BGEnum.FormType.Exec), (int)from, (int)to);
		}
	}
}
