/*
 * Holds one sub-source definition (table name, caption, type, flags, identifiers) together with
 * DataViews of its columns, root keys and sibling sources, and writes it to the data dictionary.
 * The DataRow constructor validates the row and marks the object as new (_op 0) or existing (_op
 * 1). Save calls VQD_SaveSubSource, registers the table through ReportDefManager when the
 * procedure reports a new source, saves each ColumnView row through VersionDefManager, and then
 * writes VQD_DataItem and VQD_SourceRoot rows for table sources or special key columns for list
 * sources. Methods that take a connection and transaction leave commit or rollback to the caller.
 * GetVousherSubSource, DummyDelete and DummyDeleteColumn open and close their own connection
 * instead.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

using SelsaRo.U8.Ex.Filter;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Report.Designer
{
    /// <summary>
    /// SubSource
    /// </summary>
    public class SubSource
    {

        protected Guid _guid;// 子源数据源
        /// <summary>
        /// Physical table name. The DataRow constructor only accepts values whose trimmed length is
        /// between 1 and 50.
        /// </summary>
        protected string _source;// 子源表
        protected string _sourcecaption;// 子源表
        /// <summary>
        /// Compared with "Header" in DummySave, where it forces cvouchercode to be unique.
        /// </summary>
        protected string _type;// 子源表类型
        protected int _op = 0;//操作类型
        /// <summary>
        /// One row per column. Save, DummySave and ImportSave read ColName, DataType, Precision1,
        /// ColWidth, Caption, bNull, bUnique and bFilter from each row, and Save also reads ts and
        /// the ComeFrom* columns.
        /// </summary>
        protected DataView _columnview;// 子源
        /// <summary>
        /// Rows are written to VQD_SourceRoot by Save, but only when bList is false.
        /// </summary>
        protected DataView _rootview;//子源key
        /// <summary>
        /// Selects "View" rather than "Table" as the dictionary type. When true it also makes Save
        /// take the list path: filters are cleared, every column is inserted, and special key
        /// columns are added.
        /// </summary>
        protected Boolean _bList;
        protected Boolean _bshow;
        protected string _listname;
        protected Guid _sourceid = Guid.Empty;
        /// <summary>
        /// Sibling sources. Only rows whose Type is "Body" are used, by AddSpecialColumnDic.
        /// </summary>
        protected DataView _sourceView;// 子源
        /// <summary>
        /// Guid.Empty when the source row had no copy source.
        /// </summary>
        protected Guid _copysourceguid;

        /// <summary>
        /// Leaves _op at 0, so an object built this way reports bNew as true, with an empty GUID
        /// and no validation.
        /// </summary>
        public SubSource()
        {
        }
        /// <summary>
        /// 基本上是构造函数的副本
        /// </summary>
        public SubSource(DataRow dr)
        {
            try
            {
                // Rows not yet stored in a table (Added) or not attached to one (Detached) count
                // as new. Every other row state, Modified or Unchanged included, counts as
                // existing.
                if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Detached)
                {
                    this._op = 0;
                }
                else
                {
                    this._op = 1;
                }
                // A null Guid column gets a freshly generated identity, so a blank row still has a
                // key to save under.
                this._guid = dr["Guid"] == System.DBNull.Value ? System.Guid.NewGuid() : (Guid)dr["Guid"];
                // Length checks use the trimmed text, but the untrimmed value is stored. For
                // example, "  Orders  " passes as 6 characters and keeps its spaces.
                if (dr["Source"].ToString().Trim().Length == 0)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.TableNameEmpty"));
                }
                else if (dr["Source"].ToString().Trim().Length > 50)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.TableNameIsTooLong"));
                }
                this._source = dr["Source"].ToString();

                // Same pattern as Source, with a 100-character limit on the trimmed caption.
                if (dr["SourceCaption"].ToString().Trim().Length == 0)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.TableCaptionEmpty"));
                }
                else if (dr["SourceCaption"].ToString().Trim().Length > 100)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.TableCaptionIsTooLong"));
                }
                this._sourcecaption = dr["SourceCaption"].ToString();

                // Type must not be blank; no length limit is checked.
                if (dr["Type"].ToString().Trim().Length == 0)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.TableTypeEmpty"));
                }
                this._type = dr["Type"].ToString();

                // A null bshow counts as false. Otherwise the value goes through bool.Parse on its
                // text, which accepts only "True" or "False" (case-insensitive) and throws
                // FormatException for values such as "1".
                if (dr["bshow"] == System.DBNull.Value)
                {
                    this._bshow = false;
                }
                else
                {
                    this._bshow = bool.Parse(dr["bshow"].ToString());
                }
                // A null CopySourceGuid becomes Guid.Empty, and that value is still sent as
                // @CopySourceGuid when saving.
                this._copysourceguid = dr["CopySourceGuid"] == System.DBNull.Value ? System.Guid.Empty : (Guid)dr["CopySourceGuid"];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //主要区分修改还是新建状态
        public Boolean bNew
        {
            // True only while _op is 0.
            get
            {
                if (_op == 0)
                    return true;
                else
                    return false;
            }
            // The assigned value is ignored. Setting false or true both reset _op to 0, so the
            // next save sends @op 0.
            set { this._op = 0; }
        }

        public string ListName
        {
            get{ return _listname;}
            set { this._listname = value; }
        }

        public Guid SourceID
        {
            get { return _sourceid; }
            set { this._sourceid = value; }
        }

        public Guid GUID
        {
            get { return _guid; }
            set { this._guid = value; }
        }
        public string Source
        {
            get { return _source; }
            set { this._source = value; }
        }
        public string SourceCaption
        {
            get { return _sourcecaption; }
            set { this._sourcecaption = value; }
        }
        /// <summary>
        /// Save and DummySave treat a null view as "no columns". When bList is true, Save clears
        /// its RowFilter before that null check, so ColumnView must be set in that case.
        /// </summary>
        public DataView ColumnView
        {
            get { return this._columnview; }
            set { this._columnview = value; }
        }
        /// <summary>
        /// Rows must carry SourceID, rootName, rootKey, localTitle and rootGuid for SaveSourceRoot.
        /// </summary>
        public DataView RootView
        {
            get { return this._rootview; }
            set { this._rootview = value; }
        }
        public Boolean bList
        {
            get { return this._bList; }
            set { this._bList = value; }
        }
        public Boolean bShow
        {
            get { return this._bshow; }
            set { this._bshow = value; }
        }
        public string Type
        {
            get { return this._type; }
            set { this._type = value; }
        }
        public Guid CopySourceGuid
        {
            get { return _copysourceguid; }
            set { this._copysourceguid = value; }
        }

        /// <summary>
        /// 源
        /// </summary>
        public DataView SourceView
        {
            // Rows must carry Type, Source and SourceCaption for AddSpecialColumnDic.
            get { return _sourceView; }
            set { _sourceView = value; }
        }

        /// <summary>
        /// 得到数据源 by GUID
        /// </summary>
        /// <returns></returns>
        public DataTable GetVousherSubSource()
        {
            // Uses its own connection from IDataDictionary.ConnString and closes it in finally,
            // whether the query succeeds or fails.
            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            // Dirty reads are allowed, and the query also has a nolock hint on the first alias.
            // The transaction only wraps the read and is committed right after the fill.
            SqlTransaction tran = conn.BeginTransaction(IsolationLevel.ReadUncommitted);
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                // Self-join: for each sub-source, the CopySourceGuid column returns the source
                // name of the sub-source it was copied from, not a GUID. The inner join drops
                // sub-sources with no matching copy source, and distinct collapses repeated
                // name/type pairs.
                cmd.CommandText = "select distinct source1.source,source2.source as CopySourceGuid ,source1.type ";
                cmd.CommandText += " from vqd_subsource source1 with (nolock) ";
                cmd.CommandText += " inner join vqd_subsource source2 on source1.copysourceguid = source2.guid ";
                // SourceID is compared as text, so the parameter is passed as SourceID.ToString()
                // rather than as a Guid.
                cmd.CommandText = cmd.CommandText + " where convert(nvarchar(50),source1.sourceid )= @SourceID";
                cmd.Parameters.Add(new SqlParameter("@SourceID", this.SourceID.ToString()));
                cmd.Transaction = tran;
                System.Data.SqlClient.SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataSet ds = new DataSet();
                da.Fill(ds);
                // Commit only ends the read transaction; the returned DataTable is the first and
                // only table of the filled DataSet.
                tran.Commit();
                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }
        #region 列操作
        /// <summary>
        /// 删除列из DataItem，disabled
        /// </summary>
        public void DummyDeleteColumn(DataRow dr, string listname)
        {
            // Runs every delete on its own Serializable transaction and ends with a rollback, so
            // nothing is kept. Its lasting effect is an exception when any delete fails.
            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            SqlTransaction tran = conn.BeginTransaction(IsolationLevel.Serializable);
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = tran;
                cmd.CommandType = CommandType.StoredProcedure;
                // Removes the column named in the row from this sub-source's DataItem records,
                // keyed by _guid.
                cmd.CommandText = "VQD_DelSubSourceColumnFromDataItem";//sql
                SqlParameter parm = new SqlParameter("@SourceID", this._guid);//源
                cmd.Parameters.Add(parm);
                parm = new SqlParameter("@ColName", dr["ColName"]);//列名
                cmd.Parameters.Add(parm);
                cmd.ExecuteNonQuery();
                //所有		
                VersionDefManager vs = new VersionDefManager(IDataDictionary.ConnString);
                // Removes the column's dictionary entry for the physical table named in the row's
                // Source column.
                vs.TableName = dr["Source"].ToString();
                vs.ColName = dr["ColName"].ToString();
                vs.Type = "Table";
                vs.DeleteFromDataVoucherSource(conn, tran);
                //列表，disabled
                if (listname != null)
                {
                    // Runs only when a list name is passed, and removes the same column from that
                    // list as a "View" entry.
                    vs = new VersionDefManager(IDataDictionary.ConnString);
                    vs.TableName = listname;
                    vs.ColName = dr["ColName"].ToString();
                    vs.Type = "View";
                    vs.DeleteFromDataVoucherSource(conn, tran);
                }
                // Discards all the deletes above even on success.
                tran.Rollback();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 删除列из DataItem
        /// </summary>
        public void DeleteColumn(DataRow dr,
                                    SqlConnection conn,
                                    SqlTransaction tran)
        {
            // Reads the Original row version, so it works on rows already marked Deleted, whose
            // current values cannot be read. An Added row has no Original version and fails here.
            // Columns flagged bSystem or bRootKey are refused before anything is deleted.
            try
            {
                //系统保护禁止删除
                if (dr["bSystem", DataRowVersion.Original] != System.DBNull.Value && Convert.ToBoolean(dr["bSystem", DataRowVersion.Original]))
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SystemColumn"));
                }

                // Root key columns are refused just like system columns. A null flag counts as
                // false for both checks.
                if (dr["bRootKey", DataRowVersion.Original] != System.DBNull.Value && Convert.ToBoolean(dr["bRootKey", DataRowVersion.Original]))
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.KeyColumn"));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Runs on the caller's connection and transaction, so the three deletes succeed or
            // fail together when the caller commits or rolls back.
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
            cmd.Transaction = tran;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "VQD_DelSubSourceColumnFromDataItem";//sql
            SqlParameter parm = new SqlParameter("@SourceID", this._guid);//源
            cmd.Parameters.Add(parm);
            // Original ColName is used, so a column renamed before deletion is removed under its
            // stored name.
            parm = new SqlParameter("@ColName", dr["ColName", DataRowVersion.Original]);//列名
            cmd.Parameters.Add(parm);
            cmd.ExecuteNonQuery();

            //全部，公用方法删除的可能是表，也可能是视图
            VersionDefManager vs = new VersionDefManager(IDataDictionary.ConnString);
            // Table-side dictionary entry, from the row's original Source value.
            vs.TableName = dr["Source", DataRowVersion.Original].ToString();
            vs.ColName = dr["ColName", DataRowVersion.Original].ToString();
            vs.Type = "Table";
            vs.DeleteFromDataVoucherSource(conn, tran);

            //列表
            if (this._listname != null)
            {
                // Uses the ListName property rather than a parameter. It is skipped when no list
                // name has been assigned.
                vs = new VersionDefManager(IDataDictionary.ConnString);
                vs.TableName = this._listname;
                vs.ColName = dr["ColName", DataRowVersion.Original].ToString();
                vs.Type = "View";
                vs.DeleteFromDataVoucherSource(conn, tran);
            }
        }

        #endregion
        //删除源 disabled
        public void DummyDelete(Guid g)
        {
            // Opens its own connection and Serializable transaction, runs Delete, and then rolls
            // back whatever happened. Only a failure reported by VQD_DelSubSource survives, as the
            // rethrown exception.
            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            SqlTransaction tran = conn.BeginTransaction(IsolationLevel.Serializable);
            try
            {
                Delete(conn, tran, g);
                tran.Rollback();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Deletes the sub-source with GUID g, which need not be this object's _guid, inside the
        /// caller's transaction.
        /// </summary>
        public void Delete(SqlConnection conn,
                              SqlTransaction tran, Guid g)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
            cmd.Transaction = tran;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "VQD_DelSubSource";//sql
            SqlParameter parm = new SqlParameter("@Guid", g);
            cmd.Parameters.Add(parm);
            // The procedure reports its outcome through @msg (up to 100 characters) and @success.
            // Nothing else signals failure.
            parm = new SqlParameter("@msg", SqlDbType.VarChar, 100);
            parm.Direction = ParameterDirection.Output;
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@success", SqlDbType.Int);
            parm.Direction = ParameterDirection.Output;
            cmd.Parameters.Add(parm);
            cmd.ExecuteNonQuery();
            //返回错误
            if (Convert.ToInt32(cmd.Parameters["@success"].Value) != 1)
            {
                // Any @success other than 1 is turned into an exception carrying the procedure's
                // message, which lets the caller roll back.
                throw new Exception(cmd.Parameters["@msg"].Value.ToString());
            }
        }

        /// <summary>
        /// 保存子源到DataVoucherSource，disabled by GUID，无operation参数了
        /// </summary>
        public void DummySave(SqlConnection conn,
                                   SqlTransaction tran)
        {
            // Shares the VQD_SaveSubSource call with Save, but it skips hidden and order columns,
            // forces cvouchercode unique for headers, and writes no DataItem, root or
            // special-column rows.
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = conn;
                cmd.Transaction = tran;
                cmd.CommandText = "VQD_SaveSubSource";//sql
                SqlParameter parm = new SqlParameter("@Guid", this._guid);
                cmd.Parameters.Add(parm);
                parm = new SqlParameter("@SourceID", this._sourceid);
                cmd.Parameters.Add(parm);
                parm = new SqlParameter("@Source", this._source);
                cmd.Parameters.Add(parm);
                parm = new SqlParameter("@SourceCaption", this._sourcecaption);
                cmd.Parameters.Add(parm);
                parm = new SqlParameter("@Type", this._type);
                cmd.Parameters.Add(parm);
                // 0 or 1 from the constructor or bNew. The procedure receives it as is.
                parm = new SqlParameter("@op", this._op);
                cmd.Parameters.Add(parm);
                parm = new SqlParameter("@ListName", this._listname);
                cmd.Parameters.Add(parm);
                parm = new SqlParameter("@bshow", this._bshow);
                cmd.Parameters.Add(parm);

                parm = new SqlParameter("@msg", SqlDbType.VarChar, 100);
                parm.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(parm);

                parm = new SqlParameter("@success", SqlDbType.Int);
                parm.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(parm);

                // Output flag. A value of 1 means the procedure added the source as a new one, and
                // that triggers table registration below.
                parm = new SqlParameter("@bNew", SqlDbType.Int);
                parm.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(parm);
                //行集可以复制自另一个行集，CopySourceGuid是被复制的guid，如果非空，以此为准
                parm = new SqlParameter("@CopySourceGuid", this._copysourceguid);
                cmd.Parameters.Add(parm);

                cmd.ExecuteNonQuery();
                //返回错误
                if (Convert.ToInt32(cmd.Parameters["@success"].Value) != 1)
                {
                    throw new Exception(cmd.Parameters["@msg"].Value.ToString());
                }
                // Read only after @success is checked, so a failed save never reaches the
                // registration step.
                int bNew = Convert.ToInt32(cmd.Parameters["@bNew"].Value);
                //加入表，bNew为真
                if (bNew == 1)
                {
                    // Registers the table by caption and name, with op 1, as a "View" when bList
                    // is set and a "Table" otherwise.
                    ReportDefManager rs = new ReportDefManager(IDataDictionary.ConnString);
                    rs.op = 1;
                    rs.ChnName = this._sourcecaption;
                    rs.TableName = this._source;
                    rs.Type = this.bList ? "View" : "Table";
                    rs.Save(conn, tran);
                }

                // Column names in either the header or body hidden lists are skipped below,
                // together with cordercode and iorderrowno.
                ArrayList hide = IDataDictionary.HeaderUnvisibleColumn;
                ArrayList hide1 = IDataDictionary.BodyUnvisibleColumn;
                //修改列
                if (this._columnview != null)
                {
                    for (int i = 0; i < this._columnview.Count; i++)
                    {
                        DataRow ndr = this._columnview[i].Row;
                        string columnName = ndr["ColName"].ToString();
                        // Each surviving column gets its own VersionDefManager and is saved
                        // separately within the same transaction.
                        if (!hide.Contains(columnName) && !hide1.Contains(columnName)
                             && columnName != "cordercode"
                             && columnName != "iorderrowno")
                        {
                            VersionDefManager vs = new VersionDefManager(IDataDictionary.ConnString);
                            // New or detached rows, and every row of a list, are saved with op 1.
                            // For other rows op is left at whatever VersionDefManager starts with.
                            if (ndr.RowState == DataRowState.Added || ndr.RowState == DataRowState.Detached || bList)
                            {
                                vs.op = 1;
                            }
                            // A null ts becomes 0. The cast requires the column to hold a decimal.
                            vs.ts = ndr["ts"] == System.DBNull.Value ? 0 : (decimal)ndr["ts"];
                            vs.Type = bList ? "View" : "Table";
                            vs.TableName = this._source;
                            vs.SaveType = ndr["DataType"].ToString();
                            // UpdateColumn is only ever set for rows in the Modified state. Added
                            // rows rely on op instead.
                            if (ndr.RowState == DataRowState.Modified
                               && ndr["DataType", DataRowVersion.Current]
                               != ndr["DataType", DataRowVersion.Original])
                                vs.UpdateColumn = true;
                            vs.Precision = ndr["Precision1"] == System.DBNull.Value ? 0 : Convert.ToInt32(ndr["Precision1"]);
                            if (ndr.RowState == DataRowState.Modified
                               && ndr["Precision1", DataRowVersion.Current]
                               != ndr["Precision1", DataRowVersion.Original])
                                vs.UpdateColumn = true;
                            vs.ColWidth = ndr["ColWidth"] == System.DBNull.Value ? 0 : Convert.ToInt32(ndr["ColWidth"]);
                            if (ndr.RowState == DataRowState.Modified
                               && ndr["ColWidth", DataRowVersion.Current]
                               != ndr["ColWidth", DataRowVersion.Original])
                                vs.UpdateColumn = true;
                            vs.ColName = columnName;
                            // The GUID and user ID columns get fixed captions from resources,
                            // regardless of the Caption in the row. The match ignores case, so
                            // "Guid" and "GUID" also qualify.
                            if (vs.ColName.ToLower() == "guid")
                            {//二进制
                                vs.Caption = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.Guid");
                            }
                            else if (vs.ColName.ToLower() == "userid")
                            {//制单人GUID
                                vs.Caption = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Maker");
                            }
                            else
                            {
                                vs.Caption = ndr["Caption"].ToString();
                            }
                            vs.bNull = ndr["bNull"] == System.DBNull.Value ? false : (bool)ndr["bNull"];
                            // The voucher code column of a Header source is always saved as
                            // unique, whatever its bUnique value. Other columns take bUnique, with
                            // null counting as false.
                            if (this._type == "Header" && columnName == "cvouchercode")//单据体编码
                            {
                                vs.bOnlyOne = true;//跟SQL同步，保证编码唯一
                            }
                            else
                            {
                                vs.bOnlyOne = ndr["bUnique"] == System.DBNull.Value ? false : (bool)ndr["bUnique"];
                            }
                            // Any exception from here up is rethrown unchanged to the caller,
                            // which owns the transaction.
                            vs.Save(conn, tran);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 引入时 保存子源到DataVoucherSource，disabled by GUID
        /// </summary>
        public void ImportSave(SqlConnection conn,
                                  SqlTransaction tran)
        {
            // Requires ColumnView to be set. Every row is saved as a new column (op 1) through
            // Serialize.AddAColumn on the caller's transaction, with no hidden-column filtering
            // and no captions.
            ArrayList hide = IDataDictionary.HeaderUnvisibleColumn;
            ArrayList hide1 = IDataDictionary.BodyUnvisibleColumn;
            //修改列
            for (Int32 i = 0; i < this._columnview.Count; i++)
            {
                // Each DataRowView is reduced to its underlying DataRow, so values come from the
                // row's default version.
                DataRow ndr = this._columnview[i].Row;
                string columnName = ndr["ColName"].ToString();

                // Built without a connection string; the caller's connection and transaction are
                // passed to AddAColumn instead.
                VersionDefManager vs = new VersionDefManager();
                vs.op = 1;
                vs.TableName = this._source; //原实现中传的是列所在表名
                vs.SaveType = ndr["DataType"].ToString();
                vs.Precision = ndr["Precision1"] == System.DBNull.Value ? 0 : Convert.ToInt32(ndr["Precision1"]);
                vs.ColWidth = ndr["ColWidth"] == System.DBNull.Value ? 0 : Convert.ToInt32(ndr["ColWidth"]);
                vs.ColName = columnName;
                vs.bNull = ndr["bNull"] == System.DBNull.Value ? false : (bool)ndr["bNull"];
                vs.bOnlyOne = ndr["bUnique"] == System.DBNull.Value ? false : (bool)ndr["bUnique"];
                vs.Type = bList ? "View" : "Table";
                // A null bFilter counts as false, the same as for bNull and bUnique.
                vs.bFilter = ndr["bFilter"] == System.DBNull.Value ? false : (bool)ndr["bFilter"];
                //方法中硬编码guid共用了type为table
                Serialize.AddAColumn(vs, conn, tran);
            }
        }
        /// <summary>
        ///删除列表中与事项无关的字典项
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="tran"></param>
        public void ClearRedundanceDictionary(SqlConnection conn,
                                  SqlTransaction tran)
        {
            // Passes ListName as the table whose dictionary entries VQD_ClearRedundanceDictionary
            // prunes.
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = conn;
                cmd.Transaction = tran;
                cmd.CommandText = "VQD_ClearRedundanceDictionary";//sql 清除行集列表中的数据
                SqlParameter parm = new SqlParameter("@TableName", this._listname);
                cmd.Parameters.Add(parm);

                // Any exception from the procedure is caught and discarded, so the caller keeps
                // going as if the cleanup had succeeded.
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 保存子源到DataVoucherSource
        /// </summary>
        public void Save(SqlConnection conn,
                                   SqlTransaction tran)
        {
            // Main save path. The order is: save the sub-source record, register the table if it
            // is new, then save each column and its DataItem row, and finally save root rows or
            // special list columns.
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = conn;
                cmd.Transaction = tran;
                cmd.CommandText = "VQD_SaveSubSource";//sql
                SqlParameter parm = new SqlParameter("@Guid", this._guid);
                cmd.Parameters.Add(parm);
                parm = new SqlParameter("@SourceID", this._sourceid);
                cmd.Parameters.Add(parm);
                parm = new SqlParameter("@Source", this._source);
                cmd.Parameters.Add(parm);
                parm = new SqlParameter("@SourceCaption", this._sourcecaption);
                cmd.Parameters.Add(parm);
                parm = new SqlParameter("@Type", this._type);
                cmd.Parameters.Add(parm);
                // Drives insert versus update inside the procedure. Objects built from Added or
                // Detached rows send 0.
                parm = new SqlParameter("@op", this._op);
                cmd.Parameters.Add(parm);
                parm = new SqlParameter("@ListName", this._listname);
                cmd.Parameters.Add(parm);
                parm = new SqlParameter("@bshow", this._bshow);
                cmd.Parameters.Add(parm);

                parm = new SqlParameter("@msg", SqlDbType.VarChar, 100);
                parm.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(parm);

                parm = new SqlParameter("@success", SqlDbType.Int);
                parm.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(parm);

                parm = new SqlParameter("@bNew", SqlDbType.Int);
                parm.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(parm);

                parm = new SqlParameter("@CopySourceGuid", this._copysourceguid);
                cmd.Parameters.Add(parm);
                
                cmd.ExecuteNonQuery();
                //返回错误
                if (Convert.ToInt32(cmd.Parameters["@success"].Value) != 1)
                {
                    throw new Exception(cmd.Parameters["@msg"].Value.ToString());
                }
                // 1 when the procedure added the sub-source. Below it also resets every column's
                // ts to 0.
                int bNew = Convert.ToInt32(cmd.Parameters["@bNew"].Value);
                //加入表
                if (bNew == 1)
                {
                    ReportDefManager rs = new ReportDefManager(IDataDictionary.ConnString);
                    rs.op = 1;
                    // Unlike DummySave, registration here marks the entry with bVoucher 1.
                    rs.bVoucher = 1;
                    rs.ChnName = this._sourcecaption;
                    rs.TableName = this._source;
                    rs.Type = this.bList ? "View" : "Table";
                    // For a list, the column filter is cleared so the loop visits every row the
                    // view holds, not just the ones a previous filter showed.
                    if (bList)
                        _columnview.RowFilter = "";
                    rs.Save(conn, tran);
                }
                // Cleared again when the source was not new, so both paths iterate an unfiltered
                // view.
                if (bList)
                    _columnview.RowFilter = "";
                //修改列
                if (this._columnview != null)
                {
                    for (int i = 0; i < this._columnview.Count; i++)
                    {
                        DataRow ndr = this._columnview[i].Row;
                        string columnName = ndr["ColName"].ToString();
                        // Insert (op 1) for Added or Detached rows and for every list column;
                        // otherwise 0.
                        int op = 0;
                        if (ndr.RowState == DataRowState.Added
                            || ndr.RowState == DataRowState.Detached
                            || bList)
                        {//视图是更快速的方法，因为可以直接从表拷贝得到
                            op = 1;
                        }
                        VersionDefManager vs = new VersionDefManager(IDataDictionary.ConnString);
                        decimal tmpts = 0;
                        vs.op = op;
                        // A null ts reads as 0, and a new parent source overrides any stored ts
                        // with 0.
                        vs.ts = ndr["ts"] == System.DBNull.Value ? 0 : (decimal)ndr["ts"];
                        if (bNew == 1)// 如果主数据源为新建状态 ，ts清空
                        {
                            vs.ts = 0;
                        }
                        // With ts 0, a column named after its origin source plus "Guid" is forced
                        // to insert. For example, ComeFromSource "SaleOrder" with ColName
                        // "SaleOrderGuid" and ts 0 gets op 1 even when the row is Modified.
                        if (Comparer.Default.Compare(vs.ts, tmpts) == 0)
                        {
                            if (columnName == (ndr["ComeFromSource"].ToString() + "Guid"))
                            {
                                vs.op = 1;// 如果主数据源为新建状态 ，ts为0，并且为隔代源则imsert
                            }
                        }
                        // Columns are saved against the physical table name, while Type below says
                        // whether the entry is a view or a table.
                        vs.TableName = this._source;
                        vs.SaveType = ndr["DataType"].ToString();
                        if (ndr.RowState == DataRowState.Modified
                            && ndr["DataType", DataRowVersion.Current]
                            != ndr["DataType", DataRowVersion.Original])
                            vs.UpdateColumn = true;
                        vs.Precision = ndr["Precision1"] == System.DBNull.Value ? 0 : Convert.ToInt32(ndr["Precision1"]);
                        if (ndr.RowState == DataRowState.Modified
                           && ndr["Precision1", DataRowVersion.Current]
                           != ndr["Precision1", DataRowVersion.Original])
                            vs.UpdateColumn = true;
                        vs.ColWidth = ndr["ColWidth"] == System.DBNull.Value ? 0 : Convert.ToInt32(ndr["ColWidth"]);
                        if (ndr.RowState == DataRowState.Modified
                           && ndr["ColWidth", DataRowVersion.Current]
                           != ndr["ColWidth", DataRowVersion.Original])
                            vs.UpdateColumn = true;
                        vs.ColName = columnName;
                        if (vs.ColName.ToLower() == "guid")
                        {//二进制
                            vs.Caption = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.Guid");
                        }
                        else if (vs.ColName.ToLower() == "userid")
                        {//制单人GUID
                            vs.Caption = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Maker");
                        }
                        else
                        {
                            vs.Caption = ndr["Caption"].ToString();
                        }
                        // Runs after the guid/userid branch, so a column that comes from a guid or
                        // guids column gets the composite caption in any case. For example,
                        // ComeFromColumnCaption "Code" and ComeFromSourceCaption "Order" give
                        // "Code(Order)".
                        if (ndr["ComeFromColumn"].ToString() != string.Empty)
                        {
                            if (ndr["ComeFromColumn"].ToString().ToLower()
                                            == "guid" || ndr["ComeFromColumn"].ToString().ToLower() == "guids")
                            {
                                vs.Caption = ndr["ComeFromColumnCaption"].ToString() + "(" + ndr["ComeFromSourceCaption"].ToString() + ")";
                            }
                        }

                        vs.bFilter = ndr["bFilter"] == System.DBNull.Value ? false : (bool)ndr["bFilter"];
                        vs.bNull = ndr["bNull"] == System.DBNull.Value ? false : (bool)ndr["bNull"];
                        vs.bOnlyOne = ndr["bUnique"] == System.DBNull.Value ? false : (bool)ndr["bUnique"];
                        vs.Type = bList ? "View" : "Table";
                        vs.Save(conn, tran);
                        // Only table sources write back ts and get a VQD_DataItem row. List
                        // columns stop after the dictionary save.
                        if (!bList)
                        {
                            //返回并赋值ts
                            ndr["ts"] = vs.ts;
                            // Inserts a fresh DataItem row for this column on every save; it does
                            // not update an existing one.
                            SaveDataColumn(ndr, conn, tran);
                        }
                    }

                    if (bList)
                    {
                        // After all list columns are saved, one GUID key column is added per Body
                        // sibling source. This runs only when ColumnView is set.
                        AddSpecialColumnDic(this._listname, bNew, conn, tran);
                    }
                }

                // Root relations are saved only for table sources, one insert per RootView row.
                if (this._rootview != null && !bList)
                {
                    for (int i = 0; i < this._rootview.Count; i++)
                    {
                        SaveSourceRoot(this._rootview[i].Row, conn, tran);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //特殊列名字典撙键，添加特殊源的主键名字其主要目的是兼容与OIL的设计。登记的TableName。
        private void AddSpecialColumnDic(String tablename, int bNew, SqlConnection conn,
                                   SqlTransaction tran)
        {
            // Does nothing when SourceView is unset. Otherwise it adds one column to the given
            // list table for each sibling whose Type is "Body".
            if (_sourceView != null)
            {
                foreach (DataRowView sv in this._sourceView)
                {
                    if (sv["Type"].ToString() == "Body")
                    {
                        VersionDefManager vs = new VersionDefManager(IDataDictionary.ConnString);
                        decimal tmpts = 0;
                        // Every column registered here goes out with op 1 and ts 0, whatever bNew
                        // holds.
                        vs.op = 1;
                        vs.ts = 0;
                        if (bNew == 1)// 如果主数据源为新建状态 ，ts清空
                        {
                            vs.ts = 0;
                        }
                        if (Comparer.Default.Compare(vs.ts, tmpts) == 0)
                        {
                            vs.op = 1;// 如果主数据源为新建状态 ，ts为0，并且为隔代源则imsert
                        }
                        vs.TableName = tablename;
                        vs.SaveType = "GUID";
                        vs.Precision = 0;
                        vs.ColWidth = 0;
                        // The name and caption are the sibling's Source and SourceCaption with
                        // "ID" appended. For example, Source "SaleBody" gives column "SaleBodyID",
                        // typed "GUID" with zero precision and width.
                        vs.ColName = sv["Source"].ToString() + "ID";
                        vs.Caption = sv["SourceCaption"].ToString() + "ID";
                        vs.bFilter = false;
                        vs.bNull = false;
                        vs.bOnlyOne = false;
                        // Registered as a non-null, non-unique, non-filter "View" entry on the
                        // list table.
                        vs.Type = "View";
                        vs.Save(conn, tran);
                    }
                }
            }
        }


        /// <summary>
        /// 保存列信息到数据字典，仅用于IDisplayOperation.InstanceToForm方法中的这句Sp.Save(conn, tran);没有考虑视图，生成的时候需要拷贝阴影表
        /// </summary>
        private void SaveDataColumn(DataRow dr, SqlConnection conn, SqlTransaction tran)
        {
            // Inserts a new VQD_DataItem row with a server-generated Guid. Every value except
            // SourceID is copied straight from the column row, so a DBNull in the row is stored as
            // NULL.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.Text;
            cmd.Connection = conn;
            cmd.Transaction = tran;
            cmd.CommandText = "insert into VQD_DataItem (Guid,SourceID,Source,ColName,ReferenceSource,ShowColumns,ReturnColumn,bFilter,bFixedSize,RefWinWidth,"
                + "RefWinHeight,AuthObject,bCodePrefix,bRootKey,ComeFromSource,ComeFromColumn,"
                + "bVoucherRefItem,VoucherRefShowColumns,bShowInTemplate,ReferenceBizClass) "
                + "values (newid(),@SourceID,@Source,@ColName,@ReferenceSource,@ShowColumns,@ReturnColumn,@bFilter,@bFixedSize,@RefWinWidth,"
                + "@RefWinHeight,@AuthObject,@bCodePrefix,@bRootKey,@ComeFromSource,@ComeFromColumn,"
                + "@bVoucherRefItem,@VoucherRefShowColumns,@bShowInTemplate,@ReferenceBizClass)";
            SqlParameter parm = new SqlParameter("@Source", dr["Source"]);
            cmd.Parameters.Add(parm);
            // SourceID is this sub-source's _guid, not the row's own SourceID or the parent
            // SourceID property.
            parm = new SqlParameter("@SourceID", this._guid);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@ColName", dr["ColName"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@ReferenceSource", dr["ReferenceSource"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@ShowColumns", dr["ShowColumns"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@ReturnColumn", dr["ReturnColumn"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@bFilter", dr["bFilter"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@bFixedSize", dr["bFixedSize"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@RefWinWidth", dr["RefWinWidth"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@RefWinHeight", dr["RefWinHeight"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@AuthObject", dr["AuthObject"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@bCodePrefix", dr["bCodePrefix"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@bRootKey", dr["bRootKey"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@ComeFromSource", dr["ComeFromSource"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@ComeFromColumn", dr["ComeFromColumn"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@bVoucherRefItem", dr["bVoucherRefItem"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@VoucherRefShowColumns", dr["VoucherRefShowColumns"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@bShowInTemplate", dr["bShowInTemplate"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("ReferenceBizClass", dr["ReferenceBizClass"]);
            cmd.Parameters.Add(parm);
            // The row must contain every column named above, or reading it throws before the
            // insert runs.
            cmd.ExecuteNonQuery();

        }

        /// <summary>
        /// 保存行集关系根
        /// </summary>
        private void SaveSourceRoot(DataRow dr, SqlConnection conn, SqlTransaction tran)
        {
            // Inserts one VQD_SourceRoot row with a new server-generated Guid and never updates an
            // existing one.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.Text;
            cmd.Connection = conn;
            cmd.Transaction = tran;
            cmd.CommandText = "insert into VQD_SourceRoot (Guid,SourceID,rootName,rootKey,localTitle,rootGuid) "
                + "values (newid(),@SourceID,@rootName,@rootKey,@localTitle,@rootGuid)";
            // SourceID comes from the root row itself, not from this object.
            SqlParameter parm = new SqlParameter("@SourceID", dr["SourceID"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@rootName", dr["rootName"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@rootKey", dr["rootKey"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@localTitle", dr["localTitle"]);
            cmd.Parameters.Add(parm);
            parm = new SqlParameter("@rootGuid", dr["rootGuid"]);
            cmd.Parameters.Add(parm);
            cmd.ExecuteNonQuery();

        }
    }
}
