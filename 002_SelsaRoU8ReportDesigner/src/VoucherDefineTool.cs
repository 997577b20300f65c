/*
 * Moves a voucher definition between databases as a DataSet. Export runs a checking stored
 * procedure, fills a DataSet from a second procedure, renames its tables by position and writes
 * the schema and the data to two XML files. Import works inside the connection and transaction
 * that the caller opens with BeginTransection and ends with CommitTransection or
 * RollbackTransection. It checks the file's table set and the name and caption clashes, asks the
 * database for a new code, rewrites codes and source names in the rows, then inserts them.
 * GenerateMenu uses the same transaction and the Name and Guid that Import sets, so it belongs
 * between Import and the commit.
 */
using System;
using System.Data;
using System.Text;
using SelsaRo.U8.Ex.Filter;
using System.Data.SqlClient;
using SelsaRo.U8.Ex.ResourceServer;
using System.Collections;


namespace SelsaRo.U8.Report.Designer
{
    /// <summary>
    /// 单据定义工具类
    /// </summary>
    public class VoucherDefineTool
    {
        /// <summary>
        /// 单据定义导出方法
        /// </summary>
        /// <param name="code">单据编码</param>
        /// <param name="filename">数据XML文件名(包括路径和扩展名)</param>
        /// <param name="schema">架构XML文件名(包括路径和扩展名)</param>
        public void Export(string code, string name, string filename, string schema)
        {
            // The call throws when the procedure's @success output is not 1, so no XML file is
            // written for a code it rejects.
            ExportCheck(code);
            DataSet dataset = GetVoucherDefinition(code);
            // The schema goes to its own file. WriteXml with only a file name writes the rows
            // without column types, and Import's GetValue relies on column types to pick
            // conversions.
            dataset.WriteXmlSchema(schema);
            dataset.WriteXml(filename);

        }
        /// <summary>
        /// 获取单据定义信息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private DataSet GetVoucherDefinition(string code)
        {
            // Export uses a connection of its own, not the conn and tran fields, so it needs no
            // open transaction; the finally block closes it.
            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);

            // A newly built connection is closed, so this test always opens it here.
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }

