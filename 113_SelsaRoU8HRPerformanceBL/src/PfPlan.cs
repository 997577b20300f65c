/*
 * Loads rows of hr_pf_Plan into PfPlan objects through the SqlDb helper. The id constructor reads
 * one row by primary key and fills only the key, code, name, seal flag, grade mode, plan state and
 * workflow flag. Every other property keeps its default until a caller sets it. GetPlanList first
 * selects the keys of plans with a given seal value, then builds each plan through the id
 * constructor, so each listed plan costs one more query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// Class for accessing plan information
	/// </summary>
	public class PfPlan
	{
		private string _PK_hr_pf_Plan;

		private string _vPlanCode;

		private string _vPlanName;

		private string _dCheckBeginDate;

		private string _dCheckEndDate;

		private string _rCheckFrequence;

		private string _nCheckObject;

		private string _tCheckAim;

		private string _rGradeMode;

		private bool _bSeal;

		private bool _bStartup;

		private bool _bGoFlow;

		private float _nStatus2;

		private string _vStatus1;

		private byte[] _hrts;

		private string _dCheckPeriodBegin;

		private string _dCheckPeriodEnd;

		private string _rPlanState;

		private string _vDepartment;

		#region " Constructors "

		/// <summary>
		/// Default constructor, initialises object to empty.
		/// </summary>
		public PfPlan()
		{
		}
		/// <summary>
		/// 获取计划信息
		/// </summary>
		public PfPlan(string id)
		{
			// The key is embedded as a quoted literal produced by SqlDb.QuotedStr. When no row
			// matches, Read returns false and the object stays as the default constructor leaves
			// it: null strings and false flags.
			string strSql=string.Format("SELECT * FROM hr_pf_Plan WHERE PK_hr_pf_Plan=" + SqlDb.QuotedStr(id));
			SqlDataReader drPlan=SqlDb.GetDataReader(strSql);
			if(drPlan.Read())
			{
				this._PK_hr_pf_Plan=Convert.ToString(drPlan["PK_hr_pf_Plan"]);
				this._vPlanCode=Convert.ToString(drPlan["vPlanCode"]);
				this._vPlanName=Convert.ToString(drPlan["vPlanName"]);
				// When SqlDb.IsBool rejects the stored value, the plan counts as not sealed, and
				// the value never reaches Convert.ToBoolean.
				if (SqlDb.IsBool(drPlan["bSeal"]))
					this._bSeal=Convert.ToBoolean(drPlan["bSeal"]);
				else
					this._bSeal=false;
				this._rGradeMode=Convert.ToString(drPlan["rGradeMode"]);
				this._rPlanState=Convert.ToString(drPlan["rPlanState"]);
				// Same fallback as bSeal: a value that IsBool rejects leaves the workflow flag
				// false.
				if (SqlDb.IsBool(drPlan["bGoFlow"]))
					this._bGoFlow=Convert.ToBoolean(drPlan["bGoFlow"]);
				else
					this._bGoFlow=false;
			}
			// The reader is closed whether or not a row was found, before the constructor returns.
			drPlan.Close();
		}
		#endregion

		#region " Methods "

		/// <summary>
		/// 取考核计划列表
		/// </summary>
		public static ArrayList GetPlanList(int flag)
		{
			ArrayList alPlan=new ArrayList();
			// flag is written straight into the statement as a number, so for example 1 selects
			// the rows whose bSeal equals 1.
			string strSql="select * from hr_pf_Plan where bSeal="+flag.ToString();
			DataTable dtPlan= SqlDb.GetDataTable(strSql);
			foreach (DataRow drPlan in dtPlan.Rows)
			{
				// Only the key is taken from this row; the object is then reloaded through the id
				// constructor, which fills only a subset of the columns.
				PfPlan plan=new PfPlan(drPlan["PK_hr_pf_Plan"].ToString());
				alPlan.Add(plan);
			}
			// The list is empty when no plan matches the flag.
			return alPlan;
		}
		#endregion

		#region " Properties "

		public string PK_hr_pf_Plan
		{
			get{ return _PK_hr_pf_Plan; }
			set { _PK_hr_pf_Plan = value; }
		}

		public string vPlanCode
		{
			get{ return _vPlanCode; }
			set { _vPlanCode = value; }
		}

		public string vPlanName
		{
			get{ return _vPlanName; }
			set { _vPlanName = value; }
		}

		public string dCheckBeginDate
		{
			get{ return _dCheckBeginDate; }
			set { _dCheckBeginDate = value; }
		}

		public string dCheckEndDate
		{
			get{ return _dCheckEndDate; }
			set { _dCheckEndDate = value; }
		}

		public string rCheckFrequence
		{
			get{ return _rCheckFrequence; }
			set { _rCheckFrequence = value; }
		}

		public string nCheckObject
		{
			get{ return _nCheckObject; }
			set { _nCheckObject = value; }
		}

		public string tCheckAim
		{
			get{ return _tCheckAim; }
			set { _tCheckAim = value; }
		}

		public string rGradeMode
		{
			get{ return _rGradeMode; }
			set { _rGradeMode = value; }
		}

		public bool bSeal
		{
			get{ return _bSeal; }
			set { _bSeal = value; }
		}

		public bool bStartup
		{
			get{ return _bStartup; }
			set { _bStartup = value; }
		}

		public bool bGoFlow
		{
			get{ return _bGoFlow; }
			set { _bGoFlow = value; }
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


		public string dCheckPeriodBegin
		{
			get{ return _dCheckPeriodBegin; }
			set { _dCheckPeriodBegin = value; }
		}

		public string dCheckPeriodEnd
		{
			get{ return _dCheckPeriodEnd; }
			set { _dCheckPeriodEnd = value; }
		}

		public string rPlanState
		{
			get{ return _rPlanState; }
			set { _rPlanState = value; }
		}

		public string vDepartment
		{
			get{ return _vDepartment; }
			set { _vDepartment = value; }
		}
		#endregion
	}
}
