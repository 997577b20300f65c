/*
 * Reads department data for the session's account and exposes it as a tree of SimpleNode items
 * through ITree. Each query method opens its own session with GetDbSession, runs one or two
 * statements and closes the session in finally, so calls share no connection. Departments count as
 * active when ddependdate is null or falls after UserSession.Date. The root, child and count
 * queries apply that filter, while GetDpts makes it optional. GetRoots and GetChildren turn the
 * department tables into nodes, and TopNode wraps the unit name as the tree's top.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using UFIDA.U8.HR.Framework.DbAccess;

namespace UFIDA.U8.HR.Framework.Biz
{
    public class DptInfo:BizBase, ITree
    {
        private bool _IncludeDischarged = false;

        public bool IncludeDischarged
        {
            get { return _IncludeDischarged; }
            set { _IncludeDischarged = value; }
        }


        public List<SimpleNode> GetAll()
        {
            return null;
        }

        /// <summary>
        /// Falls back to the account table, keyed by account and year, when the hr_om_unit value
        /// gives an empty string through DataChecker.ToStr; every read of the property runs the
        /// queries again.
        /// </summary>
        public string UnitName
        {
            get
            {
                IDbSession s =null;
                try
                {
                    s = GetDbSession();
                    s.Open();
                  string  sql = string.Format("SELECT cUnitName FROM hr_om_unit");
                    object obj = s.GetScalar(sql);
                    if (DataChecker.ToStr(obj) == "")
                    {
                        sql = string.Format("select cUnitName from  ufsystem..ua_account where cacc_id = '{0}' and iyear={1}", UserSession.Account, UserSession.Year);
                        obj = s.GetScalar(sql);
                    }
                    return DataChecker.ToStr(obj);
                }
                finally
                {
                    if (s != null)
                    {
                        s.Close();
                    }
                }
            }
        }

        public DataTable GetRootDpt()
        {
            IDbSession s =null;
            try
            {
                s = GetDbSession();
                s.Open();
                // datediff(day, ddependdate, date) is negative only when ddependdate lies after
                // the session date, so a department whose ddependdate equals that date (difference
                // 0) is already left out.
                string sql = string.Format("SELECT * FROM department WHERE idepgrade = 1 AND (ddependdate IS NULL OR datediff(day,ddependdate,'{0}')<0) ORDER BY cdepcode ASC", UserSession.Date);
                return s.GetDataTable(sql);
            }
            finally
            {
                if (s != null)
                {
                    s.Close();
                }
            }            
        }


        /// <summary>
        /// The code prefix match returns the department itself and every descendant: id "01"
        /// matches "01", "0101" and "010101". With onlyDirect, the grade condition keeps only rows
        /// one grade below id, so for a grade-1 "01" only codes such as "0101" remain. If id
        /// matches no department, the subquery yields null and no rows come back.
        /// </summary>
        public DataTable GetChildDpt(string id, bool onlyDirect)
        {
            IDbSession s =null;
            try
            {
                s = GetDbSession();
                s.Open();
                string sql = string.Format("select * from department where cdepcode like {0} AND (ddependdate IS NULL OR datediff(day,ddependdate,'{1}')<0)", DataChecker.QuotedStr(id + "%"),UserSession.Date);
                if (onlyDirect)
                {
                    // 只返回直接下级子部门
                    sql = string.Format("{0} AND idepgrade = (select idepgrade + 1 from department where cdepcode = {1})", sql, DataChecker.QuotedStr(id));
                }
                sql += " ORDER BY cdepcode ASC";
                DataTable dt = s.GetDataTable(sql);

                return dt;
            }
            finally
            {
                if (s!=null)
                {
                    s.Close();
                }
            }
        }

        /// <summary>
        /// 获取部门下的员工
        /// </summary>
        public DataTable GetEmployee(string id)
        {
            IDbSession s = null;
            try
            {
                s = GetDbSession();
                s.Open();
                // The prefix match on cdept_num includes employees of all sub-departments, and
                // only rows with rcheckinFlag '1' are returned.
                string sql = string.Format("select * from hr_hi_person where rcheckinFlag = '1' AND cdept_num like {0} ORDER BY cpsn_num ASC", DataChecker.QuotedStr(id + "%"));
                return s.GetDataTable(sql);
            }
            finally
            {
                if (s != null)
                {
                    s.Close();
                }
            }
        }

        /// <summary>
        /// filter is inserted into the WHERE clause as raw SQL inside parentheses, so it must be a
        /// complete boolean expression; an empty one becomes 1=1 and selects every department.
        /// </summary>
        public DataTable GetDpts(string filter, bool includeCanceled)
        {
            IDbSession s = null;
            try
            {
                s = GetDbSession();
                s.Open();
                if (DataChecker.ToStr(filter) == "")
                {
                    filter = "1=1";
                }
                string sql = string.Format("SELECT * FROM department WHERE ({0})", filter);
                if (!includeCanceled)
                {
                    sql = string.Format("{0} AND (ddependdate IS NULL OR datediff(day,ddependdate,'{1}')<0)", sql, UserSession.Date);
                }
                sql += " ORDER BY cdepcode ASC";
                return s.GetDataTable(sql);                
            }
            finally
            {
                if (s != null)
                {
                    s.Close();
                }
            }
        }

        public DataTable GetDptsById(string id)
        {
            // Matches the pattern from DataChecker.LikeStr against either the code or the name,
            // and always leaves out departments not active on the session date.
            string filter = string.Format("cdepcode LIKE {0} OR cdepname LIKE {0}", DataChecker.LikeStr(id));
            return GetDpts(filter, false);
        }

        /// <summary>
        /// Looks up the controlled headcount for the department in the session year; a missing row
        /// gives a null scalar and therefore 0.
        /// </summary>
        public int GetNumCtrl(string dpt)
        {
            IDbSession s = null;
            try
            {
                s = GetDbSession();
                s.Open();
                string sql = string.Format("SELECT ictrlNumber FROM hr_om_deptctrl WHERE cDepCode={0} AND dyear={1}", DataChecker.QuotedStr(dpt), DataChecker.QuotedStr(UserSession.Year));
                object n = s.GetScalar(sql);
                if (n == null)
                {
                    return 0;
                }
                return int.Parse(n.ToString());
            }
            finally
            {
                if (s!=null)
                {
                    s.Close();
                }
            }
        }

        public int GetNumActual(string dpt)
        {
            IDbSession s =null;
            try
            {
                s = GetDbSession();
                s.Open();
                // Counts every hr_hi_person row under the department prefix, sub-departments
                // included, without the rcheckinFlag filter that GetEmployee applies.
                string sql = string.Format("SELECT COUNT(*) FROM hr_hi_person WHERE cDept_num like {0}", DataChecker.QuotedStr(dpt + "%"));
                object n = s.GetScalar(sql);
                if (n == null)
                {
                    return 0;
                }
                return int.Parse(n.ToString());
            }
            finally
            {
                s.Close();
            }
        }

        public bool HasJob(string dpt,string job)
        {
            IDbSession s =null;
            try
            {
                s = GetDbSession();
                s.Open();
                // True when at least one hr_om_job row with this job code belongs to dpt or to any
                // department whose code starts with it.
                string sql = string.Format("SELECT COUNT(*) FROM hr_om_job WHERE cDepcode like {0} AND cjobCode={1}", DataChecker.QuotedStr(dpt + "%"), DataChecker.QuotedStr(job));
                object n = s.GetScalar(sql);
                if (int.Parse(n.ToString()) == 0)
                {
                    return false;
                }
                return true;
            }
            finally
            {
                s.Close();
            }
        }


        public SimpleNode TopNode
        {
            get 
            {
                // Code and Text both hold the unit name, which is queried again through UnitName
                // on every access.
                SimpleNode node = new SimpleNode();
                node.Code = UnitName;
                node.Text = node.Code;
                return node; 
            }
        
        }

        public List<SimpleNode> GetRoots()
        {
            DataTable dt = GetRootDpt();
            return TableToList(dt);
        }

        /// <summary>
        /// Only direct children are returned, so a tree expands one level per call.
        /// </summary>
        public List<SimpleNode> GetChildren(string parent)
        {
            DataTable dt = GetChildDpt(parent,true);
            return TableToList(dt);
        }

        public int NodeCount
        {
            get
            {
                IDbSession s = null;
                try
                {
                    s = GetDbSession();
                    s.Open();
                    // Counts active departments at all grades, not only roots, using the same date
                    // rule as GetRootDpt.
                    string sql = string.Format("select COUNT(*) from department where (ddependdate IS NULL OR datediff(day,ddependdate,'{0}')<0)",UserSession.Date);
                    object n = s.GetScalar(sql);
                    return DataChecker.ToInt(n);
                }
                finally
                {
                    if (s != null)
                    {
                        s.Close();
                    }
                }
            }

        }

        /// <summary>
        /// Expects cdepcode and cdepname columns, which the SELECT * queries of GetRootDpt and
        /// GetChildDpt supply; the table's row order is kept.
        /// </summary>
        private List<SimpleNode> TableToList(DataTable dt)
        {
            List<SimpleNode> list = new List<SimpleNode>();
            foreach (DataRow dr in dt.Rows)
            {
                SimpleNode node = new SimpleNode();
                node.Code = DataChecker.ToStr(dr["cdepcode"]);
                node.Text = DataChecker.ToStr(dr["cdepname"]);
                list.Add(node);
            }
            return list;
        }
       
    }
}
