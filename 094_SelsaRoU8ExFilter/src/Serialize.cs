/*
 * Wraps the stored procedures and the generated DDL used by the table and column metadata
 * managers. The two readers open their own connection from a connection string, fill a DataSet
 * from a procedure, and close the connection in a finally block. The writers instead run on the
 * caller's connection and transaction, so several calls can commit or roll back together. Writers
 * that call procedures read back the @success and @msg outputs and turn any @success other than 1
 * into an exception carrying @msg. Writers that build DDL concatenate SQL text, quote identifiers
 * with EscapeName and literals with EscapeLiteral, and guard most statements with an existence
 * check against sysobjects or syscolumns.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Ex.Filter
{
    public class Serialize
    {
        #region 取得所有可用的数据库元数据
        /// <summary>
        /// Returns the first result set of VQD_DataTables. The DataTable stays usable after the
        /// connection closes, because Fill copies the rows into the DataSet.
        /// </summary>
        public static DataTable ReportTable(string connString)
        {
            SqlConnection conn = new SqlConnection(connString);
            // A newly created SqlConnection is closed, so this check always opens it. Open runs
            // before the try, so a failed open bypasses the catch and the finally.
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }

            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "VQD_DataTables";

                SqlDataAdapter da = new SqlDataAdapter(cmd);

                DataSet dst = new DataSet();
                da.Fill(dst, "DataTables");

                return dst.Tables[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The connection is closed even when Fill throws, because this call sits in the
                // finally block.
                conn.Close();
            }
        }

        #endregion

        #region 取得所有可用的数据库列元数据

        /// <summary>
        /// Follows the same pattern as ReportTable, except that the table name is passed to
        /// VQD_TableColumns and the first result set is returned.
        /// </summary>
        public static DataTable ReportVersion(string tablename, string connString)
        {
            SqlConnection conn = new SqlConnection(connString);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "VQD_TableColumns";

                // The name is passed as a parameter rather than placed in SQL text, so it needs no
                // escaping here.
                SqlParameter pt = new SqlParameter("@TableName", tablename);
                cmd.Parameters.Add(pt);

                SqlDataAdapter da = new SqlDataAdapter(cmd);

                DataSet dst = new DataSet();
                da.Fill(dst, "TableColumns");

                return dst.Tables[0];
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

        #endregion

        #region 保存表
        /// <summary>
        /// 增加，修改表元数据
        /// </summary>
        public static void SaveReport(ReportDefManager rdm, SqlConnection conn, SqlTransaction tran)
        {
            // Sends op, name, caption, type and voucher flag as inputs to VQD_SaveTableDef. The
            // outcome comes back only through the @msg and @success outputs, which are read after
            // ExecuteNonQuery.
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = tran;

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "VQD_SaveTableDef";

                SqlParameter pop = new SqlParameter("@op", rdm.op);
                cmd.Parameters.Add(pop);
                SqlParameter ptableName = new SqlParameter("@TableName", rdm.TableName);
                cmd.Parameters.Add(ptableName);
                SqlParameter pchnName = new SqlParameter("@Caption", rdm.ChnName);
                cmd.Parameters.Add(pchnName);
                SqlParameter ptype = new SqlParameter("@Type", rdm.Type);
                cmd.Parameters.Add(ptype);
                SqlParameter pbVoucher = new SqlParameter("@bVoucher", rdm.bVoucher);
                cmd.Parameters.Add(pbVoucher);

                // @msg is declared as VarChar(100), so a longer procedure message arrives cut to
                // 100 characters.
                SqlParameter pmsg = new SqlParameter("@msg", SqlDbType.VarChar, 100);
                pmsg.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(pmsg);

                SqlParameter psuccess = new SqlParameter("@success", SqlDbType.Int);
                psuccess.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(psuccess);


                cmd.ExecuteNonQuery();

                // Only an @success of exactly 1 counts as success; any other number throws with
                // the text of @msg as the message.
                if (Convert.ToInt32(cmd.Parameters["@success"].Value) != 1)
                {
                    throw new Exception(cmd.Parameters["@msg"].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///  增加，修改表的某一个字段
        /// </summary>
        public static void SaveVersion(VersionDefManager rdm, SqlConnection conn, SqlTransaction tran)
        {
            // The incoming timestamp is kept so it can be restored if the save fails. On success,
            // rdm.ts is replaced by the value the procedure returns in @nts.
            decimal ts = rdm.ts;
            try
            {

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = tran;

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "VQD_SaveTableColumns";

                SqlParameter pop = new SqlParameter("@op", rdm.op);
                cmd.Parameters.Add(pop);
                SqlParameter pTableName = new SqlParameter("@TableName", rdm.TableName);
                cmd.Parameters.Add(pTableName);
                SqlParameter pColName = new SqlParameter("@ColName", rdm.ColName);
                cmd.Parameters.Add(pColName);
                // @ts carries the timestamp the caller last loaded; the new timestamp comes back
                // in @nts.
                SqlParameter pts = new SqlParameter("@ts", rdm.ts);
                cmd.Parameters.Add(pts);
                SqlParameter pCaption = new SqlParameter("@Caption", rdm.Caption);
                cmd.Parameters.Add(pCaption);
                SqlParameter pPrecision = new SqlParameter("@Precision", rdm.Precision);
                cmd.Parameters.Add(pPrecision);
                SqlParameter pSaveType = new SqlParameter("@SaveType", rdm.SaveType);
                cmd.Parameters.Add(pSaveType);
                // bNull and bOnlyOne are sent as the integers 1 or 0. bCanBind, bFilter and
                // bShowInTemplate are sent as bool values, which the provider maps to bit.
                SqlParameter pbNull = new SqlParameter("@bNull", rdm.bNull ? 1 : 0);
                cmd.Parameters.Add(pbNull);
                SqlParameter pbOnlyOne = new SqlParameter("@bOnlyOne", rdm.bOnlyOne ? 1 : 0);
                cmd.Parameters.Add(pbOnlyOne);
                SqlParameter pColWidth = new SqlParameter("@ColWidth", rdm.ColWidth);
                cmd.Parameters.Add(pColWidth);
                SqlParameter pbCanBind = new SqlParameter("@bCanBind", rdm.bCanBind);
                cmd.Parameters.Add(pbCanBind);
                SqlParameter pbFilter = new SqlParameter("@bFilter", rdm.bFilter);
                cmd.Parameters.Add(pbFilter);
                SqlParameter pbShowInTemplate = new SqlParameter("@bShowInTemplate", rdm.bShowInTemplate);
                cmd.Parameters.Add(pbShowInTemplate);


                // @nts is declared as money, so it comes back as a decimal that matches the
                // decimal ts property.
                SqlParameter pnts = new SqlParameter("@nts", SqlDbType.Money);
                pnts.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(pnts);

                SqlParameter pmsg = new SqlParameter("@msg", SqlDbType.VarChar, 100);
                pmsg.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(pmsg);

                SqlParameter psuccess = new SqlParameter("@success", SqlDbType.Int);
                psuccess.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(psuccess);


                cmd.ExecuteNonQuery();

                if (Convert.ToInt32(cmd.Parameters["@success"].Value) != 1)
                {
                    // If the caption is one of the system field names, a resource message naming
                    // the caption replaces the procedure's text. Otherwise the column name and
                    // caption are appended: a @msg of "msg" for column Col1 captioned Amount gives
                    // "msg(Col1:Amount)".
                    if (IDataDictionary.SystemFields.Contains(rdm.Caption))
                    {
                        throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Resource.Designer.FieldUsedBySystem", rdm.Caption));
                    }
                    else
                    {
                        throw new Exception(cmd.Parameters["@msg"].Value.ToString() + "(" + rdm.ColName + ":" + rdm.Caption + ")");
                    }
                }
                // A DBNull @nts sets ts to 0; any other value is unboxed directly to decimal.
                rdm.ts = cmd.Parameters["@nts"].Value == DBNull.Value ? 0 : (decimal)cmd.Parameters["@nts"].Value;
            }
            catch (Exception ex)
            {
                // Any failure, including a failed success check, puts ts back to its value on
                // entry before rethrowing, so a retry sends the same timestamp.
                rdm.ts = ts;
                throw ex;
            }
        }

        #endregion

        #region 删除表
        public static void DelReportDef(ReportDefManager rdm, SqlConnection conn, SqlTransaction tran)
        {
            // Deletes the definition row through VQD_DelATableDefWithFullCheck, sending only the
            // table name; no other field of rdm is read.
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = tran;

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "VQD_DelATableDefWithFullCheck";

                SqlParameter pTableName = new SqlParameter("@TableName", rdm.TableName);
                cmd.Parameters.Add(pTableName);

                SqlParameter pmsg = new SqlParameter("@msg", SqlDbType.VarChar, 100);
                pmsg.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(pmsg);

                SqlParameter psuccess = new SqlParameter("@success", SqlDbType.Int);
                psuccess.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(psuccess);


                cmd.ExecuteNonQuery();

                // Uses the same success rule as SaveReport: any value other than 1 throws with
                // @msg.
                if (Convert.ToInt32(cmd.Parameters["@success"].Value) != 1)
                {
                    throw new Exception(cmd.Parameters["@msg"].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除表的某一个字段
        /// </summary>
        public static void DelReportVersion(VersionDefManager rdm, SqlConnection conn, SqlTransaction tran)
        {
            // Removes one column definition identified by table name and column name; ts, op and
            // the other fields of rdm are not sent.
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = tran;

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "VQD_DelATableColumn";

                SqlParameter pTableName = new SqlParameter("@TableName", rdm.TableName);
                cmd.Parameters.Add(pTableName);
                SqlParameter pColName = new SqlParameter("@ColName", rdm.ColName);
                cmd.Parameters.Add(pColName);

                SqlParameter pmsg = new SqlParameter("@msg", SqlDbType.VarChar, 100);
                pmsg.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(pmsg);

                SqlParameter psuccess = new SqlParameter("@success", SqlDbType.Int);
                psuccess.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(psuccess);


                cmd.ExecuteNonQuery();

                if (Convert.ToInt32(cmd.Parameters["@success"].Value) != 1)
                {
                    throw new Exception(cmd.Parameters["@msg"].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除表的某一个字段
        /// </summary>
        public static void DelReportVersionFromDataVoucherSource(VersionDefManager rdm, SqlConnection conn, SqlTransaction tran)
        {
            // Takes the same inputs and uses the same success rule as DelReportVersion, but calls
            // VQD_DelATableColumnFromVoucherDataSource.
            // VersionDefManager.DeleteFromDataVoucherSource calls it in place of the plain column
            // delete.
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = tran;

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "VQD_DelATableColumnFromVoucherDataSource";

                SqlParameter pTableName = new SqlParameter("@TableName", rdm.TableName);
                cmd.Parameters.Add(pTableName);
                SqlParameter pColName = new SqlParameter("@ColName", rdm.ColName);
                cmd.Parameters.Add(pColName);

                SqlParameter pmsg = new SqlParameter("@msg", SqlDbType.VarChar, 100);
                pmsg.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(pmsg);

                SqlParameter psuccess = new SqlParameter("@success", SqlDbType.Int);
                psuccess.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(psuccess);


                cmd.ExecuteNonQuery();

                if (Convert.ToInt32(cmd.Parameters["@success"].Value) != 1)
                {
                    throw new Exception(cmd.Parameters["@msg"].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion

        #region 创建表
        /// <summary>
        /// 创建表
        /// </summary>
        public static void CreateTable(string dbName, SqlConnection conn, SqlTransaction tran)
        {
            // Builds one batch that returns early if a dbo user table of that name already exists,
            // and otherwise creates the table with a fixed column set. Repeated calls therefore
            // succeed and do not alter an existing table's columns.
            try
            {
                StringBuilder strSql = new StringBuilder();
                // Inside object_id the name sits in a bracketed identifier that is itself inside
                // an N'...' literal, so it is escaped twice: ']' is doubled first, then single
                // quotes are doubled. For example, a]b's becomes a]]b''s.
                strSql.Append("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[" + EscapeLiteral(EscapeName(dbName)) + "]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)");
                strSql.Append(" return");
                // Here the name appears only as a bracketed identifier, so only EscapeName
                // applies.
                strSql.Append(" CREATE TABLE [dbo].[" + EscapeName(dbName) + "] (");
                // Guid is the only NOT NULL column and no primary key is declared. The ts column
                // has the timestamp type, which the server fills itself.
                strSql.Append(" [Guid] [uniqueidentifier] NOT NULL,");
                strSql.Append(" [HeaderGuid] [uniqueidentifier],");
                strSql.Append(" [UserID] [nVarChar] (50),");
                strSql.Append(" [LastEdit] [DateTime],");
                strSql.Append(" [cordercode] [nvarchar] (500),");
                strSql.Append(" [cprocesscode] [nvarchar] (50),");
                strSql.Append(" [cprocessname] [nvarchar] (100),");
                strSql.Append(" [cprocessdesp] [nvarchar] (200),");
                strSql.Append(" [iexecutenum] [int],");
                strSql.Append(" [dplanbegin] [DateTime],");
                strSql.Append(" [dplanend] [DateTime],");
                strSql.Append(" [iplanperiod] [int],");
                strSql.Append(" [dactualbegin] [DateTime],");
                strSql.Append(" [dactualend] [DateTime],");
                strSql.Append(" [iactualperiod] [int],");
                strSql.Append(" [cvouchercode] [nvarchar] (50),");
                strSql.Append(" [dvoucherdate] [DateTime],");
                strSql.Append(" [cexecutepersoncode] [nvarchar] (50),");
                strSql.Append(" [cexecutepersonname] [nvarchar] (100),");
                strSql.Append(" [cexecutedepcode] [nvarchar] (50),");
                strSql.Append(" [cexecutedepname] [nvarchar] (100),");
                strSql.Append(" [cauditor] [nvarchar] (50),");
                strSql.Append(" [dauditdate] [DateTime],");
                strSql.Append(" [baudit] [bit],");
                strSql.Append(" [csourcedata] [nvarchar] (50),");
                strSql.Append(" [csourceid] [nvarchar] (50),");
                strSql.Append(" [cquotationcode] [nvarchar] (50),");
                strSql.Append(" [iorderrowno] [int],");
                strSql.Append(" [ts] [timestamp]");
                strSql.Append(" )ON [PRIMARY] ");

                // The batch runs as plain text inside the caller's transaction, so the CREATE can
                // be rolled back together with the metadata save.
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = tran;

                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strSql.ToString();

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 删除表
        /// </summary>
        public static void DelATable(string dbName, SqlConnection conn, SqlTransaction tran)
        {
            // Drops the dbo table only if it exists as a user table, so deleting a definition
            // whose table is already gone does not fail.
            try
            {
                StringBuilder strSql = new StringBuilder();
                // Uses the same double escaping as CreateTable, because the name is both an
                // identifier and part of a string literal.
                strSql.Append("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[" + EscapeLiteral(EscapeName(dbName)) + "]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)");
                strSql.Append(" drop table [dbo].[" + EscapeName(dbName) + "]");

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = tran;

                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strSql.ToString();

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 删除列
        /// </summary>
        public static void DelAColumn(string tablename, string colname, SqlConnection conn, SqlTransaction tran)
        {
            // Drops the column only when syscolumns has a row with that name for the table, so a
            // missing column is skipped rather than raising an error.
            try
            {
                StringBuilder strSql = new StringBuilder();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = tran;

                cmd.CommandType = CommandType.Text;
                // In this check the column name appears only as a string literal, so it gets
                // EscapeLiteral alone, while the table name gets both escapes.
                strSql.Append("if exists(select name from dbo.syscolumns where name='"
                    + EscapeLiteral(colname)
                    + "' and id = object_id(N'[dbo].[" + EscapeLiteral(EscapeName(tablename)) + "]'))");
                // The table is named here without the [dbo] prefix, so SQL Server resolves it
                // through the connection user's default schema.
                strSql.Append(" alter table ["
                    + EscapeName(tablename)
                    + "] Drop Column ["
                    + EscapeName(colname)
                    + "]");
                cmd.CommandText = strSql.ToString();

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion

        #region 添加列
        /// <summary>
        /// 添加列
        /// </summary>
        public static void AddAColumn(VersionDefManager vdm, SqlConnection conn, SqlTransaction tran)
        {
            // A SaveType of exactly "None" means there is no physical column, so nothing runs.
            // This comparison happens before Trim, so " None" with spaces reaches the switch and
            // falls to the default nVarChar(50) case. A null SaveType throws at Trim.
            if (vdm.SaveType == "None")
            {
                return;
            }

            try
            {
                StringBuilder strSql = new StringBuilder();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = tran;
                cmd.CommandType = CommandType.Text;


                string strsqlpartadd = "";
                // Maps the logical save type to a SQL type. Text uses ColWidth, all numeric
                // business types share decimal(38,12), and any unlisted name becomes nVarChar(50).
                // Matching is case-sensitive after trimming, so "text" in lower case gets
                // nVarChar(50) and ColWidth is ignored.
                switch (vdm.SaveType.Trim())
                {
                    case "Text":
                        // ColWidth must lie between 1 and 4000, the nvarchar length limit. A width
                        // of 0, a negative width or 4001 throws before any SQL runs.
                        if (vdm.ColWidth > 4000 || vdm.ColWidth <= 0)
                        {
                            throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LengthScope"));
                        }
                        strsqlpartadd = " [nVarChar] (" + vdm.ColWidth.ToString() + ") NULL";
                        break;
                    case "DateTime":
                        strsqlpartadd = " [datetime]  NULL";
                        break;
                    case "Int":
                        strsqlpartadd = " [int]  NULL";
                        break;
                    case "Decimal":
                    case "Weight":
                    case "Volume":
                    case "Quantity":
                    case "Num":
                    case "ExchangeRate":
                    case "TaxRate":
                    case "BillPrice":
                        strsqlpartadd = " [decimal] (38,12)  NULL";
                        break;
                    case "Float":
                        strsqlpartadd = " [float] NULL";
                        break;
                    case "Money":
                        strsqlpartadd = " [money] NULL";
                        break;
                    case "GUID":
                        strsqlpartadd = " [uniqueidentifier]  NULL";
                        break;
                    case "Boolean":
                        strsqlpartadd = " [bit]  NULL";
                        break;
                    case "Image":
                        strsqlpartadd = " [image]  NULL";
                        break;
                    default:
                        strsqlpartadd = " [nVarChar] (50) NULL";
                        break;

                }

                // The column is added only when the table has no column of that name. Saving an
                // existing column again does nothing and leaves its old type in place.
                strSql.Append("if not exists(select name from dbo.syscolumns where name='" + EscapeLiteral(vdm.ColName) + "' and id = object_id(N'[dbo].[" + EscapeLiteral(EscapeName(vdm.TableName)) + "]'))");
                // Every added column is nullable, so it can be added to a table that already has
                // rows without a default.
                strSql.Append(" alter table [" + EscapeName(vdm.TableName) + "] add [" + EscapeName(vdm.ColName) + "]");
                strSql.Append(strsqlpartadd);

                cmd.CommandText = strSql.ToString();

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion

        #region 更新列
        /// <summary>
        /// 更新列
        /// </summary>
        public static void UpdateAColumn(VersionDefManager vdm, SqlConnection conn, SqlTransaction tran)
        {
            // Uses the same "None" skip and the same type mapping as AddAColumn. The two switches
            // must be kept in step, or adding and updating would give different SQL types for the
            // same SaveType.
            if (vdm.SaveType == "None")
            {
                return;
            }

            try
            {
                StringBuilder strSql = new StringBuilder();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = tran;

                cmd.CommandType = CommandType.Text;

                string strsqlpartadd = "";
                switch (vdm.SaveType.Trim())
                {
                    case "Text":
                        if (vdm.ColWidth > 4000 || vdm.ColWidth <= 0)
                        {
                            throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LengthScope"));
                        }
                        strsqlpartadd = " [nVarChar] (" + vdm.ColWidth.ToString() + ") NULL";
                        break;
                    case "Decimal":
                    case "Weight":
                    case "Volume":
                    case "Quantity":
                    case "Num":
                    case "ExchangeRate":
                    case "TaxRate":
                    case "BillPrice":
                        strsqlpartadd = " [decimal] (38,12)  NULL";
                        break;
                    case "DateTime":
                        strsqlpartadd = " [datetime]  NULL";
                        break;
                    case "Int":
                        strsqlpartadd = " [int]  NULL";
                        break;
                    case "Float":
                        strsqlpartadd = " [float] NULL";
                        break;
                    case "Money":
                        strsqlpartadd = " [money] NULL";
                        break;
                    case "GUID":
                        strsqlpartadd = " [uniqueidentifier]  NULL";
                        break;
                    case "Boolean":
                        strsqlpartadd = " [bit]  NULL";
                        break;
                    case "Image":
                        strsqlpartadd = " [image]  NULL";
                        break;
                    default:
                        strsqlpartadd = " [nVarChar] (50) NULL";
                        break;

                }

                // There is no existence check here, so altering a column that does not exist makes
                // ExecuteNonQuery throw. Narrowing a type or width can also fail on existing data
                // and surface as a SqlException.
                strSql.Append(" alter table [" + EscapeName(vdm.TableName) + "] alter column  [" + EscapeName(vdm.ColName) + "]");
                strSql.Append(strsqlpartadd);

                cmd.CommandText = strSql.ToString();

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion

        /// <summary>
        /// Doubles each closing bracket so the name stays inside [...]: a]b becomes a]]b. Null
        /// passes through as null, and C# concatenation turns it into an empty string.
        /// </summary>
        private static string EscapeName(string name)
        {
            return name == null ? null : name.Replace("]", "]]");
        }

        /// <summary>
        /// Doubles each single quote for use inside '...' literals: it's becomes it''s. Null passes
        /// through unchanged.
        /// </summary>
        private static string EscapeLiteral(string text)
        {
            return text == null ? null : text.Replace("'", "''");
        }
    }
}
