/*
 * Loads a department's code and name from the Department table by code; the parameterless
 * constructor leaves both null for callers to set.
 */
using System.Data;
using System.Data.SqlClient;

namespace SelsaRo.U8.HR.Performance.BL
{
	public class Department
	{
		private string _Code;
		private string _Name;

		public Department()
		{
		}
		
		public Department(string code)
		{
			string sql = "SELECT cDepCode, cDepName FROM Department WHERE cDepCode=" + SqlDb.QuotedStr(code);
			SqlDataReader reader = SqlDb.GetDataReader(sql);
			// With no matching row both fields stay null.
			if(reader.Read())
			{
				_Code = reader.GetString(0);
				_Name = reader.GetString(1);
			}
			reader.Close();
		}

		public string Code
		{
			get { return _Code;}
			set { _Code = value; }
		}

		public string Name
		{
			get { return _Name;}
			set { _Name = value; }
		}
	}
}
