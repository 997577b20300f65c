// Part of the budget data-access layer (see AccessBase.cs): the custom archives as caliber archives.
// Definitions are in BG_CustomArchive (one row per archive), members in BG_CustomArchiveItem.
using System;
using System.Collections;
using System.Data;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public partial class CustomArchiveAccess
	{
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
			foreach (DataRow row in Find().Rows)
				archives.Add(ToArchive(row));
			return archives;
		}

		public bool ContainArchive(string key)
		{
			return Count("cKey", key) > 0;
		}

		public ArchiveItemCollection GetArchiveItems(string key)
		{
			return ToCollection<ArchiveItemCollection>(Query("select * from BG_CustomArchiveItem where cKey=@p0 order by cItemCode", key));
		}

		public bool ContainCaliberItems(string key, CaliberItemCollection items, ref CaliberItemCollection notExists)
		{
			notExists = new CaliberItemCollection();
			foreach (CaliberItem item in items)
			{
				if (Convert.ToInt32(Scalar("select count(*) from BG_CustomArchiveItem where cKey=@p0 and cItemCode=@p1", key, item.CaliberCode)) == 0)
					notExists.Add(item);
			}
			return notExists.Count == 0;
		}

		public ArchiveColumnData GetCaliberArchiveColumnData(string caliberKey, CaliberItemCollection items, ArrayList columnNames)
		{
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
			data.BuildTable(archiveItems, columnNames);
			return data;
		}

		public CaliberItem GetCaliberItem(string caliberKey, string caliberCode)
		{
			DataTable table = Query("select cItemCode, cItemName from BG_CustomArchiveItem where cKey=@p0 and cItemCode=@p1", caliberKey, caliberCode);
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
			if (string.IsNullOrEmpty(expr))
				return expr;
			foreach (Archive archive in GetArchives())
			{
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
			return archive;
		}
	}
}
