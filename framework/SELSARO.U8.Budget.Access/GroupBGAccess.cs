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
	/// Reads and writes the interaction log in BG_MutualLog. It builds new log rows and records the
	/// error message when a batch delete fails.
	/// </summary>
	public class GroupBGAccess : AccessBase
	{
		public GroupBGAccess(LoginData login)
			: base(login)
		{
		}

		public GroupBGAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		/// <summary>
		/// 互动日志在 BG_MutualLog 中
		/// </summary>
		protected override string TableName
		{
			// With this override, the base Find, Save and Remove calls in this class act on
			// BG_MutualLog.
			get { return "BG_MutualLog"; }
		}

		public bool InsertMutualLog(SELSARO.U8.Budget.Common.Data.MutualLogData myNewMutualLog)
		{
			Save(myNewMutualLog);
			return true;
		}

		/// <summary>
		/// 新的一条互动日志(未写入)：操作机构、日期、类型、下发目标(邮件或方案)、审核权限、文件名、版本列表、备注，操作员为登录用户
		/// </summary>
		public SELSARO.U8.Budget.BO.MutualLogData CreateMutalLogData(string OrganCode, string date, string OperType, string Email, int p4, string filesName, string versionList, string note)
		{
			// The row is only added to the returned data set and nothing is written; pass the
			// result to InsertMutualLog to store it.
			MutualLogData data = new MutualLogData();
			DataRow row = data.Tables[MutualLogData.MULUALLOG_TABLE].NewRow();
			DateTime operateDate;
			row[MutualLogData.GUID] = Guid.NewGuid().ToString();
			row[MutualLogData.ORGAN_CODE] = OrganCode;
			// If the date string does not parse, the current time is used as the operate date,
			// while the raw string is still kept as the login date.
			row[MutualLogData.OPERATE_DATE] = DateTime.TryParse(date, out operateDate) ? operateDate : DateTime.Now;
			row[MutualLogData.LOGIN_DATE] = date;
			row[MutualLogData.OP_TYPE] = OperType;
			row[MutualLogData.EMAIL] = Email;
			row[MutualLogData.AUDIT_AUTH] = p4;
			row[MutualLogData.FILESNAME] = filesName;
			// Each log row gets a new GUID and a new stamp, so two calls with the same arguments
			// still give distinct rows.
			row[MutualLogData.STAMP] = NewStamp();
			row[MutualLogData.Version] = versionList;
			row[MutualLogData.Note] = note;
			// Without a login the operator is left empty.
			row[MutualLogData.Operater] = LoginInfo == null ? "" : LoginInfo.UserName;
			data.Tables[MutualLogData.MULUALLOG_TABLE].Rows.Add(row);
			return data;
		}

		public string Down_Mail(int p0, string OrganCode, string cEmail, string date, string context, string auditAuth, string fileName)
		{
			// Down_Mail, Down, Up_Mail and Up each filter on all of their arguments and return the
			// first value found as a string.
			return Str(First(Find("iP0", p0, "cOrganCode", OrganCode, "cEmail", cEmail, "cDate", date, "cContext", context, "cAuditAuth", auditAuth, "cFileName", fileName)));
		}

		public string Down(int p0, string OrganCode, string date, string context, string URL, string auditAuth)
		{
			return Str(First(Find("iP0", p0, "cOrganCode", OrganCode, "cDate", date, "cContext", context, "cURL", URL, "cAuditAuth", auditAuth)));
		}

		public string Up_Mail(int p0, string receiveOrgCode, string strMessage, string date, string cEmail, string fileName)
		{
			return Str(First(Find("iP0", p0, "cReceiveOrgCode", receiveOrgCode, "cMessage", strMessage, "cDate", date, "cEmail", cEmail, "cFileName", fileName)));
		}

		public string Up(int p0, string receiveOrgCode, string strMessage, string date, string URL)
		{
			return Str(First(Find("iP0", p0, "cReceiveOrgCode", receiveOrgCode, "cMessage", strMessage, "cDate", date, "cURL", URL)));
		}

		public void InsertMutualLog(SELSARO.U8.Budget.BO.MutualLogData objMutualLog)
		{
			Save(objMutualLog);
		}

		/// <summary>
		/// 上次删除互动日志时的出错信息
		/// </summary>
		public string ShareString { get; set; }

		/// <summary>
		/// 这些机构(逗号分隔，空为全部)的互动日志
		/// </summary>
		public MutualLogData GetMutualLogList(string organCodes)
		{
			MutualLogData data = new MutualLogData();
			ArrayList values = new ArrayList();
			// An empty organCodes means no filter. Otherwise each comma-separated code becomes its
			// own parameter through InList. A null string throws on Split.
			string where = organCodes == "" ? "" : " where cOrganCode in " + InList(organCodes.Split(','), values);
			// Newest entries come first.
			FillInto(data.Tables[MutualLogData.MULUALLOG_TABLE], "select * from BG_MutualLog" + where + " order by dOperateDate desc", values.ToArray());
			return data;
		}

		/// <summary>
		/// 机构最近一次该类操作的日志
		/// </summary>
		public MutualLogData GetLastMutualLogData(string organCode, string opType)
		{
			MutualLogData data = new MutualLogData();
			// "top 1" with descending date returns at most one row; if nothing matches, the table
			// stays empty.
			FillInto(data.Tables[MutualLogData.MULUALLOG_TABLE], "select top 1 * from BG_MutualLog where cOrganCode=@p0 and cOpType=@p1 order by dOperateDate desc", organCode, opType);
			return data;
		}

		/// <summary>
		/// 删去日志中的各行(按 cGLId)
		/// </summary>
		public bool DelMutalLogData(MutualLogData data)
		{
			try
			{
				InTransaction(delegate
				{
					// Every row is deleted by its GUID inside a single transaction.
					foreach (DataRow row in data.Tables[MutualLogData.MULUALLOG_TABLE].Rows)
						Execute("delete from BG_MutualLog where cGLId=@p0", row[MutualLogData.GUID]);
				});
				return true;
			}
			catch (SqlException e)
			{
				// Only SqlException is caught: its message goes into ShareString and the method
				// returns false. Other exceptions are passed on to the caller.
				ShareString = e.Message;
				return false;
			}
		}
	}
}
