// Part of the budget data-access layer (see AccessBase.cs): the coding schemes of the archives
// (BG_CodeRule: cObjectKey, cObjectName, cRule such as "2,2,3", iSource) and the re-coding of an
// archive's members when its scheme changes.
using System;
using System.Collections;
using System.Data;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// Coding schemes are kept per archive key. This class also re-codes archive members from
	/// old-to-new code maps built by the GetNoSortCodes methods.
	/// </summary>
	public class CodeRuleAccess : AccessBase
	{
		public CodeRuleAccess(LoginData login)
			: base(login)
		{
		}

		public CodeRuleAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		public CodeRule GetCodeRule(string key)
		{
			return ToEntity<CodeRule>(Query("select * from BG_CodeRule where cObjectKey=@p0", key));
		}

		public CodeRuleCollection GetCodeRules()
		{
			return ToCollection<CodeRuleCollection>(Query("select * from BG_CodeRule order by cObjectKey"));
		}

		public bool Contains(string key)
		{
			return Exists("select count(*) from BG_CodeRule where cObjectKey=@p0", key);
		}

		/// <summary>
		/// Always returns true, including when no row has that key.
		/// </summary>
		public bool Delete(string key)
		{
			Execute("delete from BG_CodeRule where cObjectKey=@p0", key);
			return true;
		}

		public bool Update(CodeRuleCollection objs)
		{
			// Each rule is upserted: it is updated by key, and inserted only when the update
			// touched no row. The transaction makes the whole collection all-or-nothing.
			InTransaction(delegate
			{
				foreach (CodeRule rule in objs)
				{
					if (Execute("update BG_CodeRule set cObjectName=@p1, cRule=@p2, iSource=@p3 where cObjectKey=@p0", rule.ObjectKey, rule.ObjectName, rule.Rule, (int)rule.Source) == 0)
						Execute("insert into BG_CodeRule (cObjectKey, cObjectName, cRule, iSource) values (@p0, @p1, @p2, @p3)", rule.ObjectKey, rule.ObjectName, rule.Rule, (int)rule.Source);
				}
			});
			// Reached only when InTransaction returns normally.
			return true;
		}

		public void UpdateCodeRule(string codeKey, string newCodeRule)
		{
			// Only cRule changes; name and source stay as they are, and an unknown key adds no
			// row.
			Execute("update BG_CodeRule set cRule=@p1 where cObjectKey=@p0", codeKey, newCodeRule);
		}

		/// <summary>
		/// 各级编码的长度(如 "2,2,3")，没有编码方案时为空
		/// </summary>
		public string GetCodeLengthByKey(string codeKey)
		{
			return Str(Scalar("select cRule from BG_CodeRule where cObjectKey=@p0", codeKey));
		}

		/// <summary>
		/// 以 sortKey 为分类档案的(非分类)自定义档案，没有时为空
		/// </summary>
		public string GetNoSortKeyBySortKey(string sortKey)
		{
			// cKey<>@p0 leaves out the sort archive itself. Without an order by, any one matching
			// archive may be returned.
			return Str(Scalar("select top 1 cKey from BG_CustomArchive where cSortKey=@p0 and cKey<>@p0", sortKey));
		}

		/// <summary>
		/// 机构改编码时档案 key 的成员全码(分类'成员'机构)的旧码到新码
		/// </summary>
		public Hashtable GetNoSortCodesforOrgan(string key, Hashtable organOldToNew)
		{
			// Keys and values are full codes in the form sort code, apostrophe, item code,
			// apostrophe, organ code. For example, row ("01","0101","A") with the map A→B gives
			// "01'0101'A" → "01'0101'B".
			Hashtable codes = new Hashtable();
			foreach (DataRow row in Query("select cSortCode, cItemCode, cOrganCode from BG_CustomArchiveItem where cKey=@p0", key).Rows)
			{
				string organ = Str(row["cOrganCode"]);
				// Rows whose organ code is not in the map are skipped, so the result holds only
				// codes that actually change.
				if (organOldToNew.Contains(organ))
					codes[Str(row["cSortCode"]) + "'" + Str(row["cItemCode"]) + "'" + organ] = Str(row["cSortCode"]) + "'" + Str(row["cItemCode"]) + "'" + organOldToNew[organ];
			}
			return codes;
		}

		/// <summary>
		/// 分类档案改编码时以它分类的档案 noSortKey 的成员全码的旧码到新码
		/// </summary>
		public Hashtable GetNoSortCodesforSort(string noSortKey, Hashtable sortOldToNew)
		{
			Hashtable codes = new Hashtable();
			foreach (DataRow row in Query("select cSortCode, cItemCode, cOrganCode from BG_CustomArchiveItem where cKey=@p0", noSortKey).Rows)
			{
				string sort = Str(row["cSortCode"]);
				// Same form as the organ case, but the sort part is replaced. For example, map
				// 01→02 turns "01'0101'A" into "02'0101'A".
				if (sortOldToNew.Contains(sort))
					codes[sort + "'" + Str(row["cItemCode"]) + "'" + Str(row["cOrganCode"])] = sortOldToNew[sort] + "'" + Str(row["cItemCode"]) + "'" + Str(row["cOrganCode"]);
			}
			return codes;
		}

		/// <summary>
		/// 档案自己的成员按新方案改编码(旧码到新码)；新增的编码(newCodes)不用改
		/// </summary>
		public void UpdateCodeRuleDatas(string codeKey, Hashtable oldToNew, Hashtable newCodes, TransactionWrapper transaction)
		{
			// where stays empty for the five system archives. Any other key is treated as a custom
			// archive and is restricted by cKey.
			string table, column, where = "";
			switch (codeKey)
			{
				case "Genre": table = "BG_Genre"; column = "cGenreCode"; break;
				case "ItemType": table = "BG_ItemType"; column = "cItemTypeCode"; break;
				case "Item": table = "BG_Item"; column = "cItemCode"; break;
				case "Organ": table = "BG_Organ"; column = "cOrganCode"; break;
				case "Hypothesis": table = "BG_Hypothesis"; column = "cHypCode"; break;
				// Custom archive members share one table, so cKey=@p2 limits the change to this
				// archive's members.
				default: table = "BG_CustomArchiveItem"; column = "cItemCode"; where = " and cKey=@p2"; break;
			}
			// One update runs per map entry, matching the old code exactly. codeKey is always
			// bound as @p2 but is only referenced by the custom-archive where clause.
			foreach (DictionaryEntry code in oldToNew)
				Execute("update " + table + " set " + column + "=@p1 where " + column + "=@p0" + where, code.Key, code.Value, codeKey);
		}

		/// <summary>
		/// 改编码前后的约束处理：引用档案编码的数据在 UpdateCodeRuleDatas 与各 IUpdateCode 里直接改，不需要临时约束
		/// </summary>
		public void UpdateDataBaseRelations(string codeKey, string action, TransactionWrapper transaction)
		{
		}
	}
}
