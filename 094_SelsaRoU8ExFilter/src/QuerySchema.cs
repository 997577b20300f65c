/*
 * Holds one saved filter scheme for a query and moves it to and from SQL Server through stored
 * procedures. A scheme is built either as new (op 0 with a fresh Guid) or as an edit of an
 * existing Guid (op 1). LoadDetails fills the header fields, the stamp _ts and the detail table.
 * Save or SaveAs then writes the header and every non-appended detail row inside one serializable
 * transaction. Save sends the loaded stamp as @ts and replaces it with the returned @nts, so each
 * save builds on the stamp left by the previous load or save.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using SelsaRo.U8.Ex.QueryDefinition;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Ex.Filter
{
    public class QuerySchema
    {
        private Guid _queryid;
        private Guid _guid;
        private string _name;
        private string _description;
        private string _value;
        private byte[] _image;
        private decimal _ts;
        private int _op;
        /// <summary>
        /// Detail rows of the scheme; filled only by LoadDetails or Clone, and read by Save,
        /// DetailView and SchemaDetails.
        /// </summary>
        private DataTable _schemadetailtable;
        private string _connstring;
        private bool _bdefault;
        private string _userid = "";
        private bool _bSystem;

        /// <summary>
        /// 系统分解后实体对象
        /// </summary>
        private DataItems _dataitems;

        /// <summary>
        /// Shared by both public constructors and Clone; the connection string is read once here,
        /// so later changes to IDataDictionary.ConnString do not reach this instance.
        /// </summary>
        private QuerySchema()
        {
            _connstring = IDataDictionary.ConnString;
        }
        /// <summary>
        /// 新建保存方案
        /// </summary>
        public QuerySchema(Guid queryid)
            : this()
        {
            _queryid = queryid;
            // A new scheme gets its own identity, which Save also stamps onto every detail row.
            _guid = Guid.NewGuid();
            _op = 0;
        }
        /// <summary>
        /// 修改保存方案
        /// </summary>
        public QuerySchema(Guid queryid, Guid guid)
            : this()
        {
            _queryid = queryid;
            _guid = guid;
            // Marks the scheme as existing, which lets Delete run and makes Save send an update.
            _op = 1;
        }

        private Guid QueryID
        {
            set { _queryid = value; }
        }
        public Guid Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        private DataTable SchemaDetailTable
        {
            set { _schemadetailtable = value; }
        }

        public DataItems DataItems
        {
            set { _dataitems = value; }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                // Accepts 1 to 100 characters; an empty string or a 101-character name throws the
                // resource message, and a null value fails on Length before the check.
                if (value.Length == 0 || value.Length > 100)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameNeedBetween1100"));
                }
                _name = value;
            }
        }

        public string UserID
        {
            get { return _userid; }
            set { _userid = value; }
        }

        public bool bDefault
        {
            get { return _bdefault; }
            set { _bdefault = value; }
        }

        /// <summary>
        /// 是否系统方案，系统方案不允许修改。
        /// </summary>
        public bool bSystem
        {
            get { return _bSystem; }
            set { _bSystem = value; }

        }

        /// <summary>
        /// 是否新建，依据判断保存方案状态，查询，新增，修改等状态。
        /// </summary>
        public bool bNew
        {
            get
            {
                // True from the queryid-only constructor and during SaveAs until its save commits;
                // Save sets op to 1 afterwards.
                if (_op == 0)
                {
                    return true;
                }
                return false;
            }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public Image SmallImage
        {
            get
            {
                // No stored bytes gives no image rather than an exception from Image.FromStream.
                if (_image == null || _image.Length == 0)
                {
                    return null;
                }
                MemoryStream ms = new MemoryStream(_image);
                // Builds a new Image from the bytes on every read, so callers get a separate
                // object each time.
                return Image.FromStream(ms);
            }
        }
        public byte[] ImageBytes
        {
            set { _image = value; }
        }
        /// <summary>
        /// 单行条件串，自动翻译。
        /// </summary>
        public string PreviewValue
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// 返回数据详细过滤条件集合。
        /// </summary>
        public SchemaDetails SchemaDetails
        {
            get
            {
                // Rebuilt on each access from the current detail table and DataItems, so changes
                // made to the returned object are not kept here.
                SchemaDetails details = new SchemaDetails();
                details.Table = _schemadetailtable;
                // The caption of the Yes entry in the YesNo dictionary is handed to the details
                // object.
                details.YesKey = IDataDictionary.getColumnsOfTV("YesNo").getCaptionByName("Yes");
                details.Recover(_dataitems);
                return details;
            }
        }

        public DataView DetailView()
        {
            return _schemadetailtable.DefaultView;
        }

        /// <summary>
        /// 加载过滤条件数据集详细表。
        /// </summary>
        public void LoadDetails()
        {
            // A fresh connection per call, closed in finally whatever happens.
            SqlConnection conn = new SqlConnection(_connstring);
            if (conn.State != System.Data.ConnectionState.Open)
            {
                conn.Open();
            }
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "VQD_GetSchemaDetails";


                SqlParameter p = new SqlParameter("@SchemaID", _guid);
                cmd.Parameters.Add(p);

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataSet ds = new DataSet();
                da.Fill(ds);
                // The first result set is the header; when it has no row, PreviewValue, UserID,
                // bDefault and the stamp keep their current values.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    _value = ds.Tables[0].Rows[0]["PreviewValue"].ToString();
                    _userid = ds.Tables[0].Rows[0]["userid"].ToString();
                    // Boolean.Parse needs text such as True or False and throws FormatException
                    // otherwise.
                    _bdefault = Boolean.Parse(ds.Tables[0].Rows[0]["bdefault"].ToString());
                    _ts = Convert.ToDecimal(ds.Tables[0].Rows[0]["uts"]);
                }
                // The second result set is required; fewer than two tables makes this index throw.
                _schemadetailtable = ds.Tables[1];
                _schemadetailtable.TableName = "SchemaDetails";
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// 另存当前保存方案
        /// </summary>
        public void SaveAs()
        {
            // Turns the scheme into a new one with a new Guid before saving. If the save fails,
            // these two changes stay, because the catch in Save restores only _ts.
            _op = 0;
            _guid = Guid.NewGuid();
            Save();
        }
        /// <summary>
        /// 保存过滤条件方案。
        /// </summary>
        public void Save()
        {
            // Kept so a failed save can put the old stamp back, letting a retry send the value the
            // database still holds.
            decimal ts = _ts;
            SqlConnection conn = new SqlConnection(_connstring);
            if (conn.State != System.Data.ConnectionState.Open)
            {
                conn.Open();
            }
            // Header and detail rows share this transaction, so a failing detail save also undoes
            // the header.
            SqlTransaction trans = conn.BeginTransaction(IsolationLevel.Serializable);
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = trans;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "VQD_SaveQuerySchema";
                SqlParameter p;
                p = new SqlParameter("@Name", _name);
                cmd.Parameters.Add(p);
                p = new SqlParameter("@QueryID", _queryid);
                cmd.Parameters.Add(p);
                p = new SqlParameter("@Guid", _guid);
                cmd.Parameters.Add(p);
                p = new SqlParameter("@Description", _description);
                cmd.Parameters.Add(p);
                if (_image == null)
                {
                    p = new SqlParameter("@SmallImage", Convert.FromBase64String(""));
                }
                else
                {
                    p = new SqlParameter("@SmallImage", _image);
                }
                cmd.Parameters.Add(p);
                p = new SqlParameter("@PreviewValue", _value);
                cmd.Parameters.Add(p);
                p = new SqlParameter("@UserID", _userid);
                cmd.Parameters.Add(p);
                p = new SqlParameter("@bDefault", _bdefault);
                cmd.Parameters.Add(p);
                p = new SqlParameter("@op", _op);
                cmd.Parameters.Add(p);

                // The old stamp lets the procedure detect a concurrent change; @nts returns the
                // stamp after this write.
                p = new SqlParameter("@ts", _ts);
                cmd.Parameters.Add(p);
                p = new SqlParameter("@nts", SqlDbType.Money);
                p.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(p);
                p = new SqlParameter("@msg", SqlDbType.VarChar, 100);
                p.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(p);
                p = new SqlParameter("@success", SqlDbType.Int);
                p.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(p);
                cmd.ExecuteNonQuery();
                //保存方案是否成功
                if (Convert.ToInt32(cmd.Parameters["@success"].Value) != 1)
                {
                    throw new Exception(cmd.Parameters["@msg"].Value.ToString());
                }
                // Stored before the detail rows are written, but the catch restores the old value
                // if anything later fails.
                _ts = Convert.ToDecimal(cmd.Parameters["@nts"].Value);
                // Walks the DefaultView, so only rows visible through its current filter are
                // written, and deleted rows are skipped under the default row-state filter.
                for (int i = 0; i < _schemadetailtable.DefaultView.Count; i++)
                {
                    DataRow dr = _schemadetailtable.DefaultView[i].Row;
                    bool bappend = Convert.ToBoolean(dr["bAppend"]);
                    // Rows flagged bAppend are not written to the database.
                    if (!bappend)
                    {
                        QuerySchemaDetail detail = new QuerySchemaDetail();
                        detail.SchemaID = _guid;
                        detail.RowID = Convert.ToInt32(dr["RowID"].ToString());
                        detail.PID = Convert.ToInt32(dr["PID"].ToString());
                        detail.LeftBracket = dr["LeftBracket"].ToString();
                        detail.RowCode = dr["RowCode"].ToString();
                        detail.RowComparor = dr["RowComparor"].ToString();
                        detail.RowValue = dr["RowValue"].ToString();
                        detail.RowValue2 = dr["RowValue2"].ToString();
                        detail.RightBracket = dr["RightBracket"].ToString();
                        detail.RowLogical = dr["RowLogical"].ToString();
                        detail.bSystem = Boolean.Parse(dr["bSystem"].ToString());
                        detail.Comparors = dr["Comparors"].ToString();
                        detail.bCanChangeAll = Boolean.Parse(dr["bCanChangeAll"].ToString());
                        detail.bCanChangeComparor = Boolean.Parse(dr["bCanChangeComparor"].ToString());
                        detail.bCanChangeKey = Boolean.Parse(dr["bCanChangeKey"].ToString());
                        detail.bCanChangeValue = Boolean.Parse(dr["bCanChangeValue"].ToString());
                        detail.Save(conn, trans);
                    }
                }
                trans.Commit();
                // Runs only after commit, so a rollback leaves the table's pending changes intact.
                _schemadetailtable.AcceptChanges();
                // From here on the scheme counts as existing for further saves and Delete.
                _op = 1;
            }
            catch (Exception e)
            {
                trans.Rollback();
                // The exception is rethrown after rollback, so callers see the failure and the
                // stamp is as before.
                _ts = ts;
                throw e;
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// 公共方案运行时修改保存，主要是UTS控制以及默认方案参数影响。
        /// </summary>
        public void ShareSchemaRuntimeSave()
        {
            // Sends only QueryID, Guid and bDefault, and only the stamp is updated locally.
            decimal ts = _ts;
            SqlConnection conn = new SqlConnection(_connstring);
            if (conn.State != System.Data.ConnectionState.Open)
            {
                conn.Open();
            }
            SqlTransaction trans = conn.BeginTransaction(IsolationLevel.Serializable);
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = trans;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "VQD_SaveShareQuerySchemaRuntime";
                SqlParameter p;
                p = new SqlParameter("@QueryID", _queryid);
                cmd.Parameters.Add(p);
                p = new SqlParameter("@Guid", _guid);
                cmd.Parameters.Add(p);
                p = new SqlParameter("@bDefault", _bdefault);
                cmd.Parameters.Add(p);
                p = new SqlParameter("@nts", SqlDbType.Money);
                p.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(p);
                p = new SqlParameter("@success", SqlDbType.Int);
                p.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(p);
                cmd.ExecuteNonQuery();
                //保存方案是否成功
                if (Convert.ToInt32(cmd.Parameters["@success"].Value) != 1)
                {
                    // A result other than 1 is turned into an exception so the catch below rolls
                    // back.
                    throw new Exception();
                }
                _ts = Convert.ToDecimal(cmd.Parameters["@nts"].Value);
                trans.Commit();
            }
            catch (Exception)
            {
                // On any failure the transaction is undone and the stamp restored, and the method
                // returns normally without rethrowing.
                trans.Rollback();
                _ts = ts;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 删除保存方案
        /// </summary>
        public void Delete()
        {
            // A scheme that was never stored has nothing to remove, so no connection is opened.
            if (_op == 0)
            {
                return;
            }
            SqlConnection conn = new SqlConnection(_connstring);
            if (conn.State != System.Data.ConnectionState.Open)
            {
                conn.Open();
            }
            SqlTransaction trans = conn.BeginTransaction(IsolationLevel.Serializable);
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = trans;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "VQD_DelQuerySchema";
                SqlParameter p;
                p = new SqlParameter("@Guid", _guid);
                cmd.Parameters.Add(p);
                cmd.ExecuteNonQuery();

                trans.Commit();
            }
            catch (Exception er)
            {
                trans.Rollback();
                throw er;
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// The copy keeps neither this Guid nor the stamp nor DataItems, and its op stays 0, so
        /// bNew is true on it. Assigning Name goes through the length check, so this scheme's name
        /// must already be 1 to 100 characters.
        /// </summary>
        public QuerySchema Clone()
        {
            QuerySchema schema = new QuerySchema();
            schema.QueryID = _queryid;
            schema.Name = _name;
            schema.Description = _description;
            schema.ImageBytes = _image;
            schema.PreviewValue = _value;
            schema.UserID = this.UserID;
            schema.bDefault = this.bDefault;
            schema.bSystem = this.bSystem;
            // A copy of the table, so edits to the clone's rows leave this scheme's rows
            // unchanged.
            schema.SchemaDetailTable = _schemadetailtable.Copy();
            return schema;
        }
    }
}
