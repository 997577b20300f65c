/*
 * Exposes a hierarchical code table as a tree. The constructor reads the table's schema once to
 * cache its multi-level flag and display name. Every query method then opens its own database
 * session, runs SQL against that table and closes the session in a finally block. Parentage is
 * expressed by prefixes of the code column ccodeid together with the level column ilevels, and
 * rows with bhideflag set are filtered out of tree queries. The list-returning methods map
 * DataTable results into SimpleNode code/text pairs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Biz
{
    public class Archive : BizBase, ITree
    {
        private string _table;
        private bool _isMultiLevel;
        private string _name;

        /// <summary>
        /// The schema lookup runs at construction, so a table whose schema cannot be read makes the
        /// constructor throw; the session is still closed.
        /// </summary>
        public Archive(UserSession userSession, string table)
        {
            _table = table;
            UserSession = userSession;
            IDbSession dbSession = null;
            try
            {
                dbSession = GetDbSession();
                dbSession.Open();
                SchemaReader schemaReader = new SchemaReader(dbSession);
                TableSchema schema = schemaReader.GetTableFromDb(_table);
                _isMultiLevel = schema.IsMultiLevel;
                _name = schema.Name;
            }
            finally
            {
                if (dbSession != null)
                {
                    dbSession.Close();
                }
            }
        }

        public bool IsMultiLevel
        {
            get
            {
                return _isMultiLevel;
            }
        }

        #region ITree 成员

        public List<SimpleNode> GetAll()
        {
            return null;
        }

        public string Name
        {
            get 
            {
                return _name;
            }
        }

        public DataTable GetRoot()
        {
            IDbSession dbSession = null;
            try
            {
                dbSession = GetDbSession();
                dbSession.Open();
                
                string script = string.Format("SELECT * FROM {0} WHERE ilevels = 0 AND bhideflag=0 ORDER BY ccodeid ASC",_table);
                return dbSession.GetDataTable(script);
            }
            finally
            {
                if (dbSession != null)
                {
                    dbSession.Close();
                }
            }
        }

        /// <summary>
        /// Returns rows under parent down to step levels below it, matched by code prefix and by a
        /// subquery on the parent's own level.
        /// </summary>
        public DataTable GetChild(string parent, string step, bool includeSelf, bool onlyLeaf)
        {
            IDbSession dbSession = null;
            try
            {
                // Single quotes are doubled because parent is embedded inside quoted SQL literals
                // below.
                parent = parent.Replace("'", "''");
                dbSession = GetDbSession();
                dbSession.Open();

                // A step that is not an integer falls back to a depth of 1000 levels.
                if (!DataChecker.IsInt(step))
                {
                    step = "1000";
                }
                string script = string.Format("SELECT * FROM {0} WHERE " +
                        "bhideflag=0 AND ccodeid like '{1}%' " +
                        "AND ilevels <= (SELECT ilevels + {2} FROM {0} WHERE ccodeid='{1}')",
                        _table, parent, step);

                // Example: parent 01 at level 1 with step 1 gives codes starting with 01 at levels
                // up to 2; excluding self adds a level above 1, leaving only level-2 rows.
                if (!includeSelf)
                {
                    script = string.Format("{0} AND ilevels > (SELECT ilevels FROM {1} WHERE ccodeid='{2}')", script, _table, parent);
                }

                // bchildflag=0 keeps only rows whose child flag is clear.
                if (onlyLeaf)
                {
                    script = string.Format("{0} AND bchildflag=0", script);
                }

                script = script + " ORDER BY ccodeid ASC";

                return dbSession.GetDataTable(script);
            }
            finally
            {
                if (dbSession != null)
                {
                    dbSession.Close();
                }
            }
        }

        /// <summary>
        /// One level deep with self excluded; GetChildren uses this to list immediate children.
        /// </summary>
        public DataTable GetChild(string parent)
        {
            return GetChild(parent, "1", false, false);
        }

        /// <summary>
        /// A synthetic root standing for the whole table, using the schema name as both code and
        /// text.
        /// </summary>
        public SimpleNode TopNode
        {
            get 
            {
                SimpleNode sn = new SimpleNode();
                sn.Code = this.Name;
                sn.Text = sn.Code;
                return sn;
            }
        }

        public List<SimpleNode> GetRoots()
        {
            DataTable dt = GetRoot();
            return TableToList(dt);
        }

        public List<SimpleNode> GetChildren(string parent)
        {
            DataTable dt = GetChild(parent);
            return TableToList(dt);
        }

        /// <summary>
        /// Counts every row of the table, hidden ones included, since no bhideflag condition is
        /// applied.
        /// </summary>
        public int NodeCount
        {
            get 
            {
                IDbSession dbSession = null;
                try
                {
                    dbSession = GetDbSession();
                    dbSession.Open();

                    string script = string.Format("select COUNT(*) from {0}", _table);
                    object val = dbSession.GetScalar(script);
                    return DataChecker.ToInt(val);
                }
                finally
                {
                    if (dbSession != null)
                    {
                        dbSession.Close();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Takes the code from ccodeid and the label from vdescription; an empty table gives an
        /// empty list.
        /// </summary>
        private List<SimpleNode> TableToList(DataTable dt)
        {
            List<SimpleNode> nodeL = new List<SimpleNode>();
            foreach(DataRow dr in dt.Rows)
            {
                SimpleNode sn = new SimpleNode();
                sn.Code = DataChecker.ToStr(dr["ccodeid"]);
                sn.Text = DataChecker.ToStr(dr["vdescription"]);
                nodeL.Add(sn);                
            }
            return nodeL;
        }
    }
}
