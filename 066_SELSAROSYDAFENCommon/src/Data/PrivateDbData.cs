using System;
using System.Data;
using System.Runtime.Serialization;

namespace SELSARO.SYDAFEN.Common.Data
{
	/// <summary>
	/// 私有数据库数据类: the registered private databases (DbRegister table).
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignerCategory("Code")]
	public class PrivateDbData : DataBase
	{
		public const string DBREGISTER_TABLE = "DbRegister";
		public const string DBREGISTERID     = "DbRegisterID";
		public const string DBREGISTERCODE   = "DbRegisterCode";
		public const string COMPUTER         = "Computer";
		public const string INSTANCE         = "Instance";
		public const string DBNAME           = "DBName";
		public const string DBUSER           = "DbUser";
		public const string PWD              = "Pwd";
		public const string MEMO             = "Memo";
		public const string FIRMCOUNT        = "FirmCount";

		public PrivateDbData(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public PrivateDbData()
		{
			BuildDataTables();
		}

		private void BuildDataTables()
		{
			DataTable table = new DataTable(DBREGISTER_TABLE);
			DataColumnCollection columns = table.Columns;
			columns.Add(DBREGISTERID, typeof(int));
			columns.Add(DBREGISTERCODE, typeof(string));
			columns.Add(COMPUTER, typeof(string));
			columns.Add(INSTANCE, typeof(string));
			columns.Add(DBNAME, typeof(string));
			columns.Add(DBUSER, typeof(string));
			columns.Add(PWD, typeof(string));
			columns.Add(MEMO, typeof(string));
			columns.Add(FIRMCOUNT, typeof(int));
			Tables.Add(table);
		}
	}
}
