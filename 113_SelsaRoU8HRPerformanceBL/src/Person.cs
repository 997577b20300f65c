/*
 * Loads one employee from hr_v_personInfo, either by code or through GetPerson, which accepts a
 * code or a name, and also offers a text search that returns the raw rows. ParentCode is read from
 * cDepPerson. Parent is never loaded and holds only what callers assign.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace SelsaRo.U8.HR.Performance.BL
{
	[Serializable()]
	public class Person
	{
		private string _Code;
		private string _Name;
		private string _Email;
		private string _Mobile;
		private string _DepCode;
		private string _DepName;
		private string _JobCode;
		private string _JobName;

		private string _ParentCode;
		private Person _Parent;
		private Person _Brothers;
		private Person _Childs;

		public Person()
		{
		}

		public Person(string code)
		{
			string sql = "SELECT * FROM hr_v_personInfo WHERE cPsn_Num=" + SqlDb.QuotedStr(code);			
			SqlDataReader reader = SqlDb.GetDataReader(sql);
			// With no matching row every field stays null.
			if (reader.Read())
			{ 
				_Code = reader["cPsn_Num"].ToString();
				_Name = reader["cPsn_Name"].ToString();
				_DepCode = reader["cDept_Num"].ToString();
				_DepName = reader["cDepName"].ToString();
				_JobCode = reader["cjobcode"].ToString();
				_JobName = reader["vjobName"].ToString();
				_ParentCode = reader["cDepPerson"].ToString();
				_Email = reader["cPsnEmail"].ToString();
				_Mobile = reader["cPsnMobilePhone"].ToString();
			}
			reader.Close();
		}

		public static Person GetPerson(string idOrName)
		{
			// Matches the value against either code or name; with several matches the first row
			// read wins, and that person is loaded again by code. Returns null when nothing
			// matches.
			string sql = string.Format("SELECT * FROM hr_v_personInfo WHERE cPsn_Num={0} OR cPsn_Name={1}", SqlDb.QuotedStr(idOrName), SqlDb.QuotedStr(idOrName));
			SqlDataReader reader = SqlDb.GetDataReader(sql);
			if (reader.Read())
			{
				string code = reader["cPsn_Num"].ToString();				
				Person p = new Person(code);
				reader.Close();
				return p;
			}
			reader.Close();
			return null;
		}

		public static DataTable Query(string id)
		{			
			// Single quotes are doubled so the text stays inside the literal, and null becomes
			// empty, which as '%%' matches every row whose code or name is not null; % and _ still
			// act as wildcards.
			string safeId = (id ?? string.Empty).Replace("'", "''");
			string sql = string.Format("SELECT * FROM hr_v_personInfo WHERE cPsn_Num LIKE '%{0}%' OR cPsn_Name LIKE '%{1}%'", safeId, safeId);
			return SqlDb.GetDataTable(sql);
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

		public string Email
		{
			get { return _Email;}
			set { _Email = value; }
		}

		public string Mobile
		{
			get { return _Mobile;}
			set { _Mobile = value; }
		}

		public string DepCode
		{
			get { return _DepCode;}
			set { _DepCode = value; }
		}

		public string DepName
		{
			get { return _DepName;}
			set { _DepName = value; }
		}

		public string JobCode
		{
			get { return _JobCode;}
			set { _JobCode = value; }
		}
		
		public string JobName
		{
			get { return _JobName;}
			set { _JobName = value; }
		}

		public string ParentCode
		{
			get { return _ParentCode;}
			set { _ParentCode = value; }
		}

		public Person Parent
		{
			get { return _Parent; }
			set { _Parent = value; }
		}

		public Person[] Brothers
		{
			get { return null; }
		}

		public Person[] Childs
		{
			get { return null; }
		}
	}
}
