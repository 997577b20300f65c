using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 存储过程参数: a parameter's name (with its @) and data type.
	/// </summary>
	public class SPParam
	{
		private string _name;
		private DataTypeEnum _type;

		public SPParam(string name, DataTypeEnum type)
		{
			_name = name;
			_type = type;
		}

		public string Name
		{
			get { return _name; }
		}

		public DataTypeEnum Type
		{
			get { return _type; }
		}
	}
}
