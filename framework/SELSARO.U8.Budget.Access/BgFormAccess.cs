// Part of the budget data-access layer (see AccessBase.cs): the forms of the older data layer. A form's
// head (BgFormHeadData: cFormCode, cFormName, cGenreCode, cPeriod, iFormType, cDesign, cAudit, cUnit,
// bDepartment, iSource, iState, cStyle ...) is in BG_Form, its body (BgFormBodyData: the item, target,
// period and caliber of each row or column) in BG_FormBody, its Cell file in BG_FormFile; a form received
// from the group is in BG_GroupForm.
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Common.Data;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// Stores form heads, bodies and Cell files with delete-then-insert writes. Overloads taking a
	/// SqlCommand first hand it to Use and write through the caller's command, while several others
	/// wrap their writes in InTransaction.
	/// </summary>
	public class BgFormAccess : AccessBase
	{
		public BgFormAccess(string connectionString)
			: base(connectionString)
		{
		}

		public DataTable GetGroupBgFormByID(string strID)
		{
			return Query("select * from BG_GroupForm where cFormCode=@p0", strID);
		}

		/// <summary>
		/// 存预算表头(同编码的旧表头先删去)
		/// </summary>
		public bool BgFormSave(DataTable dt)
		{
			// Unlike the overload taking bNew, this leaves the existing body rows in place.
			InTransaction(delegate { SaveHeads("BG_Form", dt); });
			return true;
		}

		/// <summary>
		/// 在调用者的事务里存预算表头；bNew 为假时先删去同编码的旧表体
		/// </summary>
		public void BgFormSave(DataTable dt, SqlCommand sqlComm, bool bNew)
		{
			// Called first so the writes below go through sqlComm.
			Use(sqlComm);
			// bNew true skips the delete; the body is only removed here, never written.
			if (!bNew)
			{
				foreach (DataRow row in dt.Rows)
					Execute("delete from BG_FormBody where cFormCode=@p0", row["cFormCode"]);
			}
			SaveHeads("BG_Form", dt);
		}

		/// <summary>
		/// 收到的集团预算表头
		/// </summary>
		public void BgFormSave(DataTable bg_groupforms, SqlCommand sqlComm)
		{
			Use(sqlComm);
			SaveHeads("BG_GroupForm", bg_groupforms);
		}

		/// <summary>
		/// 收到的集团预算表的其它表(表名为表的名称)：同编码的旧行先删去
		/// </summary>
		public void GroupBgFormSave(DataSet ds, SqlCommand sqlComm)
		{
			Use(sqlComm);
			// Each TableName is used as the SQL table name, so it must name an existing table, and
			// every row needs a cFormCode column.
			foreach (DataTable table in ds.Tables)
				SaveHeads(table.TableName, table);
		}

		/// <summary>
		/// 预算表体：该表的旧表体删去后写入
		/// </summary>
		public void UpdateBgForms(DataTable tmpBgForms, string formType, string formCode)
		{
			// Deletes and rewrites the whole body of the form inside one InTransaction call.
			InTransaction(delegate { UpdateBody(tmpBgForms, formCode); });
		}

		public void UpdateBgForms(DataTable tmpBgForms, string formType, string formCode, SqlCommand sqlComm)
		{
			Use(sqlComm);
			UpdateBody(tmpBgForms, formCode);
		}

		private void UpdateBody(DataTable body, string formCode)
		{
			// The whole body is deleted first, so rows left out of body are lost, and an empty
			// body clears the form's body.
			Execute("delete from BG_FormBody where cFormCode=@p0", formCode);
			foreach (DataRow row in body.Rows)
			{
				// Deleted rows are skipped; every other row, added or unchanged, is inserted.
				if (row.RowState != DataRowState.Deleted)
					Insert("BG_FormBody", row);
			}
		}

		private void SaveHeads(string table, DataTable heads)
		{
			foreach (DataRow row in heads.Rows)
			{
				// Rows marked deleted are skipped, not removed from the database.
				if (row.RowState == DataRowState.Deleted)
					continue;
				// Delete then insert for each row: when two rows share a code, only the last one
				// remains.
				Execute("delete from " + table + " where cFormCode=@p0", row["cFormCode"]);
				Insert(table, row);
			}
		}

		/// <summary>
		/// 表体中是否有该档案(如 EntityUnit)的口径
		/// </summary>
		public bool IsDeptExist(string archiveKey)
		{
			// Checks only the first three caliber key columns of the body.
			return Exists("select count(*) from BG_FormBody where cCaliberKey1=@p0 or cCaliberKey2=@p0 or cCaliberKey3=@p0", archiveKey);
		}

		/// <summary>
		/// 是否收到过集团下发的预算表
		/// </summary>
		public bool IsReceiveGroupForm()
		{
			// iSource equal to Download marks forms received from the group.
			return Exists("select count(*) from BG_Form where iSource=@p0", (int)SELSARO.U8.Budget.BO.BGEnum.SourceEnum.Download);
		}

		/// <summary>
		/// 改预算表的状态(iType 1 审核)：审核时样式与表体一并存下，记下审核人
		/// </summary>
		public bool SetFormState(string strID, string strXml, DataTable dt, bool bAudit, string strUser, int iType)
		{
			InTransaction(delegate
			{
				// iType 1 with bAudit sets state 2, records the auditor, zips the style and
				// rewrites the body; iType 1 without bAudit sets state 1 and clears the auditor;
				// any other iType only sets the state, 2 for bAudit and 1 otherwise.
				if (iType == 1 && bAudit)
				{
					Execute("update BG_Form set iState=@p1, cAudit=@p2, cStyle=@p3 where cFormCode=@p0", strID, 2, strUser, BgFormHeadData.DoZip(strXml));
					UpdateBody(dt, strID);
				}
				else if (iType == 1)
				{
					Execute("update BG_Form set iState=@p1, cAudit=@p2 where cFormCode=@p0", strID, 1, "");
				}
				else
				{
					Execute("update BG_Form set iState=@p1 where cFormCode=@p0", strID, bAudit ? 2 : 1);
				}
			});
			return true;
		}

		/// <summary>
		/// 预算表头：iType 为预算表类型(BGEnum.FormTypeEnum，All 为全部)
		/// </summary>
		public BgFormHeadData BgFormList(int iType)
		{
			BgFormHeadData data = new BgFormHeadData();
			// An iType of 0 matches every form; any other value filters on iFormType.
			FillInto(data, "select * from BG_Form where @p0=0 or iFormType=@p0 order by cFormCode", iType);
			return data;
		}

		public BgFormHeadData GetBgFormByID(string strFormCode)
		{
			BgFormHeadData data = new BgFormHeadData();
			FillInto(data, "select * from BG_Form where cFormCode=@p0", strFormCode);
			return data;
		}

		/// <summary>
		/// 预算表体中这些项目(引号括起、逗号分隔的编码列表)的预算表、项目与指标
		/// </summary>
		public DataTable GetFormsDataItemAndTargetByItemList(string itemList)
		{
			ArrayList values = new ArrayList();
			// itemList arrives as quoted, comma-separated text and goes through SqlList before
			// InList builds the parameters.
			return Query("select distinct cFormCode, cItemCode, cTargetCode from BG_FormBody where cItemCode in " + InList(SqlList(itemList), values), values.ToArray());
		}

		/// <summary>
		/// 这些项目所在预算表的表体(含预算表的期间与归口)；filter 为调用者给出的附加条件
		/// </summary>
		public DataTable GetFormsProjectGroupData(string sItemList, string filter)
		{
			ArrayList values = new ArrayList();
			return Query("select b.*, f.cPeriod, f.bDepartment from BG_FormBody b inner join BG_Form f on b.cFormCode=f.cFormCode"
				+ " where b.cItemCode in " + InList(SqlList(sItemList), values) + " " + filter, values.ToArray());
		}

		/// <summary>
		/// 项目的周期(所在预算表的期间)
		/// </summary>
		public DataTable GetPeriodByProject(string itemList)
		{
			ArrayList values = new ArrayList();
			return Query("select distinct b.cItemCode, f.cPeriod from BG_FormBody b inner join BG_Form f on b.cFormCode=f.cFormCode where b.cItemCode in "
				+ InList(SqlList(itemList), values), values.ToArray());
		}

		/// <summary>
		/// 预算表体中用到的项目(给出编码列表时只取这些项目)
		/// </summary>
		public DataTable GetProjectFromTable(string formCode, string targetCode, string strProjectIDs)
		{
			ArrayList values = new ArrayList();
			// where 1=1 lets each optional condition start with and. Parameter numbers follow
			// values.Count, so when both are given formCode binds @p0 and targetCode @p1, and the
			// in-list continues from @p2; an empty argument drops its condition.
			string sql = "select distinct b.cFormCode, b.cTargetCode, b.cItemCode, i.cItemName from BG_FormBody b inner join BG_Item i on b.cItemCode=i.cItemCode where 1=1";
			if (formCode != "")
			{
				sql += " and b.cFormCode=@p" + values.Count;
				values.Add(formCode);
			}
			if (targetCode != "")
			{
				sql += " and b.cTargetCode=@p" + values.Count;
				values.Add(targetCode);
			}
			if (strProjectIDs != "")
				sql += " and b.cItemCode in " + InList(SqlList(strProjectIDs), values);
			return Query(sql, values.ToArray());
		}

		public DataTable GetSourceByProject(string itemList)
		{
			ArrayList values = new ArrayList();
			return Query("select cItemCode, iSource from BG_Item where cItemCode in " + InList(SqlList(itemList), values), values.ToArray());
		}

		/// <summary>
		/// 删去预算表(表头、表体与文件)
		/// </summary>
		public bool BgFormDel(string formCode)
		{
			// Body and file rows are deleted before the head row.
			InTransaction(delegate
			{
				Execute("delete from BG_FormBody where cFormCode=@p0", formCode);
				Execute("delete from BG_FormFile where cFormCode=@p0", formCode);
				Execute("delete from BG_Form where cFormCode=@p0", formCode);
			});
			return true;
		}

		public byte[] BgFormFileLoad(string formCode)
		{
			return FileOf(Scalar("select cFormFile from BG_FormFile where cFormCode=@p0", formCode));
		}

		public byte[] BgGroupFormFileLoad(string formCode)
		{
			return FileOf(Scalar("select cFormFile from BG_GroupFormFile where cFormCode=@p0", formCode));
		}

		private static byte[] FileOf(object value)
		{
			// A missing row or a NULL column gives an empty array, never null.
			return value == null || value == DBNull.Value ? new byte[0] : (byte[])value;
		}

		public bool BgFormFileSave(string formCode, byte[] reportContent)
		{
			InTransaction(delegate
			{
				// Replaces any file already stored for the form.
				Execute("delete from BG_FormFile where cFormCode=@p0", formCode);
				Execute("insert into BG_FormFile (cFormCode, cFormFile) values (@p0, @p1)", formCode, reportContent);
			});
			return true;
		}

		public void BgFormUpdateStyle(string formCode, string style)
		{
			// The style is zipped with BgFormHeadData.DoZip, as SetFormState does when it audits.
			Execute("update BG_Form set cStyle=@p1 where cFormCode=@p0", formCode, BgFormHeadData.DoZip(style));
		}

		public string GetBgFormPeriod(string formCode)
		{
			return Str(Scalar("select cPeriod from BG_Form where cFormCode=@p0", formCode));
		}

		public string GetBgFormUnit(string formCode)
		{
			return Str(Scalar("select cUnit from BG_Form where cFormCode=@p0", formCode));
		}

		public string GetFormState(string formCode)
		{
			return Str(Scalar("select iState from BG_Form where cFormCode=@p0", formCode));
		}

		/// <summary>
		/// 项目是否用在(formCode 以外的)预算表里
		/// </summary>
		public bool IsItemInForm(string itemCode, string itemName, string formCode)
		{
			// Only the item code is matched; rows of formCode itself are left out so a form's own
			// items do not count.
			return Exists("select count(*) from BG_FormBody where cItemCode=@p0 and cFormCode<>@p1", itemCode, formCode);
		}

		/// <summary>
		/// 项目是否用在(formCode 以外的)录入预算表里
		/// </summary>
		public bool IsItemInInputForm(string itemCode, string itemName, string formCode)
		{
			// Same check, limited to forms whose iFormType is Input.
			return Exists("select count(*) from BG_FormBody b inner join BG_Form f on b.cFormCode=f.cFormCode where b.cItemCode=@p0 and b.cFormCode<>@p1 and f.iFormType=@p2",
				itemCode, formCode, (int)SELSARO.U8.Budget.Common.BGEnum.FormTypeEnum.Input);
		}
	}
}
