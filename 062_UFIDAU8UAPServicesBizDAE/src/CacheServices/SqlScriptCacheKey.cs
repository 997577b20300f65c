using UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices;

namespace UFIDA.U8.UAP.Services.BizDAE.CacheServices
{
	/// <summary>
	/// The key of a cached SQL script: the metadata database, the business object, the function,
	/// the entities it reads and the dynamic query setting it was compiled for.
	/// </summary>
	public class SqlScriptCacheKey
	{
		private string _metaDBConnStr;
		private string _boid;
		private string _functionName;
		private string _relEntities;
		private DynamicQuerySetting _dynamicSetting;

		public SqlScriptCacheKey(string metaDBConnStr, string boid, string functionName, string relEntities, DynamicQuerySetting dynamicSetting)
		{
			_metaDBConnStr = metaDBConnStr;
			_boid = boid;
			_functionName = functionName;
			_relEntities = relEntities;
			_dynamicSetting = dynamicSetting;
		}

		public string MetaDBConnStr { get { return _metaDBConnStr; } }
		public string BOID { get { return _boid; } }
		public string FunctionName { get { return _functionName; } }
		public string RelEntities { get { return _relEntities; } }
		public DynamicQuerySetting DynamicSetting { get { return _dynamicSetting; } }

		/// <summary>The category a key belongs to: one function of one business object in one metadata database.</summary>
		public string Catagory
		{
			get { return string.Format("{0}|{1}|{2}", _metaDBConnStr, _boid, _functionName); }
		}

		/// <summary>The full key, with the dynamic setting.</summary>
		public override string ToString()
		{
			return Catagory + "|" + (_dynamicSetting == null ? "" : _dynamicSetting.GetCacheStr());
		}

		/// <summary>The key with the where part of the dynamic setting left out.</summary>
		public string ToStringExceptWhere()
		{
			if (_dynamicSetting == null)
				return ToString();
			DynamicQuerySetting setting = _dynamicSetting.Clone();
			setting.WherePart = setting.UNCHANGE;
			return Catagory + "|" + setting.GetCacheStr();
		}
	}
}
