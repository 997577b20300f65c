/*
 * Loads and updates rows of hr_pf_CheckObject, each of which ties one performance table to either
 * an employee or a department. A tableType of "1" selects the employee form, keyed by rPerson and
 * joined to hr_v_personInfo for the name. Any other value selects the department form, keyed by
 * cDepCode and joined to department. The list methods gather object codes from the table itself or
 * from PopedomToken access items, then build each CheckObject through the constructor, which runs
 * one more query per object. The static setters write flags straight to the database and do not
 * touch instances already loaded.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

using SelsaRo.U8.HR.Performance.BL.Popedom;
using SelsaRo.U8.HR.Performance.BL.Popedom.DataType;

namespace SelsaRo.U8.HR.Performance.BL
{
	[Serializable()]
	public class CheckObject
	{
		/// <summary>
		/// Primary key of the matched row, kept as text; it is the value the single-row
		/// SetReleaseState overload takes.
		/// </summary>
		private string _PK_hr_pf_CheckObject;
		private string _ObjectCode;
		private string _ObjectName;
		private string _rPrincipal;
		/// <summary>
		/// Both flags load as false when the column is NULL, so false cannot tell an unset state
		/// from a stored 0.
		/// </summary>
		private bool _bReleaseState;
		private bool _bAuditState;

		/// <summary>
		/// Filled only in the department form; stays null for employees.
		/// </summary>
		private string _rDptCheckPsn;
		/// <summary>
		/// The constructor never loads the next four fields; they hold only what callers assign
		/// through the properties.
		/// </summary>
		private float _nStatus2;
		private string _vStatus1;
		private Int32 _iRecordID;
		private Boolean _blastflag;

		/** 
		* 简单构造函数
		* @param tableId 绩效表ID
		* @param tableType 绩效表类型
		* @param objectId 考核对象号 
		*/ 
		public CheckObject(string tableId, string tableType, string objectId)
		{ 
			// Only the exact string "1" means an employee; "2", an empty string or null all take
			// the department branch.
			if(tableType == "1")
			{ 
				// Because of the inner join, a person code with no hr_v_personInfo row finds
				// nothing, just like a code that is not in the table.
				string sql = string.Format("SELECT A.*, B.* FROM hr_pf_CheckObject A INNER JOIN hr_v_personInfo B ON A.rPerson = B.cPsn_Num WHERE A.fk_PK_hr_pf_PfTable={0} AND A.rPerson={1}", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(objectId));
				SqlDataReader reader = SqlDb.GetDataReader(sql);
				// Only the first matching row is read; with no match every field keeps its default
				// (null strings, false flags) and no error is raised.
				if(reader.Read())
				{ 
					_ObjectCode = reader["rPerson"].ToString();
					_ObjectName = reader["cPsn_Name"].ToString();
					_rPrincipal = reader["rPrincipal"].ToString();
					_PK_hr_pf_CheckObject = reader["PK_hr_pf_CheckObject"].ToString();
					if (reader["bAuditState"] == DBNull.Value)
					{
						_bAuditState = false;
					}
					else
					{
						_bAuditState = Convert.ToBoolean(reader["bAuditState"]);
					}
					if (reader["bReleaseState"] == DBNull.Value)
					{
						_bReleaseState = false;
					}
					else
					{
						_bReleaseState = Convert.ToBoolean(reader["bReleaseState"]);
					}
				}
				reader.Close();
			}
			else
			{
				// The inner join likewise drops a cDepCode that has no department row.
				string sql = string.Format("SELECT A.*, B.cDepName FROM hr_pf_CheckObject A INNER JOIN department B ON A.cDepCode = B.cDepCode WHERE A.fk_PK_hr_pf_PfTable={0} AND A.cDepCode={1}", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(objectId));
				SqlDataReader reader = SqlDb.GetDataReader(sql);
				if(reader.Read())
				{ 
					_ObjectCode = reader["cDepCode"].ToString();
					_ObjectName = reader["cDepName"].ToString();
					_rPrincipal = reader["rPrincipal"].ToString();
					_rDptCheckPsn = reader["rDptCheckPsn"].ToString();
					_PK_hr_pf_CheckObject = reader["PK_hr_pf_CheckObject"].ToString();
					if (reader["bAuditState"] == DBNull.Value)
					{
						_bAuditState = false;
					}
					else
					{
						_bAuditState = Convert.ToBoolean(reader["bAuditState"]);
					}
					if (reader["bReleaseState"] == DBNull.Value)
					{
						_bReleaseState = false;
					}
					else
					{
						_bReleaseState = Convert.ToBoolean(reader["bReleaseState"]);
					}
				}
				reader.Close();
			}
		}

		/// <summary>
		/// Reads every object row of the table and rebuilds each one through the constructor, so n
		/// rows cost n+1 queries. The branch only picks the column that supplies the code, and it
		/// passes "1" or "2" as the type.
		/// </summary>
		public static ArrayList GetCheckObjectList(string tableId, string tableType)
		{ 
			ArrayList list = new ArrayList();
			if(tableType == "1")
			{ 
				string sql = "select * from hr_pf_CheckObject where fk_PK_hr_pf_PfTable=" + SqlDb.QuotedStr(tableId);			
			
				DataTable checkeeTable = SqlDb.GetDataTable(sql);
				foreach(DataRow row in checkeeTable.Rows)
				{ 
					CheckObject co = new CheckObject(tableId, "1", row["rPerson"].ToString());
					list.Add(co);
				}
			}
			else
			{ 
				string sql = "select * from hr_pf_CheckObject where fk_PK_hr_pf_PfTable=" + SqlDb.QuotedStr(tableId);			
			
				DataTable checkeeTable = SqlDb.GetDataTable(sql);
				foreach(DataRow row in checkeeTable.Rows)
				{
					CheckObject co = new CheckObject(tableId, "2", row["cDepCode"].ToString());
					list.Add(co); 
				}
			}
			return list;			
		}

		/// <summary>
		/// 根据考核表ID，当前登录员工，权限指定相应的权限
		/// </summary>
		/// <param name="tableId"></param>
		/// <param name="tableType"></param>
		/// <param name="user"></param>
		/// <returns></returns>
		public static ArrayList GetCheckeeListForEva(string tableId, string tableType, string user)
		{
			ArrayList list = new ArrayList();

			Hashtable ht = new Hashtable();

			PopedomManager pm = new PopedomManager();
			PopedomToken pk = pm.GetToken(user, new SelsaRo.U8.HR.Common.DataType.GuidEX(tableId));
			UserDataAccessCollection col = pk.GetPopedomInfo(PopedomModules.PerformanceAppraise, (int)PFPopedomItem.PFTable, new SelsaRo.U8.HR.Common.DataType.GuidEX(tableId));
			foreach(UserDataAccessPopedomItem item in col)
			{
				// Keeps only items with DataStatus 3 whose DataID equals the user after both are
				// trimmed and lower-cased, so " Bob" matches "bob".
				if (item.DataStatus == 3 && item.DataID.Trim().ToLower() == user.Trim().ToLower())
				{
					// Access that comes from the Self role is skipped.
					if (item.PopedomSourceRole != RoleType.Self)
					{
						// ht works as a set of Extend values: the first item for each Extend
						// builds the object, later duplicates are dropped, and list keeps
						// first-seen order. Extend is used as the object code.
						if (!ht.ContainsKey(item.Extend))
						{						
							CheckObject co = new CheckObject(tableId, tableType, item.Extend);
							ht.Add(item.Extend, item.Extend);
							list.Add(co);
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// 获取考核对象 授权表中设定的考核对象
		/// </summary>
		/// <param name="tableType"></param>
		/// <param name="user"></param>
		/// <returns></returns>
		public static ArrayList GetCheckeeListForTableDetail(string tableId,string tableType,string user)
		{
			ArrayList list = new ArrayList();
			
			PopedomManager pm = new PopedomManager();
			PopedomToken pk = pm.GetToken(user, new SelsaRo.U8.HR.Common.DataType.GuidEX(tableId));
			// Each item in the assignment collection becomes an object keyed by its DataID, with
			// no filtering or de-duplication, so a repeated DataID gives repeated entries.
			UserDataAccessCollection col = pk.GetTableAssignCanAccessPerson(user, tableId);

			foreach(UserDataAccessPopedomItem item in col)
			{
				CheckObject co = new CheckObject(tableId,tableType,item.DataID);
				list.Add(co);
			}
			return list;
		}
		/// <summary>
		/// 绩效考核表的结果是否可以发布
		/// </summary>
		/// <param name="tableId"></param>
		/// <param name="tableType"></param>
		/// <param name="checkee"></param>
		/// <returns></returns>
		public static bool JudgeCheckObjectDataCanRelease(string tableId, string tableType, string checkee)
		{
			try
			{
				string strSQL;
				bool bRlt = false;

				if(tableType=="1")//被考核人是员工
				{
					// count(rCheckPerson) counts only non-null checkers, so nullif returns NULL
					// exactly when every detail row has a checker. With 5 rows all assigned, judge
					// is NULL and allCount is 5, giving true. With 4 of 5 assigned, judge is 5,
					// giving false.
					strSQL = string.Format("select judge=nullif(count(*),count(rCheckPerson)),allCount=count(*) from hr_pf_tabledetail where rPersonChecked={1} and fk_pk_hr_pf_pftable={0} ", SqlDb.QuotedStr(tableId) ,SqlDb.QuotedStr(checkee) );
				}
				else//部门
				{
					strSQL = string.Format("select judge=nullif(count(*),count(rCheckPerson)),allCount=count(*) from hr_pf_tabledetail where cDepCode={1} and fk_pk_hr_pf_pftable={0} ", SqlDb.QuotedStr(tableId) ,SqlDb.QuotedStr(checkee) );					
				}
				SqlDataReader reader = SqlDb.GetDataReader(strSQL);
				if(reader.Read())
				{
					// allCount covers the empty case: with no rows nullif(0,0) is also NULL, but
					// the result stays false.
					if(reader["judge"]==System.DBNull.Value && Convert.ToInt16(reader["allCount"])!= 0 )
					{
						bRlt = true;
					}
				}
				reader.Close();
				return bRlt;
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 设置是否发布
		/// </summary>
		/// <param name="pkId"></param>
		/// <param name="state"></param>
		public static void SetReleaseState(string pkId, int state)
		{ 
			// state goes in as bare integer text, for example 1 becomes "1"; the row is chosen by
			// primary key alone.
			string sql = string.Format("UPDATE hr_pf_CheckObject SET bReleaseState ={0} WHERE PK_hr_pf_CheckObject={1}", state.ToString(), SqlDb.QuotedStr(pkId));
			SqlDb.Exec(sql);
		}

		public static void SetReleaseState(string tableId, string tableType, string checkee, int state)
		{ 
			string sql = string.Empty;
			if(tableType == "1")
			{
				// Same update, keyed by table and object code instead, so it changes every row
				// that matches both.
				sql = string.Format("UPDATE hr_pf_CheckObject SET bReleaseState ={0} WHERE fk_PK_hr_pf_PfTable={1} AND rPerson={2}", state.ToString(), SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));
			}
			else
			{
				sql = string.Format("UPDATE hr_pf_CheckObject SET bReleaseState ={0} WHERE fk_PK_hr_pf_PfTable={1} AND cDepCode={2}", state.ToString(), SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));
			} 
			SqlDb.Exec(sql);
		}

		public static void SetAuditState(string tableId, string tableType, string checkee, int state)
		{ 
			string sql = string.Empty;
			if(tableType == "1")
			{
				sql = string.Format("UPDATE hr_pf_CheckObject SET bAuditState ={0} WHERE fk_PK_hr_pf_PfTable={1} AND rPerson={2}", state.ToString(), SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));
			}
			else
			{
				// The department branch filters on cDepCode, like the other setters.
				sql = string.Format("UPDATE hr_pf_CheckObject SET bAuditState ={0} WHERE fk_PK_hr_pf_PfTable={1} AND cDepCode={2}", state.ToString(), SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));
			} 
			SqlDb.Exec(sql);
		}

		public static void SetState(string tableId, string tableType, string checkee, int state)
		{ 
			string sql = string.Empty;
			if(tableType == "1")
			{
				// nObjectState takes state as given; this class never reads it back.
				sql = string.Format("UPDATE hr_pf_CheckObject SET nObjectState ={0} WHERE fk_PK_hr_pf_PfTable={1} AND rPerson={2}", state.ToString(), SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));
			}
			else
			{
				sql = string.Format("UPDATE hr_pf_CheckObject SET nObjectState ={0} WHERE fk_PK_hr_pf_PfTable={1} AND cDepCode={2}", state.ToString(), SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));
			} 
			SqlDb.Exec(sql);
		}

		public string PK_hr_pf_CheckObject
		{
			get { return _PK_hr_pf_CheckObject; }
			set { _PK_hr_pf_CheckObject = value; }
		}

		public string ObjectCode
		{
			get { return _ObjectCode; }
			set { _ObjectCode = value; }
		}

		public string ObjectName
		{
			get { return _ObjectName; }
			set { _ObjectName = value; }
		}

		public string rPrincipal
		{
			get { return _rPrincipal; }
			set { _rPrincipal = value; }
		}

		public bool bReleaseState
		{
			get { return _bReleaseState; }
			set { _bReleaseState = value; }
		}

		public bool bAuditState
		{
			get { return _bAuditState; }
			set { _bAuditState = value; }
		}

		
		public string rDptCheckPsn
		{
			get { return _rDptCheckPsn; }
			set { _rDptCheckPsn = value; }
		}

		
		public float nStatus2 
		{
			get { return _nStatus2; }
			set { _nStatus2 = value; }
		}

        
		public string vStatus1
		{
			get { return _vStatus1; }
			set { _vStatus1 = value; }
		}

        
		public Int32 iRecordID 
		{
			get { return _iRecordID; }
			set { _iRecordID = value; }
		}

        
		public Boolean  blastflag 
		{
			get { return _blastflag; }
			set { _blastflag = value; }
		}
	}
}
