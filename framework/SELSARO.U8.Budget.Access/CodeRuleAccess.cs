// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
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
	
		public SELSARO.U8.Budget.BO.CodeRule GetCodeRule(string Key)
		{
			return ToEntity<SELSARO.U8.Budget.BO.CodeRule>(Find("cKey", Key));
		}

		public SELSARO.U8.Budget.BO.CodeRuleCollection GetCodeRules()
		{
			return ToCollection<SELSARO.U8.Budget.BO.CodeRuleCollection>(Find());
		}

		public bool Contains(string cKey)
		{
			return Count("cKey", cKey) > 0;
		}

		public bool Delete(string objectkey)
		{
			Remove("cObjectkey", objectkey);
			return true;
		}

		public bool Update(SELSARO.U8.Budget.BO.CodeRuleCollection objs)
		{
			Save(objs);
			return true;
		}

		public string GetNoSortKeyBySortKey(string codeKey)
		{
			return Str(First(Find("cCodeKey", codeKey)));
		}

		public System.Collections.Hashtable GetNoSortCodesforOrgan(string Key, System.Collections.Hashtable hsOlds)
		{
			return Map(Find("cKey", Key));
		}

		public System.Collections.Hashtable GetNoSortCodesforSort(string noSortKey, System.Collections.Hashtable hsOlds)
		{
			return Map(Find("cNoSortKey", noSortKey));
		}

		public void UpdateCodeRule(string codeKey, string newCodeRule)
		{
			Remove("cCodeKey", codeKey, "cNewCodeRule", newCodeRule);
		}

		public void UpdateCodeRuleDatas(string codeKey, System.Collections.Hashtable hsOlds, System.Collections.Hashtable hsNews, object Transaction)
		{
			Save(hsOlds, "cCodeKey", codeKey, "iTransaction", Transaction);
			Save(hsNews, "cCodeKey", codeKey, "iTransaction", Transaction);
		}

		public void UpdateDataBaseRelations(string codeKey, string p1, object Transaction)
		{
			Remove("cCodeKey", codeKey, "cP1", p1, "iTransaction", Transaction);
		}
	}
}
