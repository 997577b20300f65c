/*
 * Supplies the department hierarchy as ITree nodes read from the department table. Roots are
 * grade-1 rows. The children of a code are rows whose code starts with it and whose grade is one
 * higher. AddFilter narrows every query: to departments the Permission object reports as normal
 * unless IncludeDischarged is set, and to departments the operator may work on when
 * ControledByAuth is set. AddOther also sorts by code. Rows become SimpleNode values pairing
 * cdepcode with cdepname.
 */
using System;
using System.Data;
using System.Collections.Generic;
using SelsaRo.U8.Framework.Login;
using UFIDA.U8.HR.Framework.DbAccess;

namespace UFIDA.U8.HR.Framework.Biz
{
    public class DptTree : BizBase, ITree
    {
        /// <summary>
        /// By default, discharged departments are left out and the authorization filter applies.
        /// </summary>
        private bool _IncludeDischarged = false;
        private bool _ControledByAuth = true;
        /// <summary>
        /// Gets this.UserSession copied in before each use in AddFilter and GetRoots, so a
        /// UserSession assigned after construction is still seen.
        /// </summary>
        private Permission per;

        public bool IncludeDischarged
        {
            get { return _IncludeDischarged; }
            set { _IncludeDischarged = value; }
        }

        public bool ControledByAuth
        {
            get { return _ControledByAuth; }
            set { _ControledByAuth = value; }
        }

        public DptTree()
        {
            per = new Permission();
        }

        public DptTree(bool includeDischarged, bool controledByAuth)
        {
            _IncludeDischarged = includeDischarged;
            _ControledByAuth = controledByAuth;
            per = new Permission();
        }

        #region ITree

        /// <summary>
        /// Reads the account's unit name from ufsystem..ua_account and uses it as both Code and
        /// Text. Single quotes are doubled before the account goes into the literal, so a'b becomes
        /// a''b.
        /// </summary>
        public SimpleNode TopNode
        {
            get
            {
                IDbSession session = GetSimpleDbSession();
                string account = this.UserSession.Account == null ? null : this.UserSession.Account.Replace("'", "''");
                string sql = string.Format("select cUnitName from  ufsystem..ua_account where cacc_id = '{0}' ",account);
                object o = session.GetScalar(sql);
                SimpleNode node;
                node.Code = DataChecker.ToStr(o);
                node.Text = node.Code;
                return node;
            }
        }

        public List<SimpleNode> GetRoots()
        {
            CheckUserSession();
            per.UserSession = this.UserSession;
            IDbSession session = GetSimpleDbSession();
            string sql = "SELECT cdepcode,cdepname FROM department WHERE idepgrade = 1";
            sql = AddOther(sql);
            DataTable dt = session.GetDataTable(sql);
            return TableToList(dt);
        }

        public List<SimpleNode> GetChildren(string parent)
        {
            IDbSession session = GetSimpleDbSession();
            string safeParent = parent == null ? null : parent.Replace("'", "''");
            // For parent "01", this matches codes starting with "01" at the grade of 01 plus one,
            // so "0101" is included and "010101" is not. If the parent has no row, the subquery
            // gives NULL and nothing matches.
            string sql = string.Format("select * from department where cdepcode like '{0}%' AND idepgrade = (select idepgrade + 1 from department where cdepcode = '{0}')",safeParent);
            sql = AddOther(sql);
            DataTable dt = session.GetDataTable(sql);
            return TableToList(dt);
        }

        public List<SimpleNode> GetAll()
        {
            IDbSession session = GetSimpleDbSession();
            // "where 1=1" gives AddFilter's "and ..." clauses a WHERE to attach to, even when no
            // other condition exists.
            string sql = string.Format("select * from department where 1=1");
            sql = AddOther(sql);
            DataTable dt = session.GetDataTable(sql);
            return TableToList(dt);
        }

        /// <summary>
        /// Uses AddFilter rather than AddOther, so the count covers the same departments GetAll
        /// returns.
        /// </summary>
        public int NodeCount
        {
            get 
            {
                IDbSession session = GetDbSession();
                string sql = string.Format("select COUNT(*) from department where 1=1");
                sql = AddFilter(sql);
                object o = session.GetScalar(sql);
                return DataChecker.ToInt(o);
            }
        }

        #endregion

        /// <summary>
        /// Filters are added before the ORDER BY so they stay inside the WHERE. For example, "...
        /// idepgrade = 1" becomes "... idepgrade = 1 and cdepcode in (...) and cdepcode in (...)
        /// order by cdepcode asc" when both flags call for filtering.
        /// </summary>
        private string AddOther(string sql)
        {
            return string.Format("{0} order by cdepcode asc", AddFilter(sql));
        }

        /// <summary>
        /// The department filters of AddOther without its ORDER BY, for the count.
        /// </summary>
        private string AddFilter(string sql)
        {
            per.UserSession = this.UserSession;
            string theSql = sql;
            if (!this.IncludeDischarged)
            {
                // Whatever Permission returns is placed inside IN (...), so it has to be a SQL
                // list or subquery of department codes.
                theSql = string.Format("{0} and cdepcode in ({1})", theSql,per.GetNormalDpt());
            }
            if(this.ControledByAuth)
            {
                theSql = string.Format("{0} and cdepcode in ({1})", theSql, per.GetDptAndSuperAuthForOperate(this.UserSession.Operator));
            }
            return theSql;
        }

        /// <summary>
        /// Reads only cdepcode and cdepname, so queries that select * work as long as those two
        /// columns exist.
        /// </summary>
        private List<SimpleNode> TableToList(DataTable dt)
        {
            List<SimpleNode> list = new List<SimpleNode>();
            foreach(DataRow row in dt.Rows)
            {
                // node is declared without new and both fields are set before use, which the
                // compiler requires because SimpleNode is a value type.
                SimpleNode node;
                node.Code = DataChecker.ToStr(row["cdepcode"]);
                node.Text = DataChecker.ToStr(row["cdepname"]);
                list.Add(node);
            }
            return list;
        }
    }
}
