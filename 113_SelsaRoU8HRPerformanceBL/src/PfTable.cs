/*
 * Reads score-table rows from hr_pf_PfTable and answers questions about a table's plan, indexes
 * and checkers. The id constructor loads a few columns of one row. The static helpers list the
 * tables of a plan, or list the distinct checkers in hr_pf_EVGrade as Person objects. Other
 * helpers resolve a table to its parent PfPlan through fk_PK_hr_pf_Plan and read that plan's seal
 * flag, state or workflow flag. The index helpers scan the table's hr_pf_tableindex rows and stop
 * at the first row that decides the answer.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// Class for accessing score table information
	/// </summary>
	public class PfTable
	{
		private string _PK_hr_pf_PfTable;

		private string _fk_PK_hr_pf_Plan;

		private string _vMeasureTableCode;

		private string _vMeasureTableName;

		private string _rApplyTemplet;

		private string _vCheckObject;

		private string _rCheckType;

		private string _vDepartment;

		private float _nStatus2;

		private string _vStatus1;

		private byte[] _hrts;

		private bool _bStartup;

		private string _vRemark;

		private int _iRecordID;

		private bool _blastflag;

		#region " Constructors "

		/// <summary>
		/// Default constructor, initialises object to empty.
		/// </summary>
		public PfTable()
		{
		}

		/// <summary>
		/// 获取考核记分表信息
		/// </summary>
		public PfTable(string id)
		{
			// Only the key, name, code, check type and plan key are filled; the other properties
			// keep their defaults, and all of them stay default when no row matches.
			string strSql=string.Format("SELECT * FROM hr_pf_PfTable WHERE PK_hr_pf_PfTable=" + SqlDb.QuotedStr(id));
			SqlDataReader drTable=SqlDb.GetDataReader(strSql);
			if(drTable.Read())
			{
				this._PK_hr_pf_PfTable=Convert.ToString(drTable["PK_hr_pf_PfTable"]);
				this._vMeasureTableName=Convert.ToString(drTable["vMeasureTableName"]);
				this._vMeasureTableCode=Convert.ToString(drTable["vMeasureTableCode"]);
				this._rCheckType=Convert.ToString(drTable["rCheckType"]);
				this._fk_PK_hr_pf_Plan=Convert.ToString(drTable["fk_PK_hr_pf_Plan"]);
			}
			drTable.Close();
		}
		#endregion

		#region " Methods "
		/// <summary>
		/// 取计划对应的考核表
		/// </summary>
		public static ArrayList GetTableList(string planId)
		{
			ArrayList alTable=new ArrayList();
			// Each matching row is reloaded through the id constructor, so the list costs one
			// query plus one per table; when no rows match, the list is empty.
			string strSql="select * from hr_pf_PfTable where fk_PK_hr_pf_Plan="+SqlDb.QuotedStr(planId);
			DataTable dtTable= SqlDb.GetDataTable(strSql);
			foreach (DataRow drTable in dtTable.Rows)
			{
				PfTable table=new PfTable(drTable["PK_hr_pf_PfTable"].ToString());
				alTable.Add(table);
			}
			return alTable;
		}

		/// <summary>
		/// 取考核表对应的考核人列表
		/// </summary>
		public static ArrayList GetCheckerList(string tableId,string tableType,string checkObject)
		{
			ArrayList alChecker=new ArrayList();
			string strSql;
			// When tableType is "1", checkObject is matched against the checked person; for any
			// other value it is matched against the department code. DISTINCT keeps each checker
			// once per table.
			if(tableType=="1")
				strSql=string.Format("SELECT DISTINCT rCheckPerson from hr_pf_EVGrade where fk_PK_hr_pf_PfTable={0} and rPersonChecked={1}",SqlDb.QuotedStr(tableId),SqlDb.QuotedStr(checkObject));
			else
				strSql=string.Format("SELECT DISTINCT rCheckPerson from hr_pf_EVGrade where fk_PK_hr_pf_PfTable={0} and cDepCode={1}",SqlDb.QuotedStr(tableId),SqlDb.QuotedStr(checkObject));
			DataTable dtPlan= SqlDb.GetDataTable(strSql);
			foreach (DataRow drTable in dtPlan.Rows)
			{
				string checkPerson=drTable["rCheckPerson"].ToString();
				Person person=new Person(checkPerson);
				alChecker.Add(person);
			}
			return alChecker;
		}

		/// <summary>
		/// 计划是否已封存
		/// </summary>
		public static bool IsPlanSealed(string tableId)
		{
			// Two loads: the table row, to get its plan key, and then the plan row. The answer is
			// the plan's bSeal, which PfPlan reports as false when the stored value is not a
			// boolean.
			PfTable Table=new PfTable(tableId);
			PfPlan Plan=new PfPlan(Table.fk_PK_hr_pf_Plan);
			return Plan.bSeal;
		}

		/// <summary>
		/// 取计划状态
		/// </summary>
		public static int GetPlanState(string tableId)
		{
			PfTable Table=new PfTable(tableId);
			PfPlan Plan=new PfPlan(Table.fk_PK_hr_pf_Plan);
			// rPlanState is held as a string on PfPlan. A value that SqlDb.IsNum rejects yields
			// state 0; otherwise a value such as "2" is parsed to 2.
			if(SqlDb.IsNum(Plan.rPlanState))
				return int.Parse(Plan.rPlanState);
			else
				return 0;
		}

		/// <summary>
		/// 计划是否启用了工作流
		/// </summary>
		public static bool IsPlanGoFlow(string tableId)
		{
			// Same table-to-plan lookup as IsPlanSealed, returning the plan's workflow flag
			// instead.
			PfTable Table=new PfTable(tableId);
			PfPlan Plan=new PfPlan(Table.fk_PK_hr_pf_Plan);
			return Plan.bGoFlow;
		}


		/// <summary>
		/// 判断是否计算指标
		/// </summary>
		public static bool IsAllCaculateIndex(string tableId)
		{
			// Returns false at the first index row whose rIndexType reads "1", and true otherwise,
			// which includes a table with no index rows.
			string strSql=string.Format("select rIndexType from hr_pf_tableindex where fk_PK_hr_pf_PfTable={0} ",SqlDb.QuotedStr(tableId));
			SqlDataReader sdrIndexType=SqlDb.GetDataReader(strSql);
			while (sdrIndexType.Read())
			{
				if(Convert.ToString(sdrIndexType[0])=="1")
				{
					// The reader is closed before each early return as well as after the loop.
					sdrIndexType.Close();
					return false;
				}
			}
			sdrIndexType.Close();
			return true;
		}

		/// <summary>
		/// 判断表里面是否有过程指标项
		/// </summary>
		public static bool HasDetailIndexes(string tableId)
		{
			string strSql=string.Format("select bDetail from hr_pf_tableindex where fk_PK_hr_pf_PfTable={0} ",SqlDb.QuotedStr(tableId));
			SqlDataReader sdrDetailIndexs=SqlDb.GetDataReader(strSql);
			while (sdrDetailIndexs.Read())
			{
				// A NULL bDetail counts as "False". Otherwise the value's ToString is compared,
				// and a boolean value's ToString gives "True" or "False".
				string blDetail=sdrDetailIndexs[0]==System.DBNull.Value?"False":sdrDetailIndexs[0].ToString();
				if(blDetail=="True")
				{
					sdrDetailIndexs.Close();
					return true;
				}
			}
			sdrDetailIndexs.Close();
			// No rows, or no row whose bDetail reads "True", gives false.
			return false;
		}

		#endregion

		#region " Properties "

		public string PK_hr_pf_PfTable
		{
			get{ return _PK_hr_pf_PfTable; }
			set { _PK_hr_pf_PfTable = value; }
		}

		public string fk_PK_hr_pf_Plan
		{
			get{ return _fk_PK_hr_pf_Plan; }
			set { _fk_PK_hr_pf_Plan = value; }
		}

		public string vMeasureTableCode
		{
			get{ return _vMeasureTableCode; }
			set { _vMeasureTableCode = value; }
		}

		public string vMeasureTableName
		{
			get{ return _vMeasureTableName; }
			set { _vMeasureTableName = value; }
		}

		public string rApplyTemplet
		{
			get{ return _rApplyTemplet; }
			set { _rApplyTemplet = value; }
		}

		public string vCheckObject
		{
			get{ return _vCheckObject; }
			set { _vCheckObject = value; }
		}

		public string rCheckType
		{
			get{ return _rCheckType; }
			set { _rCheckType = value; }
		}

		public string vDepartment
		{
			get{ return _vDepartment; }
			set { _vDepartment = value; }
		}

		public float nStatus2
		{
			get{ return _nStatus2; }
			set { _nStatus2 = value; }
		}

		public string vStatus1
		{
			get{ return _vStatus1; }
			set { _vStatus1 = value; }
		}

		public byte[] hrts
		{
			get{ return _hrts; }
			set { _hrts = value; }
		}

		public bool bStartup
		{
			get{ return _bStartup; }
			set { _bStartup = value; }
		}

		public string vRemark
		{
			get{ return _vRemark; }
			set { _vRemark = value; }
		}

		public int iRecordID
		{
			get{ return _iRecordID; }
			set { _iRecordID = value; }
		}

		public bool blastflag
		{
			get{ return _blastflag; }
			set { _blastflag = value; }
		}
		#endregion
	}
}
