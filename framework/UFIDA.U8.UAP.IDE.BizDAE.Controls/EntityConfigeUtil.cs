using System.Collections;
using UFIDA.U8.UAP.Services.BizDAE.ConfigureServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 实体配置工具: the entity being designed, the physics tables it refers to (read once through the configuration
	/// service) and the property names it accepts.
	/// </summary>
	internal class EntityConfigeUtil
	{
		private ConfigureServiceProxy _proxy;
		private string _appDBConnStr;
		private Entity _entity;
		private Hashtable _tables = new Hashtable();

		public EntityConfigeUtil(ConfigureServiceProxy proxy, string appDBConnStr, Entity entity)
		{
			_proxy = proxy;
			_appDBConnStr = appDBConnStr;
			_entity = entity;
		}

		public Entity Entity
		{
			get { return _entity; }
		}

		/// <summary>
		/// 取物理表: null when the configuration holds no table with that id.
		/// </summary>
		public PhysicsTable GetTable(string tableId)
		{
			if (!_tables.ContainsKey(tableId))
				_tables[tableId] = _proxy.GetTable(tableId);
			return (PhysicsTable)_tables[tableId];
		}

		/// <summary>
		/// 取有效的属性名: a name with "!" or a leading digit gets the prefix "__pm" ("!" becomes "_"), and a name
		/// another property of the entity already has gets a number, e.g. cCode, cCode1, cCode2.
		/// </summary>
		public string GetValidPropertyName(string name)
		{
			string valid = name == null ? "" : name.Trim();
			if (valid.IndexOf('!') >= 0 || (valid.Length > 0 && char.IsDigit(valid[0])))
				valid = "__pm" + valid.Replace('!', '_');
			string candidate = valid;
			for (int i = 1; _entity.Properties[candidate] != null; i++)
				candidate = valid + i;
			return candidate;
		}
	}
}