            try
            {
                SqlCommand comm = new SqlCommand();
                comm.Connection = conn;
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "VQD_GetVoucherDefinition";

                SqlParameter sp = new SqlParameter("@code", code);
                comm.Parameters.Add(sp);

                SqlDataAdapter adp = new SqlDataAdapter(comm);
                // The DataSet name becomes the root element of the exported XML.
                DataSet dataset = new DataSet("Voucher");

                // Fill adds one table per result set, named Table, Table1 and so on in the order
                // the procedure returns them.
                adp.Fill(dataset);

                // Names are matched to tables by position, so the procedure's result sets must
                // come in TableNames order. If it returns more sets than the list holds, the
                // ArrayList indexer throws ArgumentOutOfRangeException.
                for (int i = 0; i < dataset.Tables.Count; i++)
                {
                    dataset.Tables[i].TableName = TableNames[i].ToString();
                }

                return dataset;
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

        //增加单据主表关联单据表，单据主表列表表，查询方案数据库表导出
        private ArrayList _tables;
        /// <summary>
        /// Built on first use and then cached. It holds 25 table names, and both the renaming in
        /// GetVoucherDefinition and the count and membership test in ImportFileCheck depend on it.
        /// </summary>
        private ArrayList TableNames
        {
            get
            {
                if (_tables == null)
                {
                    ArrayList tables = new ArrayList();
                    tables.Add("VQD_Rpt_Report");
                    tables.Add("VQD_CategoryDefinition");
                    tables.Add("VQD_FilterDefinition");
                    tables.Add("VQD_Query");
                    tables.Add("VQD_QuerySchema");
                    tables.Add("VQD_QuerySchemaDetail");
                    tables.Add("VQD_Rpt_DataAuthConfig");
                    tables.Add("VQD_Rpt_ReportLang");
                    tables.Add("VQD_Rpt_ReportView");
                    tables.Add("VQD_Rpt_ReportViewLang");
                    tables.Add("VQD_Rpt_ReportViewUFTS");
                    tables.Add("VQD_VoucherDataSource");
                    tables.Add("VQD_SubSource");
                    tables.Add("VQD_DataTable");
                    tables.Add("VQD_SourceRoot");
                    tables.Add("VQD_DataItem");
                    tables.Add("VQD_Dictionary");
                    tables.Add("VQD_ListColumnDec");
                    tables.Add("VQD_TableList");
                    tables.Add("VQD_CaptionLang");
                    tables.Add("vouchers_base");
                    tables.Add("vouchernumber");
                    tables.Add("vouchernumber_lang");
                    tables.Add("voucherprefabricate");
                    tables.Add("voucherprefabricate_lang");
                    _tables = new ArrayList();
                    _tables = tables;
                }

                return _tables;
            }
        }

        /// <summary>
        /// 导出检查
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private bool ExportCheck(string code)
        {
            // Like GetVoucherDefinition, this opens and closes its own connection, independent of
            // any import transaction.
            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }

            try
            {
                SqlCommand comm = new SqlCommand();
                comm.Connection = conn;
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "VQD_ExportCheck";

                SqlParameter param = new SqlParameter("@code", code);
                comm.Parameters.Add(param);
                // The procedure's reason for refusal arrives in @msg, up to 100 varchar
                // characters, and becomes the exception text below.
                param = new SqlParameter("@msg", SqlDbType.VarChar, 100);
                param.Direction = ParameterDirection.Output;
                comm.Parameters.Add(param);
                param = new SqlParameter("@success", SqlDbType.Int);
                param.Direction = ParameterDirection.Output;
                comm.Parameters.Add(param);

                comm.ExecuteNonQuery();

                // Any @success other than 1 throws with the @msg text. If the procedure leaves
                // @success null, Convert.ToInt32 on DBNull throws InvalidCastException instead.
                if (Convert.ToInt32(comm.Parameters["@success"].Value) != 1)
                {
                    throw new Exception(comm.Parameters["@msg"].Value.ToString());
                }

                return true;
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
        /// 开启事务
        /// </summary>
        public void BeginTransection()
        {
            // The conn field is replaced with a new connection on every call. The transaction is
            // Serializable, so rows and ranges read by the name checks stay locked until commit or
            // rollback.
            conn = new SqlConnection(IDataDictionary.ConnString);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            tran = conn.BeginTransaction(IsolationLevel.Serializable);
        }
        /// <summary>
        /// 事务提交
        /// </summary>
        public void CommitTransection()
        {
            // Both methods need BeginTransection to have run first; otherwise tran is null. They
            // also close the connection, so a new import needs a new BeginTransection.
            tran.Commit();
            conn.Close();
        }
        /// <summary>
        /// 事务回滚
        /// </summary>
        public void RollbackTransection()
        {
            tran.Rollback();
            conn.Close();
        }

        /// <summary>
        /// 单据定义导入方法
        /// </summary>
        /// <param name="dataset"></param>
        public void Import(DataSet dataset)
        {
            // Per-import state is reset here: the body counter restarts so the first new body
            // source is body1 again, and the mapping is cleared so names from an earlier import
            // are not reused.
            importdata = dataset;
            _SourceMapping.Clear();
            bodytableindex = 0;
            try
            {
                // The file check runs before any table is read by name, so a file with missing or
                // extra tables fails with the resource message rather than a null reference.
                ImportFileCheck(importdata);
                // At least one row of type Voucher is expected; with none, drs[0] throws
                // IndexOutOfRangeException.
                DataRow[] drs = importdata.Tables["VQD_Rpt_Report"].Select("Type = 'Voucher'", "", DataViewRowState.CurrentRows);
                // The old code is kept before ImportDataAdjust overwrites this row's Code, since
                // every later replacement needs it.
                string ocode = drs[0]["Code"].ToString();
                this.Guid = (Guid)drs[0]["Guid"];
                this.DataSource = drs[0]["DataSource"].ToString();
                // Name comes from the first vouchers_base row. The next step rejects the import if
                // that name, or any VQD_DataTable caption, already exists in the target database.
                this.Name = importdata.Tables["vouchers_base"].Rows[0]["Name"].ToString();

                //导入检查
                ImportCheck(this.Name, importdata.Tables["VQD_DataTable"]);

                //生成新单据编码
                this.Code = GenerateVouchCode(this.Name);
                //数据适应
                ImportDataAdjust(ocode, this.Code);

                //导入数据
                ImportData();

            }
            catch (Exception ex)
            {
                // Import does not roll back on failure. The transaction stays open, and the caller
                // must end it with RollbackTransection.
                throw ex;
            }
        }

        /// <summary>
        /// 生成单据菜单
        /// </summary>
        public void GenerateMenu()
        {
            //新建SQLCommand对象的方式是为了与事务关联。
            //在SQLCommand对象中使用SqlConnection跟Transaction，以免事务执行出现连接不正确导致不能执行的状况
            SqlCommand comm = new SqlCommand();
            comm.Connection = conn;
            comm.Transaction = tran;

            comm.CommandType = CommandType.StoredProcedure;
            // The procedure receives the Name and Guid that Import filled in, and the system id
            // from IDataDictionary. Calling this before Import sends default values.
            comm.CommandText = "udt_ex_vouch_addmenu";
            SqlParameter sp = new SqlParameter("@menuname", Name);
            comm.Parameters.Add(sp);
            // The Guid is passed as its string form, not as a uniqueidentifier parameter.
            sp = new SqlParameter("@vouchguid", Guid.ToString());
            comm.Parameters.Add(sp);
            sp = new SqlParameter("@csystemid", IDataDictionary.SystemID);
            comm.Parameters.Add(sp);

            comm.ExecuteNonQuery();
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        private void ImportData()
        {
            // One command is reused for every table. Its text is rebuilt for each table and its
            // parameters are cleared for each row, and all of it runs in the import transaction.
            SqlCommand comm = new SqlCommand();
            comm.Connection = conn;
            comm.Transaction = tran;
            comm.CommandType = CommandType.Text;

            // Tables are inserted in the DataSet's own order, one INSERT per row.
            foreach (DataTable dt in importdata.Tables)
            {
                // vouchers_base rows are only read for Name in Import; this method never inserts
                // them.
                if (dt.TableName != "vouchers_base")
                {
                    StringBuilder stcol = new StringBuilder();
                    StringBuilder stpar = new StringBuilder();
                    foreach (DataColumn dc in dt.Columns)
                    {
                        // Columns named ts, in any letter case, are left out of both the column
                        // list and the values.
                        if (dc.ColumnName.ToLower() != "ts")
                        {
                            // VQD_DataTable's Caption column is also left out. The same two
                            // filters are repeated in the parameter loop below, and they must stay
                            // identical or the placeholders and the parameters will not match.
                            if (!(dt.TableName.ToLower() == "vqd_datatable" && dc.ColumnName.ToLower() == "caption"))
                            {
                                // Column names are bracketed, and any ] inside a name is doubled
                                // so that it stays part of the identifier.
                                stcol.Append("[" + dc.ColumnName.Replace("]", "]]") + "],");
                                // Placeholders use the column's ordinal in the table, not its
                                // place in the list, so skipped columns leave gaps. For columns
                                // ts, Id, Name the values clause is @p1,@p2.
                                stpar.Append("@p" + dt.Columns.IndexOf(dc) + ",");
                            }
                        }
                    }

                    string cols = stcol.ToString();
                    // The last character, a trailing comma, is cut off. If every column were
                    // skipped, Substring would get length -1 and throw.
                    cols = "insert into " + dt.TableName + "(" + cols.Substring(0, cols.Length - 1) + ") ";

                    string pars = stpar.ToString();
                    pars = "values (" + pars.Substring(0, pars.Length - 1) + ")";

                    comm.CommandText = cols + pars;

                    foreach (DataRow dr in dt.Rows)
                    {
                        // Parameters are cleared before each row so the names @pN can be added
                        // again.
                        comm.Parameters.Clear();
                        foreach (DataColumn dc in dt.Columns)
                        {
                            if (dc.ColumnName.ToLower() != "ts")
                            {
                                if (!(dt.TableName.ToLower() == "vqd_datatable" && dc.ColumnName.ToLower() == "caption"))
                                {
                                    SqlParameter sp = new SqlParameter();
                                    sp.ParameterName = "@p" + dt.Columns.IndexOf(dc);
                                    // GetValue fills Value by the column's .NET type and turns
                                    // DBNull through GetNullValue.
                                    GetValue(dr, dc, sp);
                                    comm.Parameters.Add(sp);
                                }
                            }
                        }
                        comm.ExecuteNonQuery();
                    }
                }
            }
        }
        /// <summary>
        /// 获取设置值
        /// </summary>
        /// <param name="r"></param>
        /// <param name="c"></param>
        /// <param name="sp"></param>
        private void GetValue(DataRow r, DataColumn c, SqlParameter sp)
        {
            // A null cell never reaches the type switch; GetNullValue decides what is sent.
            if (r[c.ColumnName] == DBNull.Value)
            {
                sp.Value = GetNullValue(c.DataType.ToString());
                return;
            }

            // The switch is on the full type name. A type not listed falls to default, where the
            // cell's value is dropped and DBNull is sent.
            switch (c.DataType.ToString())
            {
                case "System.String":
                    sp.Value = r[c.ColumnName].ToString();
                    break;
                case "System.Byte[]":
                    sp.Value = (byte[])r[c.ColumnName];
                    break;
                case "System.Int64":
                    sp.Value = Convert.ToInt64(r[c.ColumnName]);
                    break;
                case "System.Boolean":
                    sp.Value = Convert.ToBoolean(r[c.ColumnName]);
                    break;
                case "System.DateTime":
                    sp.Value = Convert.ToDateTime(r[c.ColumnName]);
                    break;
                case "System.Decimal":
                    sp.Value = Convert.ToDecimal(r[c.ColumnName]);
                    break;
                case "System.Double":
                    sp.Value = Convert.ToDouble(r[c.ColumnName]);
                    break;
                case "System.Int32":
                    sp.Value = Convert.ToInt32(r[c.ColumnName]);
                    break;
                case "System.Single":
                    sp.Value = Convert.ToSingle(r[c.ColumnName]);
                    break;
                case "System.Int16":
                    sp.Value = Convert.ToInt16(r[c.ColumnName]);
                    break;
                case "System.Object":
                    sp.Value = r[c.ColumnName];
                    break;
                case "System.Byte":
                    sp.Value = Convert.ToByte(r[c.ColumnName]);
                    break;
                case "System.Guid":
                    // Going through the string form accepts the cell whether it holds a Guid or
                    // its text.
                    sp.Value = new Guid(r[c.ColumnName].ToString()); ;
                    break;
                default:
                    sp.Value = GetNullValue(c.DataType.ToString());
                    break;

            }
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private object GetNullValue(string type)
        {
            // Every type here maps to DBNull except System.Byte[], which gets a byte array from
            // Convert.FromBase64String rather than a null.
            switch (type)
            {
                case "System.String":
                    return DBNull.Value;
                case "System.Byte[]":
                    return Convert.FromBase64String("");
                case "System.Int64":
                    return DBNull.Value;
                case "System.Boolean":
                    return DBNull.Value;
                case "System.DateTime":
                    return DBNull.Value;
                case "System.Decimal":
                    return DBNull.Value;
                case "System.Double":
                    return DBNull.Value;
                case "System.Int32":
                    return DBNull.Value;
                case "System.Single":
                    return DBNull.Value;
                case "System.Int16":
                    return DBNull.Value;
                case "System.Object":
                    return DBNull.Value;
                case "System.Byte":
                    return DBNull.Value;
                case "System.Guid":
                    return DBNull.Value;
                default:
                    return DBNull.Value;
            }
        }

        /// <summary>
        /// 获取不重复新的数据源名称
        /// </summary>
        /// <param name="osource"></param>
        /// <param name="ocode"></param>
        /// <param name="ncode"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private string GetNewSource(string osource, string ocode, string ncode, string type)
        {
            string result;
            try
            {
                // The mapping is cached per import, so one old source name gets the same new
                // name in every table that refers to it. Body sources are numbered only when first
                // seen: with new code 0015, the first unmapped Body source becomes ex_0015__body1
                // and the next ex_0015__body2.
                if (!_SourceMapping.Contains(osource))
                {
                    // A name that already carries the old code followed by __ keeps its shape, and
                    // every such occurrence is replaced. With old code 0012 and new code 0015,
                    // ex_0012__body1 becomes ex_0015__body1.
                    if (osource.Contains(ocode + "__"))
                    {
                        _SourceMapping.Add(osource, osource.Replace(ocode + "__", ncode + "__"));
                    }
                    else
                    {
                        // Only the VQD_SubSource pass supplies Header or Body. Other callers pass
                        // string.Empty, so a name they see first that lacks the old code becomes
                        // v_List_ex_<new code>__header.
                        if (type == "Header")
                        {
                            _SourceMapping.Add(osource, "ex_" + ncode + "__header");
                        }
                        else if (type == "Body")
                        {
                            // Pre-increment: the counter starts at 0 after Import resets it, so
                            // the first body source is numbered 1.
                            _SourceMapping.Add(osource, "ex_" + ncode + "__body" + ++bodytableindex);
                        }
                        else
                        {
                            _SourceMapping.Add(osource, "v_List_ex_" + ncode + "__header");
                        }
                    }
                }

                // Contains guards the Add above, so each old name is added at most once and
                // Hashtable.Add never meets a duplicate key.
                result = _SourceMapping[osource].ToString();
            }
            catch (ApplicationException)
            {
                // Only ApplicationException is caught and replaced; any other exception from the
                // mapping passes through unchanged.
                throw new ApplicationException("Unexception error!");
            }

            return result;
        }

        /// <summary>
        /// 导入数据适应
        /// </summary>
        /// <param name="ocode"></param>
        /// <param name="ncode"></param>
        private void ImportDataAdjust(string ocode, string ncode)
        {
            // Only the first Voucher row gets the new code, the same row Import read the old code
            // from.
            DataRow[] drs = importdata.Tables["VQD_Rpt_Report"].Select("Type = 'Voucher'", "", DataViewRowState.CurrentRows);
            drs[0]["Code"] = ncode;

            DataRow[] drs1 = null;

            // VQD_SubSource goes first, so that sources are mapped with their Header or Body type
            // before the later tables look the same names up untyped.
            foreach (DataRow dr in importdata.Tables["VQD_SubSource"].Rows)
            {
                string type = dr["Type"].ToString();
                string osource = dr["Source"].ToString();
                string nsource = GetNewSource(dr["Source"].ToString(), ocode, ncode, type);

                // Print templates whose DataSource equals the old source name follow it to the new
                // one. The lookup uses osource because the row's Source changes only afterwards.
                drs1 = importdata.Tables["VQD_Rpt_Report"].Select("Type = 'PrintTemplate' and DataSource='" + osource + "'", "", DataViewRowState.CurrentRows);
                for (int i = 0; i <= drs1.Length - 1; i++)
                {
                    drs1[i]["DataSource"] = nsource;
                }

                dr["Source"] = nsource;
            }

            foreach (DataRow dr in importdata.Tables["VQD_FilterDefinition"].Rows)
            {
                dr["Source"] = GetNewSource(dr["Source"].ToString(), ocode, ncode, string.Empty);
            }

            foreach (DataRow dr in importdata.Tables["VQD_Query"].Rows)
            {
                // A query code without the old code gets the new code appended; with new code
                // 0015, Q1 becomes Q10015. Otherwise every occurrence of the old code is replaced.
                if (!dr["Code"].ToString().Contains(ocode))
                {
                    dr["Code"] = dr["Code"].ToString() + ncode;
                }
                else
                {
                    dr["Code"] = dr["Code"].ToString().Replace(ocode, ncode);
                }
            }

            foreach (DataRow dr in importdata.Tables["VQD_Rpt_DataAuthConfig"].Rows)
            {
                // ReportCode uses plain text replacement, while Source goes through the shared
                // mapping so it matches the other tables.
                dr["ReportCode"] = dr["ReportCode"].ToString().Replace(ocode, ncode);
                dr["Source"] = GetNewSource(dr["Source"].ToString(), ocode, ncode, string.Empty);
            }

            foreach (DataRow dr in importdata.Tables["VQD_DataTable"].Rows)
            {
                // The mapped name is worked out first, and the caption rows are found by the old
                // TableName before that row is overwritten below.
                string nsource = GetNewSource(dr["TableName"].ToString(), ocode, ncode, string.Empty);

                // VQD_CaptionLang rows whose ResID equals the old table name take the new name.
                DataRow[] drs2 = importdata.Tables["VQD_CaptionLang"].Select("ResID = '" + dr["TableName"].ToString() + "'");
                foreach (DataRow dr0 in drs2)
                {
                    dr0["ResID"] = nsource;
                }

                dr["TableName"] = nsource;
            }

            foreach (DataRow dr in importdata.Tables["VQD_DataItem"].Rows)
            {
                dr["Source"] = GetNewSource(dr["Source"].ToString(), ocode, ncode, string.Empty);
            }
            foreach (DataRow dr in importdata.Tables["VQD_Dictionary"].Rows)
            {
                string nsource = GetNewSource(dr["TableName"].ToString(), ocode, ncode, string.Empty);
                // Caption ResIDs of the form table.field are matched by prefix and renamed. If T
                // maps to ex_0015__header, then T.cCode becomes ex_0015__header.cCode.
                DataRow[] drs3 = importdata.Tables["VQD_CaptionLang"].Select("ResID like '" + dr["TableName"].ToString() + ".%'");
                foreach (DataRow dr0 in drs3)
                {
                    dr0["ResID"] = dr0["ResID"].ToString().Replace(dr["TableName"].ToString() + ".", nsource + ".");
                }

                dr["TableName"] = nsource;

            }
            foreach (DataRow dr in importdata.Tables["VQD_ListColumnDec"].Rows)
            {
                dr["Source"] = GetNewSource(dr["Source"].ToString(), ocode, ncode, string.Empty);
            }
            foreach (DataRow dr in importdata.Tables["VQD_TableList"].Rows)
            {
                // Both columns go through the same mapping, so a table name listed here gets the
                // name it received in any earlier table.
                dr["SubTable"] = GetNewSource(dr["SubTable"].ToString(), ocode, ncode, string.Empty);
                dr["ListTable"] = GetNewSource(dr["ListTable"].ToString(), ocode, ncode, string.Empty);
            }
            // In these four voucher-number tables, Replace swaps every occurrence of the old code
            // within CardNumber for the new one.
            foreach (DataRow dr in importdata.Tables["vouchernumber"].Rows)
            {
                dr["CardNumber"] = dr["CardNumber"].ToString().Replace(ocode, ncode);
            }
            foreach (DataRow dr in importdata.Tables["vouchernumber_lang"].Rows)
            {
                dr["CardNumber"] = dr["CardNumber"].ToString().Replace(ocode, ncode);
            }
            foreach (DataRow dr in importdata.Tables["voucherprefabricate"].Rows)
            {
                dr["CardNumber"] = dr["CardNumber"].ToString().Replace(ocode, ncode);
            }
            foreach (DataRow dr in importdata.Tables["voucherprefabricate_lang"].Rows)
            {
                dr["CardNumber"] = dr["CardNumber"].ToString().Replace(ocode, ncode);
            }
        }

        /// <summary>
        /// 导入文件检查
        /// </summary>
        private bool ImportFileCheck(DataSet dataset)
        {
            //2.4 单据定义的表结构增加，文件检查部分需要匹配
            if (dataset.Tables.Count != TableNames.Count)
            {
                // The file must hold exactly as many tables as TableNames lists.
                throw new ApplicationException(ResourceHelper.GetString("SelsaRo.U8.EX.Voucher.Designer.Import.FileCheck"));
            }

            foreach (DataTable dt in dataset.Tables)
            {
                // Together with the count test, and because table names within a DataSet are
                // unique, this means the file holds exactly the listed tables.
                if (!TableNames.Contains(dt.TableName))
                {
                    throw new ApplicationException(ResourceHelper.GetString("SelsaRo.U8.EX.Voucher.Designer.Import.FileCheck"));
                }
            }
            return true;
        }

        /// <summary>
        /// 导入检查
        /// </summary>
        /// <returns></returns>
        private bool ImportCheck(string name, DataTable sourcetables)
        {
            //单据名称检查
            bool success = CheckName(name);
            // CheckName signals a clash by throwing, so a clash stops the import at this call.
            if (!success)
            {
                return false;
            }

            //数据源名称检查
            foreach (DataRow dr in sourcetables.Rows)
            {
                // Each VQD_DataTable caption is checked in turn, and the first one already present
                // throws.
                CheckDataSoueceName(dr["Caption"].ToString());
            }

            return true;
        }

        /// <summary>
        /// 检查数据源名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool CheckDataSoueceName(string name)
        {
            try
            {
                SqlCommand comm = new SqlCommand();
                comm.Connection = conn;
                comm.Transaction = tran;
                comm.CommandType = CommandType.Text;
                // The query returns 1 when a row matches, so ExecuteScalar gives null only when
                // the caption is free.
                comm.CommandText = "select top 1 1 from vqd_v_datatables where caption = @caption";
                comm.Parameters.Add(new SqlParameter("@caption", name));

                object obj = comm.ExecuteScalar();
                if (obj != null)
                {
                    // The message is taken from resources, with the clashing name filled in.
                    throw new ApplicationException(ResourceHelper.GetString("SelsaRo.U8.EX.Voucher.Designer.Import.DataSourceNameExist", new string[] { name }));
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 检查单据名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool CheckName(string name)
        {
            try
            {
                SqlCommand comm = new SqlCommand();
                comm.Connection = conn;
                comm.Transaction = tran;
                comm.CommandType = CommandType.Text;
                // A voucher name clashes if it exists in vouchers_base or in VQD_Rpt_ReportLang.
                comm.CommandText = "select top 1 1 from vouchers_base where name = @name";
                comm.Parameters.Add(new SqlParameter("@name", name));

                object obj = comm.ExecuteScalar();
                if (obj != null)
                {
                    throw new ApplicationException(ResourceHelper.GetString("SelsaRo.U8.EX.Voucher.Designer.Import.NameExist", new string[] { name }));
                }

                // Only the text changes here; the same command still carries its @name parameter.
                comm.CommandText = "select top 1 1 from VQD_Rpt_ReportLang where name = @name";
                obj = comm.ExecuteScalar();
                if (obj != null)
                {
                    throw new ApplicationException(ResourceHelper.GetString("SelsaRo.U8.EX.Voucher.Designer.Import.NameExist", new string[] { name }));
                }


                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// 生成单据编码
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string GenerateVouchCode(string name)
        {
            try
            {
                SqlCommand comm = new SqlCommand();
                comm.Connection = conn;
                comm.Transaction = tran;

                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "VQD_GenerateVoucherCode";
                // The procedure returns the new code in @vouchercode, up to 20 nvarchar
                // characters, or a reason in @errmsg.
                SqlParameter param = new SqlParameter("@systemid", IDataDictionary.SystemID);
                comm.Parameters.Add(param);
                param = new SqlParameter("@vouchername", name);
                comm.Parameters.Add(param);
                param = new SqlParameter("@vouchercode", SqlDbType.NVarChar, 20);
                param.Direction = ParameterDirection.Output;
                comm.Parameters.Add(param);
                param = new SqlParameter("@errmsg", SqlDbType.NVarChar, 100);
                param.Direction = ParameterDirection.Output;
                comm.Parameters.Add(param);

                comm.ExecuteNonQuery();

                // A non-empty @errmsg means no code was produced.
                if (comm.Parameters["@errmsg"].Value != null && comm.Parameters["@errmsg"].Value.ToString() != string.Empty)
                {
                    throw new ApplicationException(comm.Parameters["@errmsg"].Value.ToString());
                }

                return comm.Parameters["@vouchercode"].Value.ToString();
            }
            catch (Exception)
            {
                // Any failure, including the @errmsg case above, is reported as the NameExist
                // message for this name, so the procedure's own message is not shown.
                throw new ApplicationException(ResourceHelper.GetString("SelsaRo.U8.EX.Voucher.Designer.Import.NameExist", new string[] { name }));
            }
        }

        /// <summary>
        /// Import fills these from the file: Code is the new code, and Guid, DataSource and Name
        /// come from the Voucher report row and vouchers_base. GenerateMenu reads Name and Guid.
        /// </summary>
        public string Code;
        public string Name;
        public string DataSource;
        public Guid Guid;

        private string csystemid;
        /// <summary>
        /// Set by BeginTransection. Every import and menu command runs on this connection and
        /// transaction.
        /// </summary>
        public SqlConnection conn;
        public SqlTransaction tran;

        /// <summary>
        /// Maps each old source or table name to its new name for one import; Import clears it.
        /// </summary>
        private Hashtable _SourceMapping = new Hashtable();
        private DataSet importdata;

        /// <summary>
        /// Counts the Body sources renamed during the current import and gives each its number.
        /// </summary>
        private int bodytableindex;
    }
}
