// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public partial class CustomArchiveAccess : AccessBase, ICaliberArchiveAccess, ICaliberArchiveUsed, IReference
	{
		public CustomArchiveAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		/// <summary>
		/// 编码是否都是档案的成员；不是的放进 noExistItemCode
		/// </summary>
		public bool ContainArchiveItems(string Key, System.Collections.ArrayList keys, out  System.Collections.ArrayList noExistItemCode)
		{
			// The out list is always new. Each code costs one Exists query, and missing codes keep
			// their input order.
			noExistItemCode = new ArrayList();
			foreach (string code in keys)
			{
				if (!Exists("select count(*) from BG_CustomArchiveItem where cKey=@p0 and cItemCode=@p1", Key, code))
					noExistItemCode.Add(code);
			}
			return noExistItemCode.Count == 0;
		}

		public bool ContainItems(string cKey)
		{
			// True when the archive has at least one member.
			return Exists("select count(*) from BG_CustomArchiveItem where cKey=@p0", cKey);
		}

		/// <summary>
		/// 别的档案是否已用这个名称
		/// </summary>
		public bool IsArchiveNameUsedByOther(SELSARO.U8.Budget.BO.Archive archive)
		{
			// Excluding the archive's own key lets it keep its current name when it is saved
			// again.
			return Exists("select count(*) from BG_CustomArchive where cName=@p0 and cKey<>@p1", archive.Name, archive.Key);
		}

		/// <summary>
		/// 档案的栏目(BG_CustomArchiveColumn)，按顺序
		/// </summary>
		public SELSARO.U8.Budget.BO.ArchiveColumnCollection GetArchiveColumns(string arcKey)
		{
			return ToCollection<SELSARO.U8.Budget.BO.ArchiveColumnCollection>(Query("select * from BG_CustomArchiveColumn where cKey=@p0 order by iOrder", arcKey));
		}

		/// <summary>
		/// 档案中这些成员的这些栏目(如 GetCaliberArchiveColumnData)
		/// </summary>
		public SELSARO.U8.Budget.BO.ArchiveColumnData GetArchiveColumnData(string arcKey, SELSARO.U8.Budget.BO.ArchiveItemCollection p1, System.Collections.ArrayList p2)
		{
			ArchiveColumnData data = new ArchiveColumnData();
			// Only the given members get rows, with the columns named in p2, and WithValues then
			// fills in the stored column values.
			data.BuildTable(GetArchiveItems(arcKey, p1), p2);
			return WithValues(arcKey, data);
		}

		/// <summary>
		/// 档案全部成员的全部栏目
		/// </summary>
		public SELSARO.U8.Budget.BO.ArchiveColumnData GetArchiveColumnData(string Key)
		{
			ArchiveColumnData data = new ArchiveColumnData();
			// Covers every member and every column defined for the archive, with stored values
			// filled in by WithValues.
			data.BuildTable(GetArchiveItems(Key), GetArchiveColumns(Key).GetColumnNames());
			return WithValues(Key, data);
		}

		/// <summary>
		/// 档案中这些成员(按编码)
		/// </summary>
		public SELSARO.U8.Budget.BO.ArchiveItemCollection GetArchiveItems(string cKey, SELSARO.U8.Budget.BO.ArchiveItemCollection items)
		{
			// cKey binds to @p0, and the same list goes to InList for the member codes and then
			// serves as the query's arguments. Codes that are not members are absent from the
			// result.
			ArrayList values = new ArrayList();
			values.Add(cKey);
			return ToCollection<SELSARO.U8.Budget.BO.ArchiveItemCollection>(Query("select * from BG_CustomArchiveItem where cKey=@p0 and cItemCode in "
				+ InList(items.ItemCodes, values) + " order by cItemCode", values.ToArray()));
		}

		/// <summary>
		/// 分类档案的末级成员(没有编码以它开头的成员)
		/// </summary>
		public SELSARO.U8.Budget.BO.ArchiveItemCollection GetEndArchiveItems(string SortKey)
		{
			// A member counts as a leaf when no other member of the archive has a code that starts
			// with its code. For example, with 01, 0101 and 0102, only 0101 and 0102 are returned.
			return ToCollection<SELSARO.U8.Budget.BO.ArchiveItemCollection>(Query("select * from BG_CustomArchiveItem i where i.cKey=@p0 and not exists"
				+ " (select 1 from BG_CustomArchiveItem c where c.cKey=i.cKey and c.cItemCode like i.cItemCode + '%' and c.cItemCode<>i.cItemCode) order by i.cItemCode", SortKey));
		}

		/// <summary>
		/// 这些成员中已被以本档案分类的档案成员用作分类的，其名称(逗号分隔)；都没有时为空
		/// </summary>
		public string IsUsedAsSortCode(string Key, System.Collections.ArrayList parentItemCodes)
		{
			ArrayList values = new ArrayList();
			values.Add(Key);
			// Selects the names of the given members that another archive sorted by this one uses
			// as a cSortCode, in code order.
			ArrayList names = Column(Query("select p.cItemName from BG_CustomArchiveItem p where p.cKey=@p0 and p.cItemCode in " + InList(parentItemCodes, values)
				+ " and exists (select 1 from BG_CustomArchiveItem i inner join BG_CustomArchive a on i.cKey=a.cKey where a.cSortKey=@p0 and a.cKey<>@p0 and i.cSortCode=p.cItemCode)"
				+ " order by p.cItemCode", values.ToArray()));
			// The names are joined with commas, and the result is the empty string when none are
			// used.
			return string.Join(",", (string[])names.ToArray(typeof(string)));
		}

		public string[] GetDownItemCodes(string Key)
		{
			// Reads Column of the rows that Find returns for the key, as a string array.
			return (string[])Column(Find("cKey", Key)).ToArray(typeof(string));
		}

		/// <summary>
		/// 以该档案分类的档案的键
		/// </summary>
		public System.Collections.ArrayList GetArchiveBySortKey(string cKey)
		{
			// cKey<>@p0 leaves out an archive sorted by itself.
			return Column(Query("select cKey from BG_CustomArchive where cSortKey=@p0 and cKey<>@p0", cKey));
		}

		/// <summary>
		/// 系统档案(口径类型)占用的键
		/// </summary>
		public System.Collections.ArrayList GetReservedKeys()
		{
			return Column(Query("select cCaliberKey from BG_CaliberType"));
		}

		public void DeleteArchive(string cKey)
		{
			Remove("cKey", cKey);
		}

		public void DeleteArchiveItems(string cKey, SELSARO.U8.Budget.BO.ArchiveItemCollection items)
		{
			// Removes the listed members of the archive, passing all their item codes as the
			// values for cItemCode.
			Remove("cKey", cKey, "cItemCode", items.ItemCodes.ToArray());
		}

		/// <summary>
		/// 档案行，并加上新增的栏目
		/// </summary>
		public void SaveArchive(SELSARO.U8.Budget.BO.Archive archive, SELSARO.U8.Budget.BO.ArchiveColumnCollection objNewColumns)
		{
			// Saves the archive and inserts only the new columns in one InTransaction block, so
			// existing columns are kept.
			InTransaction(delegate
			{
				Save(archive);
				AddColumns(archive.Key, objNewColumns);
			});
		}

		/// <summary>
		/// 档案行及其全部栏目
		/// </summary>
		public void SaveArchive(SELSARO.U8.Budget.BO.Archive archive)
		{
			// The archive's columns are deleted before archive.Columns is reinserted, so the
			// stored set matches archive.Columns.
			InTransaction(delegate
			{
				Save(archive);
				Execute("delete from BG_CustomArchiveColumn where cKey=@p0", archive.Key);
				AddColumns(archive.Key, archive.Columns);
			});
		}

		private void AddColumns(string key, SELSARO.U8.Budget.BO.ArchiveColumnCollection columns)
		{
			foreach (ArchiveColumn column in columns)
			{
				// Each column is one insert, and Type and DataType are stored as their int values.
				Execute("insert into BG_CustomArchiveColumn (cKey, cColumnCode, cColumnName, iType, iDataType, iDataLength, iOrder, iPrecision)"
					+ " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", key, column.ColumnCode, column.ColumnName,
					(int)column.Type, (int)column.DataType, column.DataLength, column.Order, column.Precision);
			}
		}

		/// <summary>
		/// 档案成员的栏目值换成给出的：各行第 0 列为成员编码，第 1 列(规则改作机构编码的空列)之后的各列按栏目名记下。
		/// 没有哪个方法说出栏目值存在哪张表，记在 BG_CustomArchiveColumnData (cKey, cItemCode, cColumnName, cValue)
		/// </summary>
		public void SaveArchiveColumnData(SELSARO.U8.Budget.BO.Archive archive, SELSARO.U8.Budget.BO.ArchiveColumnData ColumnData)
		{
			InTransaction(delegate
			{
				// All stored values of the archive are cleared first, so members or columns
				// missing from ColumnData lose their values.
				Execute("delete from BG_CustomArchiveColumnData where cKey=@p0", archive.Key);
				foreach (DataRow row in ColumnData.Rows)
				{
					// A deleted DataRow's current values cannot be read, and its old values were
					// already cleared by the delete above.
					if (row.RowState == DataRowState.Deleted)
						continue;
					// Columns start at index 2, because column 0 is the member code and column 1
					// is skipped. A table with 5 columns gives 3 inserts per member.
					for (int i = 2; i < ColumnData.Columns.Count; i++)
						Execute("insert into BG_CustomArchiveColumnData (cKey, cItemCode, cColumnName, cValue) values (@p0, @p1, @p2, @p3)",
							archive.Key, Str(row[0]), ColumnData.Columns[i].ColumnName, Str(row[i]));
				}
			});
		}

		/// <summary>
		/// 栏目值表的各行(第 0 列为成员唯一编码，编码'机构)填上记下的栏目值
		/// </summary>
		private ArchiveColumnData WithValues(string key, ArchiveColumnData data)
		{
			// Every stored value of the archive is checked against every row of the table.
			foreach (DataRow value in Query("select cItemCode, cColumnName, cValue from BG_CustomArchiveColumnData where cKey=@p0", key).Rows)
			{
				string column = Str(value["cColumnName"]);
				foreach (DataRow row in data.Rows)
				{
					// The row key is cut at the first apostrophe, so a row keyed 01'X takes the
					// values stored for code 01. Values whose column is not in the table are
					// ignored.
					if (data.Columns.Contains(column) && Str(row[0]).Split('\'')[0] == Str(value["cItemCode"]))
						row[column] = value["cValue"];
				}
			}
			return data;
		}

		public void SaveArchiveItems(string Key, SELSARO.U8.Budget.BO.ArchiveItemCollection SavingItems)
		{
			// Saves the members, passing cKey with Key to Save.
			Save(SavingItems, "cKey", Key);
		}

		public void UpdateColumnOrder(string Key, string ColumnCode, string p2)
		{
			// p2 goes through Convert.ToInt32, so a non-numeric string throws before the update
			// and null becomes 0.
			Execute("update BG_CustomArchiveColumn set iOrder=@p2 where cKey=@p0 and cColumnCode=@p1", Key, ColumnCode, Convert.ToInt32(p2));
		}
	}
}
