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
	/// Budget archives: caliber types from BG_CaliberType followed by U8 item big sorts from fitem.
	/// Every lookup by key or name rebuilds the whole list with two queries and then scans it, so
	/// repeated lookups in a loop repeat both queries.
	/// </summary>
	public class ArchiveAccess : AccessBase
	{
		/// <summary>
		/// Handed to every archive object and to ExchangeRateAccess, which are built from a
		/// connection string.
		/// </summary>
		private readonly string mConnectionString;
		/// <summary>
		/// Stays null when built from a connection string; the archive objects receive it together
		/// with the connection string.
		/// </summary>
		private readonly SqlCommand mCommand;

		public ArchiveAccess(string connectionString)
			: base(connectionString)
		{
			mConnectionString = connectionString;
		}

		public ArchiveAccess(SqlCommand command)
			: base(command)
		{
			mCommand = command;
			// The connection string is read from the command's connection, so the command must
			// already have one.
			mConnectionString = command.Connection.ConnectionString;
		}

		/// <summary>
		/// 档案：口径类型(BG_CaliberType)的档案，或 U8 的项目大类
		/// </summary>
		public SELSARO.U8.Budget.Common.Data.Archive GetArchive(string key)
		{
			// Linear scan of a freshly loaded list; the first archive whose KeyWord equals key
			// with ordinal, case-sensitive comparison is returned.
			foreach (SELSARO.U8.Budget.Common.Data.Archive archive in GetArchives())
			{
				if (archive.KeyWord == key)
					return archive;
			}
			// An unknown key throws instead of returning null, so callers get an archive or an
			// exception.
			throw new AppException("档案关键字[" + key + "]不存在!");
		}

		/// <summary>
		/// 名称为 name 的档案的关键字，没有时为空
		/// </summary>
		public string GetArchiveKey(string name)
		{
			foreach (SELSARO.U8.Budget.Common.Data.Archive archive in GetArchives())
			{
				if (archive.Name == name)
					return archive.KeyWord;
			}
			return "";
		}

		public string GetArchiveName(string key)
		{
			// An empty key gives an empty name without touching the database; any other unknown
			// key throws from GetArchive.
			return key == "" ? "" : GetArchive(key).Name;
		}

		/// <summary>
		/// 集团(Group)或本单位(Company)编制时可用的档案：集团编制不用本单位的部门档案
		/// </summary>
		public SELSARO.U8.Budget.Common.Data.Archive[] GetArchives(SELSARO.U8.Budget.Common.BGEnum.DrawUpOrganizationEnum organization)
		{
			ArrayList list = new ArrayList();
			foreach (SELSARO.U8.Budget.Common.Data.Archive archive in GetArchives())
			{
				// Only Group drops the archive keyed Department; every other organization keeps
				// the full list.
				if (organization != SELSARO.U8.Budget.Common.BGEnum.DrawUpOrganizationEnum.Group || archive.KeyWord != "Department")
					list.Add(archive);
			}
			return (SELSARO.U8.Budget.Common.Data.Archive[])list.ToArray(typeof(SELSARO.U8.Budget.Common.Data.Archive));
		}

		/// <summary>
		/// 档案的编码与名称：sortCode 为空时取全部，否则取该编码(及其下级)
		/// </summary>
		public DataTable GetArchiveBasicData(string key, string sortCode)
		{
			// A null sortCode means no code filter, while an empty string is still wrapped as a
			// one-element array; GetArchiveColumnData instead treats empty as all.
			return GetArchive(key).GetBasicData(sortCode == null ? null : new string[] { sortCode }, false).Tables[0];
		}

		public string[] GetArchiveColumnNames(string key)
		{
			return GetArchive(key).GetColumnNames();
		}

		/// <summary>
		/// 档案成员(code 为空时全部)的这些栏目
		/// </summary>
		public DataTable GetArchiveColumnData(string key, string[] columnNames, string code)
		{
			// Here the empty string means all members; a null code would be wrapped as a
			// one-element array.
			return GetArchive(key).GetArchiveColumnData(columnNames, code == "" ? null : new string[] { code }, false).Tables[0];
		}

		/// <summary>
		/// 编码或名称与 match 相符的档案数据(XML)
		/// </summary>
		public string GetArchiveDataByXml(string key, string match)
		{
			// Passes empty end-grade and authorization codes, so only key and match reach the
			// archive.
			return GetArchiveRefernceData(key, match, "", "");
		}

		/// <summary>
		/// 参照的档案数据(XML)：分类档案按末级编码与权限编码过滤
		/// </summary>
		public string GetArchiveRefernceData(string key, string match, string neededEndGradeCodes, string authCodes)
		{
			SELSARO.U8.Budget.Common.Data.Archive archive = GetArchive(key);
			// Item big sorts are checked first, then sort archives; anything else is cast to
			// NonSortArchive, and that cast throws for any other archive type.
			if (archive is SELSARO.U8.Budget.Common.Data.ItemBigSortArchive)
				return ((SELSARO.U8.Budget.Common.Data.ItemBigSortArchive)archive).GetItemsByXml(match);
			if (archive is SELSARO.U8.Budget.Common.Data.SortArchive)
				return ((SELSARO.U8.Budget.Common.Data.SortArchive)archive).GetSortsByXml(match, neededEndGradeCodes, authCodes);
			return ((SELSARO.U8.Budget.Common.Data.NonSortArchive)archive).GetIndividualsByXml(match);
		}

		public string[] GetItemBigSortArcKeys()
		{
			ArrayList keys = new ArrayList();
			foreach (SELSARO.U8.Budget.Common.Data.Archive archive in GetArchives())
			{
				if (archive is SELSARO.U8.Budget.Common.Data.ItemBigSortArchive)
					keys.Add(archive.KeyWord);
			}
			return (string[])keys.ToArray(typeof(string));
		}

		/// <summary>
		/// U8 的企业单位：编码为 unitCode 的一行，没有时为 null
		/// </summary>
		public DataRow GetU8EntityUnitData(string unitCode)
		{
			// The basic data is already filtered by unitCode but can include lower-level codes, so
			// the first column is compared exactly and the first equal row is returned.
			DataTable table = GetArchiveBasicData("EntityUnit", unitCode);
			foreach (DataRow row in table.Rows)
			{
				if (Convert.ToString(row[0]) == unitCode)
					return row;
			}
			return null;
		}

		/// <summary>
		/// 表中每行的口径(keyColumn 档案的 codeColumn 成员)是否都存在
		/// </summary>
		public bool IsArchiveDataExit(DataTable table, string keyColumn, string codeColumn)
		{
			foreach (DataRow row in table.Rows)
			{
				// Rows with an empty archive key are skipped; a non-empty unknown key throws from
				// GetArchive instead of giving false.
				string key = Str(row[keyColumn]);
				// A member counts as missing when its name lookup returns an empty string; the
				// first such row ends the check.
				if (key != "" && GetArchive(key).GetArchiveItemName(Str(row[codeColumn])) == "")
					return false;
			}
			return true;
		}

		/// <summary>
		/// 上次更新汇率时的出错信息
		/// </summary>
		public string ShareString { get; private set; }

		public string GetRateList()
		{
			// Each call builds a new ExchangeRateAccess from the connection string alone; mCommand
			// is not handed to it.
			return new ExchangeRateAccess(mConnectionString).GetRateList();
		}

		public void UpdateRateList(string updateXml)
		{
			ExchangeRateAccess access = new ExchangeRateAccess(mConnectionString);
			access.UpdateRateList(updateXml);
			// Copied after the update so callers can read the error text here; it keeps that value
			// until the next UpdateRateList.
			ShareString = access.ShareString;
		}

		/// <summary>
		/// 收到的外币(名称)在本账套外币表中对应的外币名称，本账套没有时为空
		/// </summary>
		public object GetForeignCurrencyContra(string p0)
		{
			return Str(Scalar("select cexch_name from foreigncurrency where cexch_name=@p0", p0));
		}

		public SELSARO.U8.Budget.Common.Data.Archive[] GetArchives()
		{
			ArrayList list = new ArrayList();
			foreach (DataRow dr in Query("select cCaliberKey, cCaliberName, bSort, bCaliber from BG_CaliberType").Rows)
			{
				// The casts require all four columns to be non-NULL; a DBNull value throws
				// InvalidCastException and no archive list is returned.
				string key = (string)dr["cCaliberKey"];
				string name = (string)dr["cCaliberName"];
				bool caliber = (bool)dr["bCaliber"];
				if ((bool)dr["bSort"])
					list.Add(new SELSARO.U8.Budget.Common.Data.SortArchive(key, name, false, caliber, mConnectionString, mCommand));
				else
					list.Add(new SELSARO.U8.Budget.Common.Data.NonSortArchive(key, name, false, caliber, mConnectionString, mCommand));
			}
			// Item big sorts are appended after the caliber types, so if a caliber key equals an
			// item class, GetArchive finds the caliber type.
			foreach (DataRow dr in Query("select citem_class, citem_name from fitem").Rows)
				list.Add(new SELSARO.U8.Budget.Common.Data.ItemBigSortArchive((string)dr["citem_class"], (string)dr["citem_name"], mConnectionString, mCommand));
			return (SELSARO.U8.Budget.Common.Data.Archive[])list.ToArray(typeof(SELSARO.U8.Budget.Common.Data.Archive));
		}

		/// <summary>
		/// 本单位档案成员(各行 sChildArcKey、sChildCode)对应的集团成员填进 sParentArcKey、sParentCode、sParentName：
		/// 档案不变；自定义档案为集团下发(iSource 0)成员中是它本身或其上级的最长编码(没有时为空)，其余档案编码不变
		/// </summary>
		public System.Data.DataTable GetArchiveContraByChild(System.Data.DataTable dtUnionCode)
		{
			// Fills the given rows in place and returns the same table, which must already have
			// sParentArcKey, sParentCode and sParentName columns.
			foreach (DataRow row in dtUnionCode.Rows)
			{
				string key = Str(row["sChildArcKey"]);
				string code = Str(row["sChildCode"]);
				row["sParentArcKey"] = key;
				// A key present in BG_CustomArchive marks a custom archive; all other keys map
				// code to code.
				if (Exists("select count(*) from BG_CustomArchive where cKey=@p0", key))
				{
					// @p1 like cItemCode + '%' keeps group items whose code is a prefix of the
					// child code, and sorting by length descending takes the deepest: child 010203
					// with group items 01 and 0102 gives 0102.
					DataTable group = Query("select top 1 cItemCode, cItemName from BG_CustomArchiveItem where cKey=@p0 and isnull(iSource,0)=0 and @p1 like cItemCode + '%'"
						+ " order by len(cItemCode) desc", key, code);
					// When no group item matches, both the parent code and name are empty.
					row["sParentCode"] = group.Rows.Count == 0 ? "" : Str(group.Rows[0]["cItemCode"]);
					row["sParentName"] = group.Rows.Count == 0 ? "" : Str(group.Rows[0]["cItemName"]);
				}
				else
				{
					row["sParentCode"] = code;
					// GetArchive throws here for a key that is neither a custom archive nor a
					// known archive.
					row["sParentName"] = GetArchive(key).GetArchiveItemName(code);
				}
			}
			return dtUnionCode;
		}

		/// <summary>
		/// 档案这些成员的编码(code)与名称(name)
		/// </summary>
		public System.Data.DataTable GetArchiveItemName(string caliberKey1, string[] codes1)
		{
			return GetArchive(caliberKey1).GetArchiveItemName(codes1);
		}

		/// <summary>
		/// 集团档案成员在本账套对应的成员：同一档案(sArcKey)中编码为 p1 的成员(code、name)，本账套没有时无行
		/// </summary>
		public System.Data.DataTable GetChildArchiveData(string sArckey1, string p1)
		{
			DataTable items = GetArchiveItemName(sArckey1, new string[] { p1 });
			// Adding the column throws if the table from GetArchiveItemName already has an sArcKey
			// column.
			items.Columns.Add("sArcKey", typeof(string));
			foreach (DataRow row in items.Rows)
				row["sArcKey"] = sArckey1;
			return items;
		}

		public System.Data.DataTable GetGroupArchiveItemName(string caliberKey1, string[] codes1)
		{
			return Find("cCaliberKey1", caliberKey1, "cCodes1", codes1);
		}

		public System.Data.DataTable GetItemBigSortContra()
		{
			return Find();
		}
	}
}
