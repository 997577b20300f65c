/*
 * Carries the metadata of one user-defined table, namely its name, caption, type, voucher flag,
 * timestamp and operation code, and saves or deletes it inside the caller's transaction. Save and
 * Delete first call the metadata procedures in Serialize with this object. Only when Type is
 * exactly "Table" do they also create or drop the physical table of that name. Both methods run on
 * the connection and transaction passed in, so opening, committing and rolling back belong to the
 * caller.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Ex.Filter
{
    public class ReportDefManager
    {
        # region 成员

        protected int _op ;
        /// <summary>
        /// The connection string is only stored; Save and Delete use the connection passed to them
        /// instead.
        /// </summary>
        protected string _connectionString;
        protected string _tablename;
        protected string _chnname;
        protected string _type;
        protected decimal _ts;

        protected int _bvoucher;    // 是否为单据元数据

        #endregion

        #region 构造函数

        public ReportDefManager()
        {
        }

        public ReportDefManager(string connstring)
        {
            _connectionString = connstring;
        }

        #endregion
       
        #region 方法

        /// <summary>
        /// The metadata is saved before the table is created, so a rejected definition throws
        /// before any DDL runs. CreateTable skips a table that already exists, so saving the same
        /// definition again does not fail at the table step.
        /// </summary>
        public virtual void Save(SqlConnection conn, SqlTransaction tran)
        {
            Serialize.SaveReport(this, conn, tran);
            if (_type == "Table")
            {
                Serialize.CreateTable(_tablename, conn, tran);
            }
        }

        /// <summary>
        /// The definition row is removed first and the table is dropped second. Both steps share
        /// tran, so the caller can roll both back if the drop throws.
        /// </summary>
        public virtual void Delete(SqlConnection conn, SqlTransaction tran)
        {
            Serialize.DelReportDef(this, conn, tran);
            if (_type == "Table")
            {
                Serialize.DelATable(_tablename, conn, tran);
            }
        }

        #endregion

        #region 属性
        /// <summary>
        /// 是单据元数据
        /// </summary>
        public int bVoucher
        {
            get { return _bvoucher; }
            set { _bvoucher = value; }
        }

        /// <summary>
        /// 操作类型，0为新增，1为修改，2为删除
        /// </summary>
        public int op
        {
            set { _op = value; }
            get { return _op; }
        }

        /// <summary>
        /// 连接字符串
        /// </summary>
        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        /// <summary>
        /// 表名
        /// </summary>
        public string TableName
        {
            // An empty name, or one longer than 50 characters, throws a resource message and
            // leaves the old name in place. A null value throws NullReferenceException before
            // either check.
            set
            {
                if (value.ToString().Length == 0)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameEmpty"));
                }
                else if (value.ToString().Length > 50)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameTooLong"));
                }
                else
                {
                    _tablename = value;
                }

            }
            get { return _tablename; }
        }

        /// <summary>
        /// 中文名
        /// </summary>
        public string ChnName
        {
            // Same rule as TableName but with a 100-character limit: a 100-character caption is
            // kept, while 101 characters throws and the previous caption stays.
            set
            {
                if (value.ToString().Length == 0)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.CaptionEmpty"));
                }
                else if (value.ToString().Length > 100)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.CaptionTooLong"));
                }
                else
                {
                    _chnname = value;
                }
            }
            get { return _chnname; }
        }

        /// <summary>
        /// 时间戳
        /// </summary>
        public decimal ts
        {
            set { _ts = value; }
            get { return _ts; }
        }

        /// <summary>
        /// 表格式
        /// </summary>
        public string Type
        {
            // Save and Delete compare this with the exact, case-sensitive string "Table". Any
            // other value, including null, limits them to the metadata row.
            set { _type = value; }
            get { return _type; }
        }

        #endregion
    }

}
