namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 数据库对象基本信息: name, kind and owner (schema) of a table or view.
	/// </summary>
	public class DBObjectBaseInfo
	{
		private string _name;
		private DBObjectTypeEnum _type;
		private string _owner;

		public DBObjectBaseInfo(string name, DBObjectTypeEnum type, string owner)
		{
			_name = name;
			_type = type;
			_owner = owner;
		}

		public string Name
		{
			get { return _name; }
		}

		public DBObjectTypeEnum Type
		{
			get { return _type; }
		}

		public string Owner
		{
			get { return _owner; }
		}
	}
}
