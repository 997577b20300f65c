/*
 * Holds one report's definition in memory. ConvertFromDataRow fills the fields from a database row
 * and keeps that row. Save, Delete, SaveReportAs and GetTs hand the whole model to IBaseSerialize,
 * together with the system id chosen at construction. The Code, Name and Description setters check
 * length and throw localized messages, but ConvertFromDataRow writes the fields directly, so
 * loaded values skip those checks. The ts setter also writes into the kept row, so after a load
 * the model and its source row share one timestamp.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Ex.CustomControls;

namespace SelsaRo.U8.Report.BaseDefinition
{
    public class ReportModel
    {
        /// <summary>
        /// _op is only stored and returned through op; nothing in this class reads it.
        /// </summary>
        protected int _op;
        protected string _connectionString;
        protected Guid _guid;
        protected string _code;
        protected string _name;
        protected string _description;
        protected string _datasource;
        protected string _datasourcecaption;

        protected string _type;
        protected decimal _ts;
        /// <summary>
        /// Set only by ConvertFromDataRow; while it is null, setting ts changes only the field.
        /// </summary>
        protected DataRow _datarow;
        protected bool _bSystem;
        protected Guid _queryid;
        protected string _queryname;
        protected Guid _categoryid;
        /// <summary>
        /// Starts as an empty string, so CategoryName returns "" before any row is loaded, while
        /// the other string fields start as null.
        /// </summary>
        protected string _categoryname = "";
        protected bool _bsimple;
        protected bool _bneedaudit;
        protected string _userid;
        protected DateTime _createdate;
        protected string _listqueryname;
        protected Guid _listqueryid;
        protected bool _bshowsyscolumns;

        /// <summary>
        /// Defaults to "EX" and is passed as the last argument to each IBaseSerialize call below.
        /// </summary>
        protected string _SystemId = "EX";

        /// <summary>
        /// 构造
        /// </summary>
        public ReportModel()
        {

        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="connstring">数据库连接字符串</param>
        public ReportModel(string connstring)
        {
            _connectionString = connstring;
            // Sets the same default as the field initializer, so this constructor and the
            // parameterless one both use "EX".
            _SystemId = "EX";
        }
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="connstring">数据库连接字符串</param>
        public ReportModel(string connstring,string systemid)
        {
            _connectionString = connstring;
            // Lets the caller pick the system id that each persistence call of this instance
            // passes on.
            _SystemId = systemid;
        }
        /// <summary>
        /// 获取报表时间戳
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="tran">数据库事务</param>
        public void GetTs(SqlConnection conn, SqlTransaction tran)
        {
            // Hands this model to IBaseSerialize with the caller's connection and transaction;
            // nothing here opens, commits or rolls back, so the caller owns both.
            IBaseSerialize.GetTs(this, conn, tran, _SystemId);
        }

        /// <summary>
        /// 保存报表
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="tran">数据库事务</param>
        public virtual void Save(SqlConnection conn, SqlTransaction tran)
        {
            // Virtual so a derived model can extend or replace saving; the base version only
            // delegates to IBaseSerialize.
            IBaseSerialize.SaveReport(this, conn, tran, _SystemId);
        }

        /// <summary>
        /// 删除报表
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="tran">数据库事务</param>
        public virtual void Delete(SqlConnection conn, SqlTransaction tran)
        {
            IBaseSerialize.DelReport(this, conn, tran, _SystemId);
        }

        /// <summary>
        /// 保存新报表
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="tran">数据库事务</param>
        public void SaveReportAs(SqlConnection conn, SqlTransaction tran)
        {
            // Like Save and Delete, this call passes the system id.
            IBaseSerialize.SaveReportAs(this, conn, tran, _SystemId);
        }

        /// <summary>
        /// 把数据记录转换为报表模型
        /// </summary>
        /// <param name="dr">数据记录</param>
        public void ConvertFromDataRow(DataRow dr)
        {
            // Keeps the row so Row returns it and the ts setter can write back into it.
            _datarow = dr;
            // Guid and ts are cast directly, so these columns must hold a Guid and a decimal; a
            // DBNull there throws InvalidCastException. The string columns go through ToString, so
            // a DBNull becomes an empty string.
            _guid = (Guid)dr["Guid"];
            _code = dr["Code"].ToString();
            _name = dr["Name"].ToString();
            _ts = (decimal)dr["ts"];
            _datasource = dr["DataSource"].ToString();
            _datasourcecaption = dr["DataSourceCaption"].ToString();
            _type = dr["Type"].ToString();
            _description = dr["Description"].ToString();
            // Each of QueryID, CategoryName and ListQueryID marks an optional group of columns;
            // only when the marker column exists are its companion columns read, otherwise the
            // whole group falls back to empty values.
            if (dr.Table.Columns.Contains("QueryID"))
            {
                // new Guid(ToString()) accepts a column typed as Guid or holding its string form;
                // DBNull gives Guid.Empty, as for a report with no query scheme.
                _queryid = dr["QueryID"] == DBNull.Value ? Guid.Empty : new Guid(dr["QueryID"].ToString());
                _queryname = dr["QueryName"].ToString();
            }
            else
            {
                _queryid = Guid.Empty;
                _queryname = "";
            }
            if (dr.Table.Columns.Contains("CategoryName"))
            {
                _categoryname = dr["CategoryName"] == DBNull.Value ? "" : dr["CategoryName"].ToString();
                // CategoryID is read only under the CategoryName check, so a table that has
                // CategoryName must also have CategoryID.
                _categoryid = dr["CategoryID"] == DBNull.Value ? Guid.Empty : new Guid(dr["CategoryID"].ToString());
            }
            else
            {
                _categoryname = "";
                _categoryid = Guid.Empty;
            }
            if (dr.Table.Columns.Contains("ListQueryID"))
            {
                _listqueryid = dr["ListQueryID"] == DBNull.Value ? Guid.Empty : new Guid(dr["ListQueryID"].ToString());
                _listqueryname = dr["ListQueryName"].ToString();

                // A null bneedaudit counts as false. When ListQueryID exists, UserID and
                // CreateDate must exist too, and CreateDate must be non-null for the DateTime
                // cast.
                _bneedaudit = dr["bneedaudit"] != DBNull.Value && Convert.ToBoolean(dr["bneedaudit"]);
                _userid = dr["UserID"].ToString();
                _createdate = (DateTime)dr["CreateDate"];
            }
            else
            {
                _listqueryid = Guid.Empty;
                _listqueryname = "";
                _bneedaudit = false;
                _userid = "";
                // Without the list columns the creation date becomes the moment of loading, not a
                // stored value.
                _createdate = System.DateTime.Now;
            }
            // bSystem, bSimple and bShowSysColumn are read from every row, whichever optional
            // groups are present, so these columns are required; DBNull is treated as false.
            _bSystem = dr["bSystem"] != DBNull.Value && Convert.ToBoolean(dr["bSystem"]);

            _bsimple = dr["bSimple"] != DBNull.Value && Convert.ToBoolean(dr["bSimple"]);


            _bshowsyscolumns = dr["bShowSysColumn"] != DBNull.Value && Convert.ToBoolean(dr["bShowSysColumn"]);

        }

        /// <summary>
        /// 获取报表数据记录
        /// </summary>
        public DataRow Row
        {
            get { return _datarow; }
        }

        public int op
        {
            get { return _op; }
            set { _op = value; }
        }

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// 获取或设置数据库连接字符串
        /// </summary>
        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        /// <summary>
        /// 获取或设置报表唯一标识ID
        /// </summary>
        public Guid Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        /// <summary>
        /// 获取或设置报表编码
        /// </summary>
        public virtual string Code
        {
            get { return _code; }
            set
            {
                // Accepts 1 to 50 characters: "" throws CodeEmpty and a 51-character code throws
                // CodeTooLong, and in both cases _code keeps its old value.
                if (value.ToString().Length == 0)
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.CodeEmpty"));
                if (value.ToString().Length > 50)
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.CodeTooLong"));
                _code = value;
            }
        }

        /// <summary>
        /// 获取或设置报表名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                if (value.ToString().Length == 0)
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameEmpty"));
                // Names are limited to 30 characters; a 31-character name throws NameTooLong and
                // leaves _name unchanged.
                if (value.ToString().Length > 30)
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameTooLong"));
                _name = value;
            }
        }

        /// <summary>
        /// 获取或设置报表简要描述
        /// </summary>
        public string Description
        {
            // Returns "" instead of null, so callers need no null check.
            get { return _description != null ? _description : ""; }
            set
            {
                // Only an upper bound of 300 characters is enforced; an empty description is
                // allowed.
                if (value.ToString().Length > 300)
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DescriptionTooLong"));
                _description = value;
            }
        }
        
        /// <summary>
        /// 获取或设置报表时间戳
        /// </summary>
        public decimal ts
        {
            get { return _ts; }
            set
            {
                // Writing to the kept row as well keeps its ts column equal to the model's value.
                _ts = value;
                if (_datarow != null)
                    _datarow["ts"] = value;
            }
        }

        /// <summary>
        /// 获取或设置报表数据源名称
        /// </summary>
        public string DataSource
        {
            get { return _datasource; }
            set { _datasource = value; }
        }

        /// <summary>
        /// 获取或设置报表数据源标题
        /// </summary>
        public string DataSourceCaption
        {
            get { return _datasourcecaption; }
            set { _datasourcecaption = value; }
        }

        /// <summary>
        /// 列表报表中是否显示系统字段
        /// </summary>
        public bool bShowSysColumn
        {
            get { return _bshowsyscolumns; }
            set { _bshowsyscolumns = value; }
        }

        /// <summary>
        /// 获取或设置是否为系统报表
        /// </summary>
        public bool bSystem
        {
            get { return _bSystem; }
            set { _bSystem = value; }
        }

        /// <summary>
        /// 获取或设置是否为简单报表
        /// </summary>
        public bool bSimple
        {
            get { return _bsimple; }
            set { _bsimple = value; }
        }

        /// <summary>
        /// 获取或设置查询方案ID
        /// </summary>
        public Guid QueryID
        {
            get { return _queryid; }
            set { _queryid = value; }
        }
        /// <summary>
        /// 获取或设置报表类别
        /// </summary>
        public string CategoryName
        {
            get { return _categoryname; }
            set { _categoryname = value; }
        }
        /// <summary>
        /// 获取或设置报表的类别.
        /// </summary>
        public Guid CategoryID
        {
            get { return _categoryid; }
            set { _categoryid = value; }
        }

        /// <summary>
        /// 获取或设置查询方案
        /// </summary>
        public string QueryName
        {
            get { return _queryname; }
            set { _queryname = value; }
        }

        /// <summary>
        /// 获取或设置列表方案ID
        /// </summary>
        public Guid ListQueryID
        {
            get { return _listqueryid; }
            set { _listqueryid = value; }
        }

        /// <summary>
        /// 获取或设置列表方案
        /// </summary>
        public string ListQueryName
        {
            get { return _listqueryname; }
            set { _listqueryname = value; }
        }

        /// <summary>
        /// 获取或设置建立时是否需要权限控制
        /// </summary>
        public bool bNeedAudit
        {
            get { return _bneedaudit; }
            set { _bneedaudit = value; }
        }

        /// <summary>
        /// 获取或设置创建者
        /// </summary>
        public string UserID
        {
            get { return _userid; }
            set { _userid = value; }
        }

        /// <summary>
        /// 获取或设置创建日期
        /// </summary>
        public DateTime CreateDate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }
    }
}
