/*
 * Loads an index's code and display name from hr_pf_Indexes by primary key; ParentCode is never
 * read from the database and holds only what a caller assigns.
 */
using System;
using System.Data.SqlClient;

namespace SelsaRo.U8.HR.Performance.BL
{
	public class Index
	{
		private string _Code;
		private string _Name;
		private string _ParentCode;

		public Index()
		{
		}
		
		public Index(string code)
		{
			string sql = string.Format("select * from hr_pf_Indexes where PK_hr_pf_Indexes={0}", SqlDb.QuotedStr(code));
			SqlDataReader reader = SqlDb.GetDataReader(sql);
			// Only the first row is used; with none, Code and Name stay null.
			if(reader.Read())
			{
				_Code = reader["PK_hr_pf_Indexes"].ToString();
				_Name = reader["vStandardName"].ToString();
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

		public string ParentCode
		{
			get { return _ParentCode;}
			set { _ParentCode = value; }
		}
	}
}
