/*
 * Turns query requests into query information. For each request, the business object is read from
 * its metadata database. Each query setting of the named query function is then compiled by the
 * querist registered under its name and put into the SQL script cache. The result is one QueryInfo
 * per result table. Both Execute overloads end in Query, which handles one request at a time.
 */
using System;
using System.Collections;
using System.Data;
using UFIDA.U8.UAP.Services.BizDAE.CacheServices;
using UFIDA.U8.UAP.Services.BizDAE.ConfigureServices;
using UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.Services.BizDAE.DBServices
{
	/// <summary>
	/// The data service: reads the business object of each request from the metadata database, compiles every
	/// query setting of the requested function through its registered querist, caches the scripts and answers
	/// with the query information (script, paging, parameters) the caller reads the data with.
	/// </summary>
	public class DBService : IDBService
	{
		public FunctionResponse Execute(FunctionRequest request, Hashtable extendedInfos)
		{
			// A single request goes through the batch path as a one-element array, so it gets the
			// same type check and the same errors.
			return Execute(new FunctionRequest[] { request }, extendedInfos)[0];
		}

		public FunctionResponse[] Execute(FunctionRequest[] requests, Hashtable extendedInfos)
		{
			FunctionResponse[] responses = new FunctionResponse[requests.Length];
			// Responses keep the order of the requests. The first non-query request or failing
			// query throws, and the responses built so far are not returned.
			for (int i = 0; i < requests.Length; i++)
			{
				QueryRequest request = requests[i] as QueryRequest;
				if (request == null)
					throw new DBServiceException(string.Format("{0}.{1} is no query request", requests[i].BusinessObjectID, requests[i].FunctionName));
				responses[i] = Query(request);
			}
			return responses;
		}

		private QueryResponse Query(QueryRequest request)
		{
			request.LogWriter.WriteMessage("DBService: compile " + request.BusinessObjectID + "." + request.FunctionName);
			BusinessObject bo = new ConfigureService().GetBusinessObject(request.BusinessObjectID, new InvokeExtensionInfo(request.MetaDBConnStr, null));
			if (bo == null)
				throw new DBServiceException("", "Business object not found: " + request.BusinessObjectID);
			QueryFunction function = bo.Functions[request.FunctionName] as QueryFunction;
			if (function == null)
				throw new DBServiceException("", string.Format("Query function {0} not found in business object {1}", request.FunctionName, bo.Name));

			SqlScriptCacheService cache = (SqlScriptCacheService)new CacheServiceManager().GetCacheService(typeof(SqlScriptCacheService));
			QueryResponse response = new QueryResponse(request);
			foreach (QuerySetting setting in function.QuerySettings)
			{
				Type queristType = ConfigurationUtil.Instance.GetQueristType(setting.QueristName);
				if (queristType == null)
					throw new DBServiceException("", "No querist registered as " + setting.QueristName);
				// The querist type is created through its public parameterless constructor, and a
				// new instance is made for each setting.
				IQuerist querist = (IQuerist)Activator.CreateInstance(queristType);

				DynamicQuerySetting dynamicSetting = null;
				// The last matching entry wins, and an entry with an empty QueryName matches every
				// setting. For example, with entries named "Main" and then "", setting "Main" gets
				// the second entry.
				foreach (DynamicQuerySetting dynSet in request.DynamicQuerySettings)
				{
					if (dynSet.QueryName == "" || dynSet.QueryName == setting.Name)
						dynamicSetting = dynSet;
				}
				SQLCacheItem item = querist.Compile(setting, request, dynamicSetting);
				cache.AddCacheItem(new SqlScriptCacheKey(request.MetaDBConnStr, request.BusinessObjectID, request.FunctionName, "", dynamicSetting), item);

				// Without a dynamic setting, paging values come from a default
				// DynamicQuerySetting.
				DynamicQuerySetting paging = dynamicSetting ?? new DynamicQuerySetting();
				QueryInfo info = new QueryInfo(item.Script.Distinct, paging.NeedPagination, paging.ReturnPageCount, paging.PageSize,
					paging.CurrentPageIndex, item.ResultTableName, item.Script.ToString(), CommandType.Text);
				foreach (Parameter param in item.FunctionParams)
					info.Parameters[param.Name] = param;
				// Settings with the same result table name overwrite each other's entry here, just
				// as parameters with the same name overwrite each other above.
				response.ReturnInfos[item.ResultTableName] = info;
				if (request.Action == QueryActionEnum.Table || request.Action == QueryActionEnum.Metadata)
					response.SqlScripts[item.QueryName] = item.Script.ToString();
			}
			return response;
		}
	}
}
