/*
 * Carries the definition of one column of a user-defined table and applies it to the database
 * inside the caller's transaction. Save first sends the definition through Serialize.SaveVersion,
 * which also refreshes ts. Only when Type is "Table" does Save then touch the physical column: it
 * adds the column when op is 1, and otherwise alters it only if UpdateColumn is set. Delete and
 * DeleteFromDataVoucherSource remove the definition through different procedures and then, for
 * "Table", drop the column. Precision and ColWidth check each other in their setters, so the order
 * in which Type, Precision and ColWidth are assigned decides which checks run.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Ex.Filter
{
    public class VersionDefManager
    {
        # region 成员

        protected int _op ;
        protected string _connectionString;
        protected decimal _ts;
        protected string _tablename;
        protected string _colname;
        protected string _caption;
        protected int _precision;
        /// <summary>
        /// Defaults to "Text", so a column saved without an explicit SaveType is created as
        /// nVarChar of ColWidth, and ColWidth must then be between 1 and 4000.
        /// </summary>
        protected string _savetype = "Text";
        protected bool _bnull;
        protected int _colwidth;
        protected bool _bonlyone;
        /// <summary>
        /// bCanBind starts as true, while the other flags start as false.
        /// </summary>
        protected bool _bcanbind = true;
        protected string _type;

        /// <summary>
        /// Only Save reads this flag: when op is not 1, the physical column is altered only if the
        /// flag is true, so a metadata-only edit leaves the table column unchanged.
        /// </summary>
        protected bool _bupdatecolumn;

        protected bool _bfilter;
        protected bool _bshowintemplate = false;

        #endregion

        #region 构造函数

        public VersionDefManager()
        {
        }

        public VersionDefManager(string connstring)
        {
            _connectionString = connstring;
        }

        #endregion

        #region 方法

        /// <summary>
        /// SaveVersion runs first, so a rejected definition throws before any DDL. SaveVersion has
        /// already replaced ts by the time a later DDL step can throw, so a caller's rollback
        /// undoes the database change but not the new ts held in this object.
        /// </summary>
        public void Save(SqlConnection conn, SqlTransaction tran)
        {
            Serialize.SaveVersion(this, conn,tran);
            if (_type == "Table")
            {
                // Only an op of 1 adds the column; every other value, including 0, takes the
                // update branch.
                if (_op == 1)
                {
                    Serialize.AddAColumn(this, conn, tran);
                }
                else
                {
                    if (_bupdatecolumn)
                    {
                        Serialize.UpdateAColumn(this, conn, tran);
                    }
                }
            }
        }

        /// <summary>
        /// The definition is removed before the column is dropped. Both steps share tran, so the
        /// caller decides whether both are kept.
        /// </summary>
        public void Delete(SqlConnection conn, SqlTransaction tran)
        {
            Serialize.DelReportVersion(this, conn, tran);
            if (_type == "Table")
            {
                Serialize.DelAColumn(_tablename, _colname, conn, tran);
            }
        }

        public void DeleteFromDataVoucherSource(SqlConnection conn,SqlTransaction tran)
        {
            Serialize.DelReportVersionFromDataVoucherSource(this,conn,tran);
            if (_type == "Table")
            {
                Serialize.DelAColumn(_tablename, _colname, conn, tran);
            }
        }

        #endregion

        #region 属性
        public bool UpdateColumn
        {
            set { _bupdatecolumn = value; }
            get { return _bupdatecolumn; }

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
            // Set Type before Precision and ColWidth, because their setters only cross-check when
            // Type is already "Table".
            set { _type = value; }
            get { return _type; }
        }

        /// <summary>
        /// 表名
        /// </summary>
        public string TableName
        {
            set { _tablename = value; }
            get { return _tablename; }
        }

        /// <summary>
        /// 列名
        /// </summary>
        public string ColName
        {
            set
            {
                // Names longer than 50 characters throw. Unlike ReportDefManager.TableName, an
                // empty name is accepted here, and a null value throws NullReferenceException.
                if (value.ToString().Length > 50)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameTooLong"));
                }
                else
                {
                    _colname = value;
                }

            }
            get { return _colname; }
        }

        /// <summary>
        /// 中文名
        /// </summary>
        public string Caption
        {
            // A caption that is empty or longer than 100 characters throws, and the previous
            // caption stays.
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
                    _caption = value;
                }
            }
            get { return _caption; }
        }

        /// <summary>
        /// 显示精度
        /// </summary>
        public int Precision
        {
            // For a Table column with a nonzero ColWidth, Precision must be at most ColWidth - 2:
            // with ColWidth 10, a precision of 8 is kept and 9 throws. While ColWidth is still 0,
            // any value is accepted.
            set
            {
                if (_type == "Table" && _colwidth != 0)
                {
                    if (_colwidth <= value || value > _colwidth - 2)
                    {
                        throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.PrecisionLengthLessTwo"));
                    }
                }
                _precision = value;
            }
            get { return _precision; }
        }

        /// <summary>
        /// 保存类型
        /// </summary>
        public string SaveType
        {
            set { _savetype = value; }
            get { return _savetype; }
        }

        /// <summary>
        /// 允许空
        /// </summary>
        public bool bNull
        {
            // This value is sent to the procedure as 1 or 0; the generated DDL does not use it and
            // always makes the column NULL.
            set { _bnull = value; }
            get { return _bnull; }
        }

        /// <summary>
        /// 列宽
        /// </summary>
        public int ColWidth
        {
            set
            {
                // Mirrors the Precision check from the other side: with Precision 4, a ColWidth of
                // 6 is kept and 5 throws. When Precision is 0 or Type is not "Table", any width is
                // accepted here, and only AddAColumn and UpdateAColumn later enforce the 1 to 4000
                // range for Text.
                if (_type == "Table" && _precision != 0)
                {
                    if (value <= _precision || _precision > value - 2)
                    {
                        throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.PrecisionLengthLessTwo"));
                    }
                }
                _colwidth = value;
            }
            get { return _colwidth; }
        }

        /// <summary>
        /// 单行列
        /// </summary>
        public bool bOnlyOne
        {
            set { _bonlyone = value; }
            get { return _bonlyone; }
        }

        /// <summary>
        /// 可作为过滤规则中的字段属性
        /// </summary>
        public bool bCanBind
        {
            set { _bcanbind = value; }
            get { return _bcanbind; }
        }

        /// <summary>
        /// 可供查询
        /// </summary>
        public bool bFilter
        {
            set { _bfilter = value; }
            get { return _bfilter; }
        }

        /// <summary>
        /// 显示在模板中
        /// </summary>
        public bool bShowInTemplate
        {
            set { _bshowintemplate = value; }
            get { return _bshowintemplate; }
        }
        #endregion
    }

}
