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
	/// Moves budget forms through the audit step in BG_State and keeps the records that go with an
	/// audit. Single-form audit and cancel go through SetState, which updates a row only while it
	/// is still in the expected state; when no row matches, SetState leaves a reason in
	/// ShareString. The batch variants build an IN list of form codes. Two checks count predecessor
	/// or successor forms. StateList builds the lists of forms awaiting audit or already audited,
	/// turning the state and source codes into text. Audit details are read from BG_State or
	/// BG_GroupState, and snapshot files of a form are kept in BG_FormDataFile, keyed by version,
	/// form, organ and save time.
	/// </summary>
	public class MakingAuditingAccess : AccessBase
	{
		public MakingAuditingAccess(LoginData login)
			: base(login)
		{
		}

		public MakingAuditingAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		/// <summary>
		/// SetState sets this to the message of the last single-form audit or cancel that found the
		/// form in the wrong state; a success does not clear it, so read it only right after a
		/// false result.
		/// </summary>
		public string ShareString { get; set; }

		/// <summary>
		/// AuditingIdea strips the leading " from BG_State" from this text and reuses only the
		/// where clause.
		/// </summary>
		private const string StateOf = " from BG_State where cVersionCode=@p0 and cFormCode=@p1 and cOrganCode=@p2";

		/// <summary>
		/// 前置预算表(引号括起、逗号分隔)在该版本、机构有编制状态，需要再查它们是否都已审核
		/// </summary>
		public bool AuditingCheck(string versionCode, string formBefore, string organCode)
		{
			// Version and organ go in first so they hold @p0 and @p1 before the form list is added
			// to the same values.
			ArrayList values = new ArrayList();
			values.Add(versionCode);
			values.Add(organCode);
			// Counts BG_State rows of this version and organ for any listed predecessor form,
			// whatever their state.
			return Exists("select count(*) from BG_State where cVersionCode=@p0 and cOrganCode=@p1 and cFormCode in " + InList(SqlList(formBefore), values), values.ToArray());
		}

		/// <summary>
		/// 审核：已提交的预算表改为审核状态，记下审核人与日期
		/// </summary>
		public bool DoAuditing(string versionCode, string formCode, string organCode, string timeStamp, string auditor)
		{
			// SetState receives @p3 = Submit (the state the form must still have), @p4 = Audit
			// (the new state) and @p5 = auditor, so a form that is already audited or still being
			// compiled is not updated and the call returns false.
			return SetState("update BG_State set iState=@p4, cAuditor=@p5, dAuditDate=getdate()" + Where, versionCode, formCode, organCode,
				BGEnum.FormStatusEnum.Submit, BGEnum.FormStatusEnum.Audit, auditor, "预算表不是提交状态，不能审核");
		}

		/// <summary>
		/// 审核意见
		/// </summary>
		public bool AuditingIdea(string versionCode, string formCode, string organCode, string idea, string timeStamp)
		{
			// After the Replace the clause is " where cVersionCode=@p0 and cFormCode=@p1 and
			// cOrganCode=@p2", so the opinion is written in any state; the result is true when at
			// least one row was updated.
			return Execute("update BG_State set cAuditIdea=@p3" + StateOf.Replace(" from BG_State", ""), versionCode, formCode, organCode, idea) > 0;
		}

		/// <summary>
		/// 取消审核：审核状态退回提交状态
		/// </summary>
		public bool CancelAuditing(string versionCode, string formCode, string organCode, string timeStamp)
		{
			// Here @p3 = Audit and @p4 = Submit; the literal '' blanks the auditor, and the null
			// person fills @p5, which this statement does not use.
			return SetState("update BG_State set iState=@p4, cAuditor=''" + Where, versionCode, formCode, organCode,
				BGEnum.FormStatusEnum.Audit, BGEnum.FormStatusEnum.Submit, null, "预算表不是审核状态，不能取消审核");
		}

		/// <summary>
		/// 后置预算表(引号括起、逗号分隔)都还没有审核
		/// </summary>
		public bool CancelAuditingCheck(string versionCode, string formAfter, string organCode)
		{
			ArrayList values = new ArrayList();
			values.Add(versionCode);
			values.Add(organCode);
			// A listed successor form at Audit or any later state (iState >= Audit) blocks
			// cancelling, so the method returns true only when no such form is found.
			values.Add((int)BGEnum.FormStatusEnum.Audit);
			return !Exists("select count(*) from BG_State where cVersionCode=@p0 and cOrganCode=@p1 and iState>=@p2 and cFormCode in " + InList(SqlList(formAfter), values), values.ToArray());
		}

		/// <summary>
		/// 批量审核这些预算表(引号括起、逗号分隔)：只有 iCount 张全部从提交状态审核时才成功
		/// </summary>
		public bool BatchAuditing(string versionCode, string formCode, string organCode, string auditor, int iCount)
		{
			// The five fixed values fill @p0 to @p4 in this order: version, organ, new state
			// Audit, auditor, required state Submit.
			ArrayList values = new ArrayList();
			values.Add(versionCode);
			values.Add(organCode);
			values.Add((int)BGEnum.FormStatusEnum.Audit);
			values.Add(auditor);
			values.Add((int)BGEnum.FormStatusEnum.Submit);
			string sql = "update BG_State set iState=@p2, cAuditor=@p3, dAuditDate=getdate() where cVersionCode=@p0 and cOrganCode=@p1 and iState=@p4 and cFormCode in "
				+ InList(SqlList(formCode), values);
			bool done = false;
			InTransaction(delegate
			{
				// Every listed form must move from Submit or the batch fails. With iCount 3 and
				// only two listed forms still in Submit, Execute reports 2, the exception is
				// thrown inside the transaction block and done is never set.
				if (Execute(sql, values.ToArray()) != iCount)
					throw new AppException("Making.BatchAuditing", 0);
				done = true;
			});
			return done;
		}

		/// <summary>
		/// 这些预算表(引号括起、逗号分隔)中提交待审的张数
		/// </summary>
		public int BatchFormCount(string versionCode, string formCode, string organCode)
		{
			ArrayList values = new ArrayList();
			values.Add(versionCode);
			values.Add(organCode);
			values.Add((int)BGEnum.FormStatusEnum.Submit);
			// Counts only the listed forms in Submit, the state that BatchAuditing requires.
			return Convert.ToInt32(Scalar("select count(*) from BG_State where cVersionCode=@p0 and cOrganCode=@p1 and iState=@p2 and cFormCode in "
				+ InList(SqlList(formCode), values), values.ToArray()));
		}

		/// <summary>
		/// 机构(及下级)提交待审的预算表
		/// </summary>
		public DataTable GetBatchAuditingList(string versionCode, string organCode)
		{
			return StateList(versionCode, organCode, BGEnum.FormStatusEnum.Submit);
		}

		/// <summary>
		/// 机构(及下级)已审核、可取消审核的预算表
		/// </summary>
		public DataTable GetBatchCancelAuditingList(string versionCode, string organCode)
		{
			return StateList(versionCode, organCode, BGEnum.FormStatusEnum.Audit);
		}

		/// <summary>
		/// organCode + "%" matches the organ and every code that starts with it, so "01" also
		/// returns rows of "0101". The inner join drops forms with no BG_Form row, and the left
		/// join keeps rows whose organ is missing, with cOrganName as DBNull.
		/// </summary>
		private DataTable StateList(string versionCode, string organCode, BGEnum.FormStatusEnum state)
		{
			DataTable table = Query("select s.cFormCode, f.cFormName, s.cOrganCode, o.cOrganName, s.iState, f.iSource from BG_State s"
				+ " inner join BG_Form f on s.cFormCode=f.cFormCode left join BG_Organ o on s.cOrganCode=o.cOrganCode"
				+ " where s.cVersionCode=@p0 and s.cOrganCode like @p1 and s.iState=@p2 order by s.cOrganCode, s.cFormCode", versionCode, organCode + "%", (int)state);
			// 状态与来源列以文字显示
			table.Columns["iState"].ReadOnly = false;
			// Each numeric column is replaced by a string column of the same name and position.
			// For iState at ordinal 4, "iState_" is added at the end and filled with Str of each
			// value; the original is then removed, and the new column is renamed and moved back to
			// ordinal 4.
			foreach (string name in new string[] { "iState", "iSource" })
			{
				DataColumn column = table.Columns[name];
				int ordinal = column.Ordinal;
				DataColumn text = new DataColumn(name + "_", typeof(string));
				table.Columns.Add(text);
				foreach (DataRow row in table.Rows)
					row[text] = Str(row[column]);
				// The original column is removed before the rename because a table cannot hold two
				// columns named iState at once.
				table.Columns.Remove(column);
				text.ColumnName = name;
				text.SetOrdinal(ordinal);
			}
			return table;
		}

		private const string Where = " where cVersionCode=@p0 and cFormCode=@p1 and cOrganCode=@p2 and iState=@p3";

		/// <summary>
		/// 状态从 from 改为 to；没有处于 from 的预算表时记下原因
		/// </summary>
		private bool SetState(string sql, string versionCode, string formCode, string organCode, BGEnum.FormStatusEnum from, BGEnum.FormStatusEnum to, string person, string notInState)
		{
			// Parameters map as @p0 version, @p1 form, @p2 organ, @p3 from, @p4 to, @p5 person;
			// any updated row counts as success.
			if (Execute(sql, versionCode, formCode, organCode, (int)from, (int)to, person) > 0)
				return true;
			ShareString = notInState;
			return false;
		}

		/// <summary>
		/// 审核信息：审核人、审核日期、审核意见；集团审核时取集团的审核；没有时为 null
		/// </summary>
		public Array GetAuditingInfo(string versionCode, string formCode, string organCode, bool isGroup)
		{
			// isGroup reads BG_GroupState instead of BG_State. An empty organCode makes the organ
			// test true for every row, and since there is no order by, which of several matching
			// rows comes first is not fixed.
			DataTable table = Query("select cAuditor, dAuditDate, cAuditIdea from " + (isGroup ? "BG_GroupState" : "BG_State")
				+ " where cVersionCode=@p0 and cFormCode=@p1 and (@p2='' or cOrganCode=@p2)", versionCode, formCode, organCode);
			if (table.Rows.Count == 0)
				return null;
			// All three values go through Str, so the audit date comes back as text.
			return new string[] { Str(table.Rows[0][0]), Str(table.Rows[0][1]), Str(table.Rows[0][2]) };
		}

		/// <summary>
		/// 审核时存下的预算表文件(Cell)
		/// </summary>
		public bool AuditingFileSave(string versionCode, string formCode, string organCode, byte[] file)
		{
			// The save time from DateTime.Now is part of the row's key, so each save inserts a new
			// row; the method returns true once the insert has run.
			Execute("insert into BG_FormDataFile (cVersionCode, cFormCode, cOrganCode, dDate, cFile) values (@p0, @p1, @p2, @p3, @p4)",
				versionCode, formCode, organCode, DateTime.Now, file);
			return true;
		}

		/// <summary>
		/// 某日存下的文件，没有时为 null
		/// </summary>
		public byte[] AuditingFileLoad(string versionCode, string formCode, string organCode, string date)
		{
			// The date string is parsed by Convert.ToDateTime and compared for equality, so it
			// must name the stored dDate exactly, as BgFormDataFileDate returns it; a malformed
			// string throws.
			object file = Scalar("select cFile from BG_FormDataFile where cVersionCode=@p0 and cFormCode=@p1 and cOrganCode=@p2 and dDate=@p3",
				versionCode, formCode, organCode, Convert.ToDateTime(date));
			// A missing row and a NULL cFile both give null.
			return file == null || file == DBNull.Value ? null : (byte[])file;
		}

		/// <summary>
		/// 存有文件的日期
		/// </summary>
		public DataSet BgFormDataFileDate(string versionCode, string formCode, string organCode)
		{
			DataSet ds = new DataSet();
			// The dates come back oldest first, in the DataSet's only table.
			ds.Tables.Add(Query("select dDate from BG_FormDataFile where cVersionCode=@p0 and cFormCode=@p1 and cOrganCode=@p2 order by dDate", versionCode, formCode, organCode));
			return ds;
		}

		/// <summary>
		/// 删去这些日期(逗号分隔)的文件
		/// </summary>
		public bool BgFormDataFileDel(string versionCode, string formCode, string organCode, string dateList)
		{
			InTransaction(delegate
			{
				// Blank entries are skipped, so "d1,,d2" deletes two files. All the deletes share
				// one transaction, and an unparsable date throws from Convert.ToDateTime.
				foreach (string date in dateList.Split(','))
				{
					if (date.Trim() != "")
						Execute("delete from BG_FormDataFile where cVersionCode=@p0 and cFormCode=@p1 and cOrganCode=@p2 and dDate=@p3",
							versionCode, formCode, organCode, Convert.ToDateTime(date.Trim()));
				}
			});
			return true;
		}
	}
}
