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
	/// Moves BG_State rows between the edit and submit states and checks the related forms of a
	/// version before submitting or cancelling.
	/// </summary>
	public class MakingSubmitAccess : AccessBase
	{
		public MakingSubmitAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		/// <summary>
		/// Holds the reason after SubmitBudget or CancelSubmit returns false.
		/// </summary>
		public string ShareString { get; set; }

		/// <summary>
		/// 提交：编制状态的预算表改为提交状态，记下提交人与日期
		/// </summary>
		public bool SubmitBudget(string versionCode, string formCode, string organCode, string timeStamp, string submit)
		{
			// The old-state test sits in the update's where clause (@p3 = Edit), so a row that is
			// not in edit state updates nothing and the method returns false with a message. No
			// separate read is needed.
			if (Execute("update BG_State set iState=@p4, cSubmit=@p5, dSubmitDate=getdate() where cVersionCode=@p0 and cFormCode=@p1 and cOrganCode=@p2 and iState=@p3",
				versionCode, formCode, organCode, (int)BGEnum.FormStatusEnum.Edit, (int)BGEnum.FormStatusEnum.Submit, submit) > 0)
				return true;
			ShareString = "预算表[" + formCode + "]机构[" + organCode + "]不是编制状态，不能提交";
			return false;
		}

		/// <summary>
		/// 取消提交：提交状态退回编制状态
		/// </summary>
		public bool CancelSubmit(string versionCode, string formCode, string organCode, string timeStamp)
		{
			// Cancelling clears cSubmit but leaves dSubmitDate as it was.
			if (Execute("update BG_State set iState=@p4, cSubmit='' where cVersionCode=@p0 and cFormCode=@p1 and cOrganCode=@p2 and iState=@p3",
				versionCode, formCode, organCode, (int)BGEnum.FormStatusEnum.Submit, (int)BGEnum.FormStatusEnum.Edit) > 0)
				return true;
			ShareString = "预算表[" + formCode + "]机构[" + organCode + "]不是提交状态，不能取消提交";
			return false;
		}

		/// <summary>
		/// 后置预算表(引号括起、逗号分隔)都还没有提交
		/// </summary>
		public bool CancelSubmitCheck(string versionCode, string formCodes, string organCode)
		{
			ArrayList values = new ArrayList();
			values.Add(versionCode);
			values.Add(organCode);
			values.Add((int)BGEnum.FormStatusEnum.Submit);
			// iState >= Submit counts submitted and every higher state number. The method returns
			// true only when none of the listed forms has such a row.
			return !Exists("select count(*) from BG_State where cVersionCode=@p0 and cOrganCode=@p1 and iState>=@p2 and cFormCode in " + InList(SqlList(formCodes), values), values.ToArray());
		}

		/// <summary>
		/// 这些预算表(引号括起、逗号分隔)中在该版本有编制状态的，同样的格式；formCode 本身不算
		/// </summary>
		public string SubmitCheckForInput(string versionCode, string formCode, string formCodes)
		{
			ArrayList values = new ArrayList();
			values.Add(versionCode);
			values.Add(formCode);
			// This selects every listed form, other than formCode, that has any BG_State row in
			// the version, whatever its iState.
			ArrayList found = Column(Query("select distinct cFormCode from BG_State where cVersionCode=@p0 and cFormCode<>@p1 and cFormCode in " + InList(SqlList(formCodes), values), values.ToArray()));
			string[] quoted = new string[found.Count];
			for (int i = 0; i < quoted.Length; i++)
				quoted[i] = "'" + Str(found[i]).Replace("'", "''") + "'";
			return string.Join(",", quoted);
		}

		/// <summary>
		/// 机构(逗号分隔)可批量提交的预算表：处于编制状态的
		/// </summary>
		public ArrayList GetFormCodeListForBatchSubmit(string organCodes)
		{
			ArrayList values = new ArrayList();
			values.Add((int)BGEnum.FormStatusEnum.Edit);
			// The organ codes are split on ',' without trimming, so "01, 02" yields " 02". The
			// edit state is @p0, ahead of the organ list.
			return Column(Query("select distinct cFormCode from BG_State where iState=@p0 and cOrganCode in " + InList(organCodes.Split(','), values) + " order by cFormCode", values.ToArray()));
		}
	}
}
