using System;
using System.Data;

namespace UFIDA.U8.HR.Framework.EM
{
	/// <summary>
	/// 字段结构: one item of a table as the HR data dictionary (hr_sys_itemdict) describes it.
	/// </summary>
	[Serializable]
	public partial class FieldSchema
	{
		private string _code;
		private string _name;
		private FieldDataType _dataType;
		private int _length;
		private int _dec;
		private bool _isDisplay;
		private string _referenceTable;
		private string _refField = "";
		private string _refShowField = "";

		public FieldSchema(DataRow row)
		{
			_code = DataChecker.ToStr(row["citemcode"]);
			_name = DataChecker.ToStr(row["vitemname"]);
			_dataType = ToDataType(DataChecker.ToInt(row["iitemtype"]));
			_length = DataChecker.ToInt(row["iitemlen"]);
			_dec = DataChecker.ToInt(row["iitemdec"]);
			_isDisplay = DataChecker.ToBool(row["bdisplay"]);
			_referenceTable = DataChecker.ToStr(row["vreferenceobj"]).Trim();
		}

		protected FieldSchema(FieldSchema field)
		{
			_code = field._code;
			_name = field._name;
			_dataType = field._dataType;
			_length = field._length;
			_dec = field._dec;
			_isDisplay = field._isDisplay;
			_referenceTable = field._referenceTable;
			_refField = field._refField;
			_refShowField = field._refShowField;
		}

		/// <summary>
		/// Item type codes the enumeration does not name read as Varchar.
		/// </summary>
		public static FieldDataType ToDataType(int itemType)
		{
			return Enum.IsDefined(typeof(FieldDataType), itemType) && itemType != (int)FieldDataType.Trans
				? (FieldDataType)itemType : FieldDataType.Varchar;
		}

		public string Code
		{
			get { return _code; }
		}

		public string Name
		{
			get { return _name; }
		}

		public FieldDataType DataType
		{
			get { return _dataType; }
			set { _dataType = value; }
		}

		public int Length
		{
			get { return _length; }
		}

		public int Dec
		{
			get { return _dec; }
		}

		public bool IsDisplay
		{
			get { return _isDisplay; }
			set { _isDisplay = value; }
		}

		/// <summary>
		/// 参照表: the table whose rows the item's value names, empty when it refers to none.
		/// </summary>
		public string ReferenceTable
		{
			get { return _referenceTable; }
		}

		/// <summary>
		/// The key column of the reference table, that the value matches.
		/// </summary>
		public string RefField
		{
			get { return _refField; }
			set { _refField = value; }
		}

		/// <summary>
		/// The column of the reference table shown for the value.
		/// </summary>
		public string RefShowField
		{
			get { return _refShowField; }
			set { _refShowField = value; }
		}
	}
}
