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
	/// Works with regulation bills through the connection-string base. Methods that take the
	/// caller's connection and transaction first bind a command to them with Use, so their
	/// statements run inside that transaction.
	/// </summary>
	public class RegulateAccess : AccessBase
	{
		public RegulateAccess(string connectionString)
			: base(connectionString)
		{
		}
	
		/// <summary>
		/// Returns a message to the caller after certain calls: the duplicate bill code from
		/// InsertRegulateForm, or the comma-separated codes that UpdateRegulateAudit could not
		/// update. Other methods do not set it.
		/// </summary>
		public string ShareString { get; set; }

		/// <summary>
		/// 调整单(单头 BG_RegulateBill，调整构成 BG_Regulatebills)，iType 0 为公司调整单、1 为集团调整单
		/// </summary>
		protected override string TableName
		{
			// WriteForm passes this name to Insert for head rows; the content table
			// BG_Regulatebills is always named explicitly in the SQL.
			get { return "BG_RegulateBill"; }
		}

		/// <summary>
		/// 在调用者的事务里删去调整单及其调整构成
		/// </summary>
		public bool DeleteRegulateFormByCode(System.Data.SqlClient.SqlConnection sqlConn, System.Data.SqlClient.SqlTransaction sqlTran, string strBillCode)
		{
			// Binds later statements to the caller's connection and transaction, so both deletes
			// below run inside the caller's transaction.
			Use(new SqlCommand(null, sqlConn, sqlTran));
			Execute("delete from BG_Regulatebills where cBillCode=@p0", strBillCode);
			// Content rows are deleted first, then the head. The result only reports whether a
			// head row was removed, so a code that has content but no head returns false.
			return Remove("cBillCode", strBillCode) > 0;
		}

		/// <summary>
		/// 本单位生成的集团调整单(iType 1)写入
		/// </summary>
		public bool InsertGroupRegulateForm(SELSARO.U8.Budget.Common.Data.RegulateData dsRegulateData)
		{
			WriteForm(dsRegulateData, "");
			return true;
		}

		/// <summary>
		/// 新调整单写入：received 为下级上报来的单据(同号的旧单据先删去)，userName 记为没有制单人的单据的制单人
		/// </summary>
		public bool InsertRegulateForm(SELSARO.U8.Budget.Common.Data.RegulateData ds, bool received, string userName)
		{
			// The duplicate check reads the code of the first head row; an empty head table throws
			// here.
			object billCode = ds.Tables[SELSARO.U8.Budget.Common.Data.RegulateData.InfoTable].Rows[0]["cBillCode"];
			// Received bills skip this check because WriteForm deletes any bill with the same code
			// before inserting. A local bill whose code already exists is refused, and the reason
			// goes to ShareString.
			if (!received && Count("cBillCode", billCode) > 0)
			{
				ShareString = "单据号[" + billCode + "]已存在";
				return false;
			}
			WriteForm(ds, userName);
			return true;
		}

		public bool InsertRegulateForm(SELSARO.U8.Budget.Common.Data.RegulateData regulateData, bool received, object UserName)
		{
			// Overload for a user name passed as an object; Str converts it to a string before
			// delegating.
			return InsertRegulateForm(regulateData, received, Str(UserName));
		}

		/// <summary>
		/// 单头与调整构成按单据号换成给出的(单头只写表里有的列)
		/// </summary>
		private void WriteForm(SELSARO.U8.Budget.Common.Data.RegulateData ds, string userName)
		{
			// Works on a copy, so removing columns does not change the caller's data set.
			// Columns.Remove throws if any of the three columns is missing.
			DataTable info = ds.Tables[SELSARO.U8.Budget.Common.Data.RegulateData.InfoTable].Copy();
			// Dropping these keeps them out of the row handed to Insert. BillsWhere computes
			// cVersionName again on read with a subquery.
			foreach (string shown in new string[] { "cVersionName", "cDepName", "cType" })
				info.Columns.Remove(shown);
			// All head deletes, head inserts and content inserts run inside one InTransaction
			// call.
			InTransaction(delegate
			{
				foreach (DataRow head in info.Rows)
				{
					// The organizer is filled in only when the row has none and a user name was
					// given. Callers that pass "" (the group insert and the update) keep the row's
					// own value.
					if (Str(head["cOrganizer"]) == "" && userName != "")
						head["cOrganizer"] = userName;
					// The old content and head with this code are removed before the insert, which
					// makes the write a replacement. Content rows are not filtered by code below,
					// so every live content row in the set is inserted.
					Execute("delete from BG_Regulatebills where cBillCode=@p0", head["cBillCode"]);
					Remove("cBillCode", head["cBillCode"]);
					Insert(TableName, head);
				}
				foreach (DataRow row in ds.Tables[SELSARO.U8.Budget.Common.Data.RegulateData.ContentTable].Rows)
				{
					// Deleted rows are skipped; reading the fields of a DataRow in the Deleted
					// state throws.
					if (row.RowState != DataRowState.Deleted)
						Insert("BG_Regulatebills", row);
				}
			});
		}

		/// <summary>
		/// 调整单各行的单元格是否已在别的未审核调整单里：占用它的单据号填进该行的 cBillCode，
		/// 按集团审批权限(p1)时已上报集团、还未审批下达的本单位调整单号填进 cBillCode2；读完即为 true
		/// </summary>
		public bool IsUniqueData(System.Data.DataTable dt, bool p1)
		{
			// Adds the result columns as strings if they are missing, so the loop can write into
			// them.
			AddColumns(dt, "cBillCode", "cBillCode2");
			foreach (DataRow dr in dt.Rows)
			{
				// Looks for a bill in state 1 or 2 with the same form, version and organ that
				// touches this row's cell. The head values become @p8..@p10 because BillOfCell
				// puts the eight cell values first.
				dr["cBillCode"] = BillOfCell("BG_RegulateBill", "BG_Regulatebills", " and h.iState in (1, 2) and h.cFormCode=@p8 and h.cVersionCode=@p9 and h.cOrganCode=@p10", dr,
					dr["cFormCode"], dr["cVersionCode"], dr["cOrganCode"]);
				// With p1 false the column is set to "" and no query runs. With p1 true it looks
				// for a bill in the Up state, where the state is @p8 and form, version and organ
				// are @p9..@p11.
				dr["cBillCode2"] = !p1 ? "" : BillOfCell("BG_RegulateBill", "BG_Regulatebills", " and h.iState=@p8 and h.cFormCode=@p9 and h.cVersionCode=@p10 and h.cOrganCode=@p11", dr,
					(int)SELSARO.U8.Budget.BO.BGEnum.RegulateState.Up, dr["cFormCode"], dr["cVersionCode"], dr["cOrganCode"]);
			}
			// Always returns true; callers read conflicts from the added columns.
			return true;
		}

		/// <summary>
		/// 上报的各行是否已在集团版本 p1 里还未审批下达的集团调整单(iType 1，InsertGroupRegulateForm 写入的)中：占用它的单据号填进该行的 cBillCode；读完即为 true
		/// </summary>
		public bool IsUniqueUpData(System.Data.DataTable dtContent, string p1)
		{
			AddColumns(dtContent, "cBillCode");
			foreach (DataRow dr in dtContent.Rows)
			{
				// Considers only group bills (iType 1) of version p1 for the row's organ,
				// excluding states 7 and 8. The form code plays no part in this check.
				dr["cBillCode"] = BillOfCell("BG_RegulateBill", "BG_Regulatebills", " and h.iType=1 and h.iState not in (7, 8) and h.cVersionCode=@p8 and h.cOrganCode=@p9", dr,
					p1, dr["cOrganCode"]);
			}
			return true;
		}

		/// <summary>
		/// Columns that already exist keep their type; only missing ones are added, as strings.
		/// </summary>
		private static void AddColumns(DataTable table, params string[] names)
		{
			foreach (string name in names)
			{
				if (!table.Columns.Contains(name))
					table.Columns.Add(name, typeof(string));
			}
		}

		/// <summary>
		/// 调整单(单头 head、单身 body)中调整该行单元格(项目、指标、三组口径、期间)的第一张单据号，没有时为空；
		/// 单头条件 where 的参数从 @p8 起
		/// </summary>
		private string BillOfCell(string head, string body, string where, DataRow dr, params object[] headValues)
		{
			// This order fixes @p0..@p7: item, target, then the key and code of each of the three
			// calibers. The SQL compares isnull(column,''), so a NULL caliber column matches an
			// empty string.
			ArrayList values = new ArrayList(new object[] { dr["cItemCode"], dr["cTargetCode"], Str(dr["cCaliberKey1"]), Str(dr["cCaliberCode1"]),
				Str(dr["cCaliberKey2"]), Str(dr["cCaliberCode2"]), Str(dr["cCaliberKey3"]), Str(dr["cCaliberCode3"]) });
			values.AddRange(headValues);
			// The period goes last, so its index is values.Count - 1. With three head values the
			// list has 8 + 3 + 1 = 12 entries and the period is @p11; with four head values it is
			// @p12.
			values.Add(dr["iPeriod"]);
			// top 1 with order by h.cBillCode returns the lowest matching bill code.
			return Str(Scalar("select top 1 h.cBillCode from " + head + " h inner join " + body + " b on h.cBillCode=b.cBillCode"
				+ " where b.cItemCode=@p0 and b.cTargetCode=@p1 and isnull(b.cCaliberKey1,'')=@p2 and isnull(b.cCaliberCode1,'')=@p3"
				+ " and isnull(b.cCaliberKey2,'')=@p4 and isnull(b.cCaliberCode2,'')=@p5 and isnull(b.cCaliberKey3,'')=@p6 and isnull(b.cCaliberCode3,'')=@p7"
				+ where + " and b.iPeriod=@p" + (values.Count - 1) + " order by h.cBillCode", values.ToArray()));
		}

		/// <summary>
		/// 调整单的单头与调整构成换成给出的
		/// </summary>
		public bool UpdateRegualteForm(SELSARO.U8.Budget.Common.Data.RegulateData ds)
		{
			WriteForm(ds, "");
			return true;
		}

		/// <summary>
		/// 在调用者的事务里记下提交人：有提交人时为已提交，没有时为编辑中
		/// </summary>
		public bool UpdateRegualteSubmit(System.Data.SqlClient.SqlConnection sqlConn, System.Data.SqlClient.SqlTransaction sqlTran, string strBillCode, string cSubmit)
		{
			Use(new SqlCommand(null, sqlConn, sqlTran));
			// An empty cSubmit puts the bill back to Edit; any other value marks it Submit.
			SELSARO.U8.Budget.BO.BGEnum.RegulateState state = cSubmit == "" ? SELSARO.U8.Budget.BO.BGEnum.RegulateState.Edit : SELSARO.U8.Budget.BO.BGEnum.RegulateState.Submit;
			// Parameters are code @p0, submitter @p1 and state @p2. Returns false when no head row
			// has that code.
			return Execute("update BG_RegulateBill set cSubmit=@p1, iState=@p2 where cBillCode=@p0", strBillCode, cSubmit, (int)state) > 0;
		}

		/// <summary>
		/// 在调用者的事务里记下各行(按 cBillCode)的审批结果(表中其余各列，规则加的 iSaveAudit、cItemCode 除外)；
		/// 没有记下的单据号逗号分隔放进 ShareString
		/// </summary>
		public bool UpdateRegulateAudit(System.Data.SqlClient.SqlConnection sqlConn, System.Data.SqlClient.SqlTransaction sqlTran, System.Data.DataTable dtTemp)
		{
			Use(new SqlCommand(null, sqlConn, sqlTran));
			ArrayList failed = new ArrayList();
			foreach (DataRow dr in dtTemp.Rows)
			{
				// The bill code is always @p0, so the set clauses below are numbered from @p1.
				ArrayList values = new ArrayList(new object[] { dr["cBillCode"] });
				ArrayList sets = new ArrayList();
				foreach (DataColumn col in dtTemp.Columns)
				{
					if (col.ColumnName == "cBillCode" || col.ColumnName == "iSaveAudit" || col.ColumnName == "cItemCode")
						continue;
					// Columns are taken in table order. For example, columns cBillCode, iState,
					// cAuditor, iSaveAudit give "iState=@p1, cAuditor=@p2", with iSaveAudit left
					// out.
					sets.Add(col.ColumnName + "=@p" + values.Count);
					values.Add(dr[col]);
				}
				// A row that updates nothing is recorded as failed, and the loop goes on with the
				// remaining rows.
				if (Execute("update BG_RegulateBill set " + string.Join(", ", (string[])sets.ToArray(typeof(string))) + " where cBillCode=@p0", values.ToArray()) == 0)
					failed.Add(Str(dr["cBillCode"]));
			}
			// Overwritten on every call; empty when all rows were updated.
			ShareString = string.Join(",", (string[])failed.ToArray(typeof(string)));
			return failed.Count == 0;
		}

		/// <summary>
		/// 这些调整单(逗号分隔的单据号)记为已上报
		/// </summary>
		public bool UpdateRegulateUpReportFlag(string strBillCodes)
		{
			ArrayList values = new ArrayList();
			// The state takes @p0. InList adds the bill codes to the same parameter list, after
			// the state.
			values.Add((int)SELSARO.U8.Budget.BO.BGEnum.RegulateState.Up);
			// True when at least one bill was updated.
			return Execute("update BG_RegulateBill set iState=@p0 where cBillCode in " + InList(SqlList(strBillCodes), values), values.ToArray()) > 0;
		}

		public int GetBillState(string strBillCode)
		{
			object value = Scalar("select iState from BG_RegulateBill where cBillCode=@p0", strBillCode);
			// A missing bill and a NULL state both give 0.
			return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
		}

		/// <summary>
		/// 这些调整单(调用者拼好的单据号条件，如 "in ('A','B')")调整后的预算数：各单元的预算行(没有时新行)，
		/// 调整的期间换成调整后的值。isDown 的单据(集团审批下发的)也按单据号取，不另作区分
		/// </summary>
		public SELSARO.U8.Budget.Common.Data.BudgetData GetSaveDataByCode(string sBillCodes, bool isDown, System.Data.SqlClient.SqlCommand sqlCom)
		{
			Use(sqlCom);
			SELSARO.U8.Budget.Common.Data.BudgetData data = new SELSARO.U8.Budget.Common.Data.BudgetData();
			// Maps a cell key to its budget row, so several periods of the same cell, even from
			// different bills, land in one row.
			Hashtable rows = new Hashtable();
			// sBillCodes is spliced right after h.cBillCode, so it must be a complete condition.
			// Ordering by bill code means that when two bills change the same period of a cell,
			// the value from the later code overwrites the earlier one.
			foreach (DataRow cell in Query("select h.cVersionCode, s.* from BG_Regulatebills s inner join BG_RegulateBill h on s.cBillCode=h.cBillCode"
				+ " where h.cBillCode " + sBillCodes + " order by h.cBillCode").Rows)
				CellRow(data.Tables[0], rows, cell)["fPeriod" + cell["iPeriod"]] = cell["fNewValue"];
			return data;
		}

		private static readonly string[] CellColumns = { "cVersionCode", "cItemCode", "cTargetCode", "cCaliberKey1", "cCaliberCode1", "cCaliberKey2", "cCaliberCode2", "cCaliberKey3", "cCaliberCode3" };

		/// <summary>
		/// 调整行所在单元的预算行：先取表中已有的，没有时为新行
		/// </summary>
		private DataRow CellRow(DataTable table, Hashtable rows, DataRow cell)
		{
			object[] values = new object[CellColumns.Length];
			for (int i = 0; i < values.Length; i++)
				values[i] = Str(cell[CellColumns[i]]);
			// The key joins the nine values with a single quote. Version V1, item I1, target T1
			// and six empty calibers give V1'I1'T1'''''' (six quotes).
			string key = string.Join("'", Array.ConvertAll(values, Convert.ToString));
			DataRow row = (DataRow)rows[key];
			if (row != null)
				return row;
			// Reads the stored budget row for this cell; the isnull comparisons treat NULL and ''
			// calibers as equal.
			DataTable stored = Query("select * from BG_FormBgDatas where cVersionCode=@p0 and cItemCode=@p1 and cTargetCode=@p2 and isnull(cCaliberKey1,'')=@p3 and isnull(cCaliberCode1,'')=@p4"
				+ " and isnull(cCaliberKey2,'')=@p5 and isnull(cCaliberCode2,'')=@p6 and isnull(cCaliberKey3,'')=@p7 and isnull(cCaliberCode3,'')=@p8", values);
			row = table.NewRow();
			// Copies every column the result table shares with the stored row. Without a stored
			// row, the new row is filled only with the cell columns below.
			foreach (DataColumn col in table.Columns)
			{
				if (stored.Rows.Count > 0 && stored.Columns.Contains(col.ColumnName))
					row[col] = stored.Rows[0][col.ColumnName];
			}
			// The cell columns are set after the copy, so they hold the values used in the key.
			for (int i = 0; i < values.Length; i++)
				row[CellColumns[i]] = values[i];
			table.Rows.Add(row);
			// Remembered under the key, so later adjustments of the same cell reuse this row
			// without another query.
			rows[key] = row;
			return row;
		}

		/// <summary>
		/// 调整单(单头别名 b，满足调用者拼好的条件 where)：单头进 RegulateInfoTable(带版本名称)，其调整构成进 RegulateContentTable
		/// </summary>
		private SELSARO.U8.Budget.Common.Data.RegulateData BillsWhere(string where)
		{
			SELSARO.U8.Budget.Common.Data.RegulateData data = new SELSARO.U8.Budget.Common.Data.RegulateData();
			// The where condition must refer to the head through alias b. The version name is
			// looked up for each head with a correlated subquery.
			FillInto(data.Tables[SELSARO.U8.Budget.Common.Data.RegulateData.InfoTable], "select b.*, (select v.cVersionName from BG_Version v where v.cVersionCode=b.cVersionCode) as cVersionName"
				+ " from BG_RegulateBill b " + where + " order by b.cBillCode");
			// The same condition is reused inside an in (...) subquery, so the content rows belong
			// exactly to the selected heads.
			FillInto(data.Tables[SELSARO.U8.Budget.Common.Data.RegulateData.ContentTable], "select s.* from BG_Regulatebills s where s.cBillCode in (select b.cBillCode from BG_RegulateBill b "
				+ where + ") order by s.cBillCode");
			return data;
		}

		/// <summary>
		/// 查询：调用者拼好的条件(" where ..."，可为空，状态 nStatus 已在其中)加上表权限条件(" and ...")
		/// </summary>
		public SELSARO.U8.Budget.Common.Data.RegulateData GetQueryResult(string strWhere, string strFormAuthOwn, short nStatus)
		{
			// A condition that already starts with "where" is used as is. Otherwise " where 1=1 "
			// is prepended, so an empty condition or one starting with " and ..." still gives
			// valid SQL. nStatus is not read here.
			string where = strWhere.TrimStart().StartsWith("where", StringComparison.OrdinalIgnoreCase) ? strWhere : " where 1=1 " + strWhere;
			return BillsWhere(where + strFormAuthOwn);
		}

		/// <summary>
		/// 单据号条件(调用者拼好的 "= 'A'" 或 "in (...)")的调整单；isUp 时只取集团调整单(iType 1)
		/// </summary>
		public SELSARO.U8.Budget.Common.Data.RegulateData GetRegulateFormByCode(string strBillCode, bool isUp)
		{
			// strBillCode is spliced right after b.cBillCode, so it must be a complete condition
			// such as "= 'A'".
			return BillsWhere(" where b.cBillCode " + strBillCode + (isUp ? " and b.iType=1" : ""));
		}

		/// <summary>
		/// 状态条件下(nStatus 已在两个条件中)有表权限的调整单与不属于预算表的调整单(调用者拼好的两个 " where ..." 条件)
		/// </summary>
		public SELSARO.U8.Budget.Common.Data.RegulateData GetRegulateFormInfoByStatus(short nStatus, string strFormWhere, string strWorkStatusWhere)
		{
			// Each caller condition must use alias b, since each subquery declares it; the union
			// drops duplicate codes before the heads are read.
			return BillsWhere(" where b.cBillCode in (select b.cBillCode from BG_RegulateBill b " + strFormWhere
				+ " union select b.cBillCode from BG_RegulateBill b " + strWorkStatusWhere + ")");
		}

		/// <summary>
		/// 上报集团的数据：本单位生成的集团调整单(iType 1)及其调整构成
		/// </summary>
		public SELSARO.U8.Budget.Common.Data.RegulateData GetRegulateUpReportData()
		{
			// Every group bill, in any state.
			return BillsWhere(" where b.iType=1");
		}

		/// <summary>
		/// 这些调整单(调用者拼好的 "in (...)")中的公司调整单(iType 0)，同样拼成 "in (...)"；没有时为空
		/// </summary>
		public string GetCompanyForm(string strFormCodes)
		{
			ArrayList codes = new ArrayList();
			// Each found code is quoted, with embedded single quotes doubled, so the result can be
			// spliced back into SQL.
			foreach (object code in Column(Query("select cBillCode from BG_RegulateBill where iType=0 and cBillCode " + strFormCodes)))
				codes.Add("'" + Str(code).Replace("'", "''") + "'");
			// Returns "" rather than "in ()" when no company bill matches.
			return codes.Count == 0 ? "" : "in (" + string.Join(",", (string[])codes.ToArray(typeof(string))) + ")";
		}

		public string GetFormCodeByBillCode(string strBillCode)
		{
			return Str(Scalar("select cFormCode from BG_RegulateBill where cBillCode=@p0", strBillCode));
		}

		/// <summary>
		/// 部门(机构)编码开头的最大单据号，没有时为空
		/// </summary>
		public string GetLastBillCode(string strDepCode)
		{
			// Codes are compared as strings, so the maximum is the lexicographically highest. With
			// prefix D01, codes D019 and D0110 give D019.
			return Str(Scalar("select max(cBillCode) from BG_RegulateBill where cBillCode like @p0", strDepCode + "%"));
		}

		/// <summary>
		/// 调整单的机构中权限内的(调用者拼好的条件，空为全部)，逗号分隔
		/// </summary>
		public string GetRegulateOrgan(string strOrgan)
		{
			ArrayList codes = new ArrayList();
			// A blank strOrgan (after Trim) drops the where clause. Otherwise the caller's
			// condition follows "where", and distinct lists each organ once.
			foreach (object code in Column(Query("select distinct cOrganCode from BG_RegulateBill" + (strOrgan.Trim() == "" ? "" : " where " + strOrgan) + " order by cOrganCode")))
				codes.Add(Str(code));
			return string.Join(",", (string[])codes.ToArray(typeof(string)));
		}

		/// <summary>
		/// 版本中权限内机构(调用者拼好的条件，空为全部)的预算表编制状态
		/// </summary>
		public System.Data.DataTable GetFormMakingList(string strVersionCode, string strOrgan)
		{
			// The caller's organ condition is joined with "and" after the version parameter.
			return Query("select * from BG_State where cVersionCode=@p0" + (strOrgan.Trim() == "" ? "" : " and " + strOrgan) + " order by cFormCode, cOrganCode", strVersionCode);
		}

		/// <summary>
		/// 这些项目(调用者拼好的 "in (...)")在集团预算表上的口径(cItemCode、cCaliberKey、cCaliberCode)
		/// </summary>
		public System.Data.DataTable GetGroupCaliber(string strItemCode)
		{
			// Only forms listed in BG_GroupForm are used. Items and calibers are joined by form,
			// so every caliber of a form pairs with every item of that form.
			return Query("select distinct i.cItemCode, c.cCaliberKey, c.cCaliberCode from BG_FormCaliber c inner join BG_FormItemTarget i on c.cFormCode=i.cFormCode"
				+ " where c.cFormCode in (select cFormCode from BG_GroupForm) and i.cItemCode " + strItemCode);
		}

		/// <summary>
		/// 有表权限的与不属于预算表的调整单单头(调用者拼好的两个 " where ..." 条件)
		/// </summary>
		public System.Data.DataTable GetRegulateBillCodeByOrgan(string strFormWhere, string strWorkWhere)
		{
			// The union drops duplicate heads, and the order by applies to the combined result.
			return Query("select b.* from BG_RegulateBill b " + strFormWhere + " union select b.* from BG_RegulateBill b " + strWorkWhere + " order by cBillCode");
		}

		/// <summary>
		/// 下发给这些机构('A','B')的集团调整单：集团有审批权时为集团已审批(或未通过)的，否则为已上报的
		/// </summary>
		public System.Data.DataTable GetRegulateDownSendData(string strOrganCodes, bool p1)
		{
			ArrayList values = new ArrayList();
			// With p1 the states are fixed at 3 and 4; otherwise only Up. The states are written
			// into the SQL, while the organ codes go through InList as parameters.
			string states = p1 ? "(3, 4)" : "(" + (int)SELSARO.U8.Budget.BO.BGEnum.RegulateState.Up + ")";
			return Query("select * from BG_RegulateBill where iType=1 and iState in " + states + " and cOrganCode in " + InList(SqlList(strOrganCodes), values)
				+ " order by cBillCode", values.ToArray());
		}

		public void GetCompanyFormData(string p0, System.Data.DataTable dtContent)
		{
			// Fills the caller's table with every budget row of version p0.
			FillInto(dtContent, "select * from BG_FormBgDatas where cVersionCode=@p0", p0);
		}

		/// <summary>
		/// 收到的调整构成各行记下其单元在本单位预算表上的位置：项目所在的行(iRow)、指标所在的列(iCol)，按表体(BG_FormBody)
		/// </summary>
		public void SetRegulateCellPos(System.Data.DataTable dtContent)
		{
			AddColumns(dtContent, "cFormCode");
			// iRow and iCol are added as int columns, and only if missing.
			foreach (string name in new string[] { "iRow", "iCol" })
			{
				if (!dtContent.Columns.Contains(name))
					dtContent.Columns.Add(name, typeof(int));
			}
			foreach (DataRow dr in dtContent.Rows)
			{
				// Rows with iDirection 0 give the item's position. When several forms contain the
				// item, the first form by code is used.
				DataTable rows = Query("select top 1 cFormCode, iPosition from BG_FormBody where iDirection=0 and cItemCode=@p0 order by cFormCode", dr["cItemCode"]);
				// Items found on no form keep their cFormCode, iRow and iCol untouched.
				if (rows.Rows.Count == 0)
					continue;
				dr["cFormCode"] = rows.Rows[0]["cFormCode"];
				dr["iRow"] = rows.Rows[0]["iPosition"];
				// The column position is looked up on that same form for the row's target. If the
				// target is not there, only iCol stays unset.
				object col = Scalar("select top 1 iPosition from BG_FormBody where iDirection=1 and cFormCode=@p0 and cTargetCode=@p1", rows.Rows[0]["cFormCode"], dr["cTargetCode"]);
				if (col != null && col != DBNull.Value)
					dr["iCol"] = col;
			}
		}

		/// <summary>
		/// 收到但还没有下发到本单位预算表的集团预算表
		/// </summary>
		public DataTable GetUnDownGroupForm()
		{
			// Group forms that have no row in BG_Form.
			return Query("select * from BG_GroupForm where cFormCode not in (select cFormCode from BG_Form) order by cFormCode");
		}
	}
}
