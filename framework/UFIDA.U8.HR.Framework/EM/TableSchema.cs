using System;
using System.Collections;
using System.Data;

namespace UFIDA.U8.HR.Framework.EM
{
	/// <summary>
	/// 表结构: a table as the HR data dictionary (hr_sys_setdict) describes it, with its items in display order.
	/// </summary>
	[Serializable]
	public partial class TableSchema
	{
		private string _code;
		private string _name;
		private string _keyField;
		private string _displayField;
		private bool _isMultiLevel;
		private int _tableType;
		private ArrayList _fields = new ArrayList();

		public TableSchema(DataRow row)
		{
			_code = DataChecker.ToStr(row["ctablecode"]);
			_name = DataChecker.ToStr(row["vtablename"]);
			_keyField = DataChecker.ToStr(row["vmainkey"]);
			_displayField = DataChecker.ToStr(row["vdisplayitem"]);
			_isMultiLevel = DataChecker.ToBool(row["bmultilevel"]);
			_tableType = DataChecker.ToInt(row["itabletype"]);
		}

		public string Code
		{
			get { return _code; }
		}

		public string Name
		{
			get { return _name; }
		}

		public string KeyField
		{
			get { return _keyField; }
		}

		public string DisplayField
		{
			get { return _displayField; }
		}

		/// <summary>
		/// 多级: an archive coded by levels (a tree).
		/// </summary>
		public bool IsMultiLevel
		{
			get { return _isMultiLevel; }
		}

		public int TableType
		{
			get { return _tableType; }
		}

		public ArrayList Fields
		{
			get { return _fields; }
		}

		/// <summary>
		/// The item with this code in any letter case, or null.
		/// </summary>
		public FieldSchema GetField(string code)
		{
			foreach (FieldSchema field in _fields)
			{
				if (string.Compare(field.Code, code, true) == 0)
					return field;
			}
			return null;
		}
	}
}
