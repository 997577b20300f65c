/*
 * Holds one filter definition: a header (name, source table, system flag, concurrency stamp) plus
 * a table of data-item rows, and moves both between the database and the UI. A filter is either
 * new (parameterless constructor, fresh Guid) or opened by Guid. Its rows are filled by
 * LoadDataItems, LoadDataDirectly or the progress-window LoadData. That must happen before
 * DataItems, DataItemView or Save read _dataitemtable. DataItems turns each row into a DataItem,
 * resolving captions, enum choices and column headers through the data dictionary. Save writes the
 * header and then the items inside one serializable transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.Ex.QueryDefinition;
using SelsaRo.U8.Ex.Progress;
using SelsaRo.U8.Ex.ResourceServer;
namespace SelsaRo.U8.Ex.Filter
{
	public class FilterModel
	{
        protected Guid _guid;
        protected string _name;
        protected decimal _ts;
        /// <summary>
        /// Only the parameterless constructor starts it at 0. Save sets it to 1 after a commit, so
        /// a second Save of the same object is sent as a modification.
        /// </summary>
        protected int _op;  //0:新增，1：修改
        /// <summary>
        /// Filled only by LoadDataDirectly and PLoadData from the bSystem column; the class offers
        /// no way to set it otherwise.
        /// </summary>
        protected bool _bSystem;
        protected string _connstring;
        /// <summary>
        /// Null until a load method runs or DataItemTable is set. DataItems, DataItemView and
        /// SaveDataItems all need it filled first.
        /// </summary>
        protected System.Data.DataTable _dataitemtable;
        protected string _source = "";  //当前过滤器所关联的数据表
        protected string _sourcecaption = "";  //当前过滤器所关联的数据表的标签
        /// <summary>
        /// Opens an existing filter with _op set to 1, so Save is sent as a modification. Nothing
        /// is loaded until a load method is called.
        /// </summary>
        public FilterModel(Guid guid)
		{
			_guid=guid;
            _op = 1;
            _connstring = IDataDictionary.ConnString;
		}
        /// <summary>
        /// Creates a new filter with a fresh Guid and _op set to 0, so the first Save is sent as an
        /// insert.
        /// </summary>
        public FilterModel()
        {
            _guid = Guid.NewGuid();
            _op = 0;
            _connstring = IDataDictionary.ConnString;
        }
        public string Source
        {
            get
            {
                return _source;
            }
            set
            {
                _source = value;
            }
        }
        public string SourceCaption
        {
            get
            {
                return _sourcecaption;
            }
            set
            {
                _sourcecaption = value;
            }
        }
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Rejects an empty name and any name over 50 characters with a localized message.
                // The load methods assign _name directly and skip this check.
                if (value.Length == 0)
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameEmpty"));
                else if (value.Length > 50)
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameTooLong"));
                _name = value;
            }
        }
        public Guid Guid
        {
            get
            {
                return _guid;
            }
        }
        public bool bSystem
        {
            get
            {
                return _bSystem;
            }
        }
        public bool bNew
        {
            get
            {
                if (_op == 0)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Builds a new DataItems collection on every read, in Caption order.
        /// </summary>
        public DataItems DataItems
        {
            get
            {
                DataItems di = new DataItems();
                // Sorting the shared DefaultView also changes the row order later seen through
                // DataItemView and by SaveDataItems.
                _dataitemtable.DefaultView.Sort = "Caption";
                // Caption overrides keyed by lower-cased column name; a hit replaces the stored
                // caption. For example, ColName "Code" is looked up as "code".
                System.Collections.Hashtable hc = FreeItemCaptionManager.GetItemCaption(_source, _connstring);
                for (int ii = 0; ii < _dataitemtable.DefaultView.Count; ii++)
                {
                    System.Data.DataRow drv = _dataitemtable.DefaultView[ii].Row;
					DataItem item = new DataItem(this._guid, _source);
                    item.ColName = drv["ColName"].ToString();
                    if (hc.Contains(item.ColName.ToLower()))
                        item.Caption = hc[item.ColName.ToLower()].ToString();
                    else
                        item.Caption = drv["Caption"].ToString();
                    item.DataType = getDataType(drv["DataType"].ToString());
                    item.ReferenceSource = drv["ReferenceSource"].ToString();
                    // When the dictionary reports the reference source as an enum, bEnum is set.
                    // ShowColumns becomes the captions of its columns joined by commas, e.g.
                    // captions A, B, C give "A,B,C".
                    if (IDataDictionary.IsEnum(item.ReferenceSource) != null)
                    {
                        DictionaryCollection dc = IDataDictionary.getColumnsOfTV(item.ReferenceSource);
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        for (int jj = 0; jj < dc.Count; jj++)
                        {
                            sb.Append(dc[jj].Caption);
                            if (jj < dc.Count - 1)
                                sb.Append(",");
                        }
                        item.bEnum = true;
                        item.ShowColumns = sb.ToString();
                    }
                    else
                    {
                        // Otherwise, if IsEnumTable names a column, ShowColumns becomes that
                        // column's values from the reference table. Failing both, the ShowColumns
                        // stored in the row is used.
                        string enumColumn = IDataDictionary.IsEnumTable(item.ReferenceSource);
                        if (enumColumn != null)
                        {
                            item.ShowColumns = getEnumTableItems(item.ReferenceSource, enumColumn);
                        }
                        else
                        {
                            item.ShowColumns = drv["ShowColumns"].ToString();
                        }
                    }
                    item.ReturnColumn = drv["ReturnColumn"].ToString();
                    // Headers come from splitting ShowColumns on commas and mapping each part to a
                    // caption of the reference source, keeping the same order and count.
                    item.ShowColumnHeaders = generateShowColumnHeaders(item.ReferenceSource, item.ShowColumns.Split(','));
                    // These conversions need non-null values; a DBNull in bFilter, RefWinWidth or
                    // the other flags makes Convert throw.
                    item.bFilter = System.Convert.ToBoolean(drv["bFilter"]);
                    item.bFixedSize = System.Convert.ToBoolean(drv["bFixedSize"]);
                    item.RefWinWidth = System.Convert.ToInt32(drv["RefWinWidth"]);
                    item.RefWinHeight = System.Convert.ToInt32(drv["RefWinHeight"]);
                    item.bNull = System.Convert.ToBoolean(drv["bNull"]);
                    item.bUnique = System.Convert.ToBoolean(drv["bUnique"]);
                    item.bCanBind = System.Convert.ToBoolean(drv["bCanBind"]);
                    di.Add(item);
                }
                return di;
            }
        }
        private string getEnumTableItems(string tname,string cname)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("select ");
            sb.Append(cname);
            sb.Append(" from ");
            sb.Append(tname);
            sb.Append(" where @@LANGID=langid");
            DataSet ds = new DataSet();
            // The connection is opened before the try, and the finally closes it whether Fill
            // succeeds or throws.
            SqlConnection conn = new SqlConnection(_connstring);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            try
            {
                SqlCommand cmd;
                cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sb.ToString();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(ds, "EnumTableItems");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
            sb = new System.Text.StringBuilder();
            for (int ii = 0; ii < ds.Tables[0].Rows.Count; ii++)
            {
                sb.Append(ds.Tables[0].Rows[ii][0].ToString());
                if (ii < ds.Tables[0].Rows.Count - 1)
                    sb.Append(",");
            }
            return sb.ToString();
        }
        /// <summary>
        /// For each name in scs, appends dc.getCaptionByName, with commas between entries:
        /// ["a","b"] gives "capA,capB". An empty ShowColumns splits into one empty name, so one
        /// lookup still happens.
        /// </summary>
        private string generateShowColumnHeaders(string rs, string[] scs)
        {
            DictionaryCollection dc = IDataDictionary.getColumnsOfTV(rs);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int ii = 0; ii < scs.Length; ii++)
            {
                sb.Append(dc.getCaptionByName(scs[ii]));
                if (ii < scs.Length - 1)
                    sb.Append(",");
            }
            return sb.ToString();
        }
        /// <summary>
        /// Maps the trimmed type name to DataType. Matching is case-sensitive and any unlisted name
        /// falls back to String: " Quantity " gives Decimal, "int" gives String.
        /// </summary>
        internal DataType getDataType(string s)
        {
            DataType dt = DataType.String;
            switch (s.Trim())
            {
                case "GUID":
                    dt = DataType.Guid;
                    break;
                case "Image":
                    dt = DataType.Image;
                    break;
                case "Boolean":
                    dt = DataType.Bool;
                    break;
                case "Int":
                    dt = DataType.Int;
                    break;
                case "DateTime":
                    dt = DataType.Date;
                    break;
                case "Float":
                    dt = DataType.Float;
                    break;
                // All these names map to Decimal, while Money keeps its own type.
                case "Decimal":
                case "Weight":
                case "Volume":
                case "Quantity":
                case "Num":
                case "ExchangeRate":
                case "TaxRate":
                case "BillPrice":
                    dt = DataType.Decimal;
                    break;
                case "Money":
                    dt = DataType.Money;
                    break;
            }
            return dt;
        }
        /// <summary>
        /// Write-only way to supply the item table in place of a load method.
        /// </summary>
        public System.Data.DataTable DataItemTable
        {
            set
            {
                _dataitemtable = value;
            }
        }
        /// <summary>
        /// Returns the table's own DefaultView, so sorting or filtering it also affects DataItems
        /// and SaveDataItems.
        /// </summary>
        public DataView DataItemView()
        {
            return _dataitemtable.DefaultView;
        }
        /// <summary>
        /// Reloads only the item rows for this Guid and the current Source through
        /// VQD_getDataItems; header fields stay unchanged.
        /// </summary>
        public void LoadDataItems()
        {
            SqlConnection conn = new SqlConnection(_connstring);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            try
            {
                SqlCommand cmd;
                cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "VQD_getDataItems";
                SqlParameter param = new SqlParameter("@Guid", _guid);
                cmd.Parameters.Add(param);
                param = new SqlParameter("@Source", _source);
                cmd.Parameters.Add(param);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataSet ds = new DataSet();
                da.Fill(ds, "DataItems");
                _dataitemtable = ds.Tables[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Loads header and items synchronously on the calling thread. VQD_getQueryFilter must
        /// return the header in its first result set and the items in its second.
        /// </summary>
        public void LoadDataDirectly()
        {
            DataSet ds = new DataSet();
            SqlConnection conn = new SqlConnection(_connstring);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            try
            {
                SqlCommand cmd;
                cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "VQD_getQueryFilter";
                SqlParameter param = new SqlParameter("@Guid", _guid);
                cmd.Parameters.Add(param);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
            // With no header row the fields keep their previous values, but the item table is
            // still taken from the second result set.
            if (ds.Tables[0].Rows.Count > 0)
            {
                _name = ds.Tables[0].Rows[0]["Name"].ToString();
                _bSystem = bool.Parse(ds.Tables[0].Rows[0]["bSystem"].ToString());
                _ts = Convert.ToDecimal(ds.Tables[0].Rows[0]["ts"]);
                _source = ds.Tables[0].Rows[0]["Source"].ToString();
                _sourcecaption = ds.Tables[0].Rows[0]["SourceCaption"].ToString();
            }
            _dataitemtable = ds.Tables[1];
            _dataitemtable.TableName = "DataItems";
        }
        /// <summary>
        /// Runs PLoadData on a thread-pool thread while a modal progress window is shown;
        /// ShowDialog blocks the caller until that window closes.
        /// </summary>
        public void LoadData()
        {
            ProgressWindow pw = new ProgressWindow();
            pw.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LoadingFilter");
			ProgressArgs args = new ProgressArgs();
			args.CallBack = pw;
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(PLoadData),args);
            pw.ShowDialog();
            // Worker errors are stored in args.Error and rethrown here on the calling thread,
            // after the dialog has returned.
            if (args.Error != null)
                throw args.Error;
        }
		/// <summary>
		/// Worker body of LoadData: the same loading as LoadDataDirectly but through
		/// VQD_getFilterDefinitions. It reports progress 0-39 before the query, 40-59 after it and
		/// 60-100 once the fields are set.
		/// </summary>
		private void PLoadData(object state)
		{
			ProgressArgs args = state as ProgressArgs;
			IProgressCallback callback = args.CallBack;
			try
			{
				callback.Begin(0,100);
				for(int ii=0;ii<40;++ii)
				{
					callback.StepTo(ii);
				}
				DataSet ds=new DataSet();
				SqlConnection conn=new SqlConnection(_connstring);
				if(conn.State != ConnectionState.Open)
				{
					conn.Open();
				}
				try
				{
					SqlCommand cmd;
					cmd=new SqlCommand();
					cmd.Connection=conn;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText="VQD_getFilterDefinitions";	
					SqlParameter param = new SqlParameter("@Guid",_guid);
					cmd.Parameters.Add(param);
					SqlDataAdapter da=new SqlDataAdapter(cmd);
					da.Fill(ds);
				}
				catch(Exception ex)
				{
					throw ex;
				}
				finally
				{
					conn.Close();
				}
				for(int ii=40;ii<60;++ii)
				{
					callback.StepTo(ii);
				}
				if(ds.Tables[0].Rows.Count>0)
				{
					_name=ds.Tables[0].Rows[0]["Name"].ToString();
					_bSystem=bool.Parse(ds.Tables[0].Rows[0]["bSystem"].ToString());
					_ts=Convert.ToDecimal(ds.Tables[0].Rows[0]["ts"]);
					_source=ds.Tables[0].Rows[0]["Source"].ToString();
					_sourcecaption=ds.Tables[0].Rows[0]["SourceCaption"].ToString();
				}
				_dataitemtable=ds.Tables[1];
				_dataitemtable.TableName="DataItems";
				for(int ii=60;ii<=100;++ii)
				{
					callback.StepTo(ii);
				}
			}
			catch(System.Threading.ThreadAbortException)
			{

			}
			catch(System.Threading.ThreadInterruptedException)
			{

			}
			catch(Exception ex)
			{
				// Only ordinary exceptions reach args.Error. A thread abort or interrupt ends the
				// load silently, so LoadData returns without throwing.
				args.Error = ex;
			}
			finally
			{
				// End is called on every path, including failures, so the progress window is
				// always told the work is over.
				if(callback != null)
					callback.End();
			}
		}
        public void Save()
        {
            // Snapshot of the stamp so a failed save can restore it.
            decimal ts = _ts;
            SqlConnection conn = new SqlConnection(_connstring);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            // One serializable transaction covers the header procedure and SaveDataItems, so both
            // commit or roll back together.
            SqlTransaction sqlTran = conn.BeginTransaction(IsolationLevel.Serializable);
            try
            {
                SqlCommand cmd;
                cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = sqlTran;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "VQD_SaveFilterModel";
                SqlParameter param = new SqlParameter("@Guid", _guid);
                cmd.Parameters.Add(param);
                param = new SqlParameter("@Name", _name);
                cmd.Parameters.Add(param);
                param = new SqlParameter("@Source", _source);
                cmd.Parameters.Add(param);
                param = new SqlParameter("@op", _op);
                cmd.Parameters.Add(param);
                param = new SqlParameter("@ts", _ts);
                cmd.Parameters.Add(param);
                param = new SqlParameter("@nts", SqlDbType.Money);
                param.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@msg", SqlDbType.VarChar, 100);
                param.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@success", SqlDbType.Int);
                param.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@systemid", IDataDictionary.SystemID);
                cmd.Parameters.Add(param);
                cmd.ExecuteNonQuery();
                // Any @success other than 1 raises @msg as the error, which the catch turns into a
                // rollback.
                if (Convert.ToInt32(cmd.Parameters["@success"].Value) != 1)
                {
                    throw new Exception(cmd.Parameters["@msg"].Value.ToString());
                }
                else
                {
                    // The new stamp from @nts is kept before the items are saved; if anything
                    // after this fails, the catch restores the snapshot.
                    _ts = (decimal)cmd.Parameters["@nts"].Value;
                    this.SaveDataItems(conn, sqlTran);
                    sqlTran.Commit();
                    // Marked as existing only after the commit, so a failed first save is still
                    // sent as an insert next time.
                    _op = 1;
                }
            }
            catch (Exception ex)
            {
                _ts = ts;
                sqlTran.Rollback();
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Walks the rows in DefaultView order on the caller's connection and transaction, which
        /// stay open and uncommitted here.
        /// </summary>
        internal void SaveDataItems(SqlConnection conn, SqlTransaction tran)
        {
            for (int ii = 0; ii < _dataitemtable.DefaultView.Count; ii++)
            {
                System.Data.DataRow drv = _dataitemtable.DefaultView[ii].Row;
                // Rows with a reference source or with bFilter set are saved in full through
                // DataItem.Save.
                if (drv["ReferenceSource"].ToString() != "" || System.Convert.ToBoolean(drv["bFilter"]))
                {
                    DataItem item = new DataItem(this._guid, _source);
                    item.ColName = drv["ColName"].ToString();
                    item.ReferenceSource = drv["ReferenceSource"].ToString();
                    item.ShowColumns = drv["ShowColumns"].ToString();
                    item.ReturnColumn = drv["ReturnColumn"].ToString();
                    item.bFilter = System.Convert.ToBoolean(drv["bFilter"]);
                    item.bFixedSize = System.Convert.ToBoolean(drv["bFixedSize"]);
                    // A null or zero size is stored as 150: DBNull gives 150, 0 gives 150, 300
                    // stays 300.
                    item.RefWinWidth = drv["RefWinWidth"] == DBNull.Value || System.Convert.ToInt32(drv["RefWinWidth"]) == 0 ? 150 : System.Convert.ToInt32(drv["RefWinWidth"]);
                    item.RefWinHeight = drv["RefWinHeight"] == DBNull.Value || System.Convert.ToInt32(drv["RefWinHeight"]) == 0 ? 150 : System.Convert.ToInt32(drv["RefWinHeight"]);
                    item.Save(conn, tran);
                }
                else if (drv.RowState == DataRowState.Modified || drv.RowState == DataRowState.Added)
                {
                    // Other rows are written only when added or modified. bFilter is false in this
                    // branch, so the statement sets bfilter to 0 for that column of the source
                    // table in VQD_Dictionary.
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.Transaction = tran;
                    cmd.CommandText = "UPDATE VQD_Dictionary set bfilter = " + (System.Convert.ToBoolean(drv["bFilter"]) ? "1" : "0") + " Where tablename = @tablename and colname = @colname";
                    cmd.Parameters.Add(new SqlParameter("@tablename", _source ?? ""));
                    cmd.Parameters.Add(new SqlParameter("@colname", drv["ColName"].ToString()));
                    cmd.ExecuteNonQuery();
                }
            }
            // Resets every row to Unchanged, so a later save skips rows in the update branch
            // unless they change again.
            _dataitemtable.AcceptChanges();
        }
	}
}
