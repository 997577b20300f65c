using System.Collections;
using UFIDA.U8.UAP.Services.BizDAE.CacheServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices
{
	/// <summary>
	/// Compiles an SQL query setting: its script, with the parts the caller's dynamic setting changes, or a call of
	/// its stored procedure with the function's parameters.
	/// </summary>
	public class SQLQuerist : IQuerist
	{
		public SQLCacheItem Compile(QuerySetting setting, QueryRequest request, DynamicQuerySetting dynamicSetting)
		{
			SQLQuerySetting sqlSetting = (SQLQuerySetting)setting;
			ArrayList parameters = new ArrayList(setting.Parameters.ArrayList);
			SQLScript script;
			QueryTypeEnum type = QueryTypeEnum.SQL;
			if (sqlSetting.DataSourceType == DataSourceTypeEnum.Procedure)
			{
				type = QueryTypeEnum.STOREPROCEDURE;
				string call = "EXEC " + sqlSetting.Content;
				for (int i = 0; i < parameters.Count; i++)
					call += (i == 0 ? " " : ",") + ((Parameter)parameters[i]).Name;
				script = new SQLScript(call);
			}
			else
			{
				script = (SQLScript)sqlSetting.Script.Clone();
				script.Distinct = setting.Distinct;
				Apply(script, dynamicSetting);
			}
			SQLCacheItem item = new SQLCacheItem(setting.QueryResultTable.Name, script, type, null, null, parameters, new Hashtable());
			item.QueryName = setting.Name;
			return item;
		}

		/// <summary>Replaces every script part the dynamic setting changes (UNCHANGE keeps a part).</summary>
		internal static void Apply(SQLScript script, DynamicQuerySetting dyn)
		{
			if (dyn == null)
				return;
			if (dyn.SqlScript != null && dyn.SqlScript.Trim() != "" && dyn.SqlScript != dyn.UNCHANGE)
				script.Script = dyn.SqlScript;
			if (dyn.SelectPart != dyn.UNCHANGE) script.SelectPart = dyn.SelectPart;
			if (dyn.WherePart != dyn.UNCHANGE) script.WherePart = dyn.WherePart;
			if (dyn.OrderByPart != dyn.UNCHANGE) script.OrderByPart = dyn.OrderByPart;
			if (dyn.GroupByPart != dyn.UNCHANGE) script.GroupByPart = dyn.GroupByPart;
			if (dyn.HavingPart != dyn.UNCHANGE) script.HavingPart = dyn.HavingPart;
		}
	}
}
