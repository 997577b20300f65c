// Part of the budget data-access layer (see AccessBase.cs): the custom archives as caliber archives.
// Definitions are in BG_CustomArchive (one row per archive), members in BG_CustomArchiveItem.
using System;
using System.Collections;
using System.Data;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Access
{
	public partial class CustomArchiveAccess
	{
		/// <summary>
		/// Returns null when no archive has the key. Otherwise it builds the archive from the first
		/// row and loads its columns in iOrder order.
		/// </summary>
		public Archive GetArchive(string key)
		{
			DataTable table = Find("cKey", key);
			if (table.Rows.Count == 0)
				return null;
			Archive archive = ToArchive(table.Rows[0]);
			archive.Columns = GetArchiveColumns(key);
			return archive;
		}

		public ArchiveCollection GetArchives()
		{
			ArchiveCollection archives = new ArchiveCollection();
			// Archives from this list carry no columns, because only GetArchive loads them.
			foreach (DataRow row in Find().Rows)
				archives.Add(ToArchive(row));
			return archives;
		}

		public bool ContainArchive(string key)
		{
			// True when a definition row exists for the key.
			return Count("cKey", key) > 0;
		}

		public ArchiveItemCollection GetArchiveItems(string key)
		{
			return ToCollection<ArchiveItemCollection>(Query("select * from BG_CustomArchiveItem where cKey=@p0 order by cItemCode", key));
		}

		public bool ContainCaliberItems(string key, CaliberItemCollection items, ref CaliberItemCollection notExists)
		{
			// notExists is always replaced with a fresh collection, so anything the caller left in
			// it is dropped.
			notExists = new CaliberItemCollection();
			foreach (CaliberItem item in items)
			{
				// Runs one count query per item, and an item is missing when its code is not among
				// the archive's members.
				if (Convert.ToInt32(Scalar("select count(*) from BG_CustomArchiveItem where cKey=@p0 and cItemCode=@p1", key, item.CaliberCode)) == 0)
					notExists.Add(item);
			}
			return notExists.Count == 0;
		}

		public ArchiveColumnData GetCaliberArchiveColumnData(string caliberKey, CaliberItemCollection items, ArrayList columnNames)
		{
			// The requested codes are collected so the archive's members can be filtered in
			// memory. Kept members stay in code order, and codes that are not members are skipped.
			ArrayList codes = new ArrayList();
			foreach (CaliberItem item in items)
				codes.Add(item.CaliberCode);
			ArchiveItemCollection archiveItems = new ArchiveItemCollection();
			foreach (ArchiveItem item in GetArchiveItems(caliberKey))
			{
				if (codes.Contains(item.ItemCode))
					archiveItems.Add(item);
			}
			ArchiveColumnData data = new ArchiveColumnData();
			// The data is built from the kept members and the given column names. Unlike
			// GetArchiveColumnData, no stored column values are filled in here.
			data.BuildTable(archiveItems, columnNames);
			return data;
		}

		public CaliberItem GetCaliberItem(string caliberKey, string caliberCode)
		{
			DataTable table = Query("select cItemCode, cItemName from BG_CustomArchiveItem where cKey=@p0 and cItemCode=@p1", caliberKey, caliberCode);
			// Returns null when the code is not a member. Otherwise it returns the code and name
			// from the first row.
			return table.Rows.Count == 0 ? null : new CaliberItem(Str(table.Rows[0][0]), Str(table.Rows[0][1]));
		}

		public CaliberItemCollection GetCaliberItems(string caliberKey)
		{
			CaliberItemCollection items = new CaliberItemCollection();
			foreach (DataRow row in Query("select cItemCode, cItemName from BG_CustomArchiveItem where cKey=@p0 order by cItemCode", caliberKey).Rows)
				items.Add(new CaliberItem(Str(row[0]), Str(row[1])));
			return items;
		}

		/// <summary>
		/// 公式里用档案名称写的口径换成档案键
		/// </summary>
		public string ReplaceCaliberKey(string expr)
		{
			// A null or empty formula comes back unchanged.
			if (string.IsNullOrEmpty(expr))
				return expr;
			foreach (Archive archive in GetArchives())
			{
				// Only names in double quotes are replaced, and archives with empty names are
				// skipped. For example, with an archive named Region keyed CA01, "Region" becomes
				// "CA01", but a bare Region stays as it is.
				if (!string.IsNullOrEmpty(archive.Name))
					expr = expr.Replace("\"" + archive.Name + "\"", "\"" + archive.Key + "\"");
			}
			return expr;
		}

		private static Archive ToArchive(DataRow row)
		{
			Archive archive = new Archive();
			archive.Key = Str(row["cKey"]);
			archive.Name = Str(row["cName"]);
			archive.SortKey = Str(row["cSortKey"]);
			archive.CodingRule = Str(row["cCodingRule"]);
			return archive;
		}

		/// <summary>
		/// 档案是否是别的档案的分类档案
		/// </summary>
		public bool IsArchiveUsed(string key, string name)
		{
			// cKey<>@p0 ignores an archive whose sort key is its own key.
			return Used("档案[" + name + "]已被用作分类档案", "select count(*) from BG_CustomArchive where cSortKey=@p0 and cKey<>@p0", key);
		}

		/// <summary>
		/// 这些成员是否被以本档案分类的档案成员用作分类
		/// </summary>
		public bool IsArchiveItemsUsed(string key, ArrayList itemCodes)
		{
			// key goes in first so it binds to @p0, and InList receives the same list before it
			// becomes the query's arguments.
			ArrayList values = new ArrayList();
			values.Add(key);
			string codes = InList(itemCodes, values);
			// Looks in archives sorted by this one for members whose cSortCode is among the given
			// codes.
			return Used("档案[" + key + "]的成员已被用作分类", "select count(*) from BG_CustomArchiveItem i inner join BG_CustomArchive a on i.cKey=a.cKey"
				+ " where a.cSortKey=@p0 and i.cSortCode in " + codes, values.ToArray());
		}

		/// <summary>
		/// 档案中这些成员(按编码)的编码与名称
		/// </summary>
		public CaliberItemCollection GetCaliberItems(string caliberKey, CaliberItemCollection items)
		{
			// Makes one lookup per requested code and leaves out codes that are not members, so
			// the result can be shorter than items. Names come from the archive, not from the
			// input.
			CaliberItemCollection found = new CaliberItemCollection();
			foreach (CaliberItem item in items)
			{
				CaliberItem current = GetCaliberItem(caliberKey, item.CaliberCode);
				if (current != null)
					found.Add(current);
			}
			return found;
		}

		/// <summary>
		/// 参照：自定义档案 cKey 中编码或名称含查询文字的成员(带分类与所属机构)
		/// </summary>
		public ArrayList GetMatchedItems(string cKey, QueryCondition condition)
		{
			ArrayList values = new ArrayList();
			values.Add(cKey);
			string sql = "select * from BG_CustomArchiveItem where cKey=@p0";
			// Without a condition or match text, every member of the archive is returned.
			// Otherwise the text is wrapped in % so it matches anywhere in the code or name, and
			// an empty text matches all.
			if (condition != null && condition.MatchCodeOrName != null)
			{
				sql += " and (cItemCode like @p1 or cItemName like @p1)";
				values.Add("%" + condition.MatchCodeOrName + "%");
			}
			ArrayList items = new ArrayList();
			// Rows are sorted by sort code and then by code, and each becomes an ArchiveItem
			// through ToObject.
			foreach (DataRow row in Query(sql + " order by cSortCode, cItemCode", values.ToArray()).Rows)
				items.Add(ToObject<ArchiveItem>(row));
			return items;
		}

		public CodeName GetCodeName(string cKey, string text)
		{
			// CodeNameOf gets the member table, its code and name columns, the text, and an extra
			// cKey=@p0 filter bound to cKey.
			return CodeNameOf("BG_CustomArchiveItem", "cItemCode", "cItemName", text, " and cKey=@p0", cKey);
		}
	}
}
