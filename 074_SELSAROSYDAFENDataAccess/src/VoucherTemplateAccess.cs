/*
 * Reads and writes voucher templates, which are header rows in VoucherTemplate with detail rows in
 * VoucherItemTemplate, in a private database chosen by firm code or by sample ID. All reads share
 * one SqlDataAdapter whose SelectCommand gets new text, parameters and connection on every call,
 * so calls on one instance must not overlap. Fills put the first result set into VoucherTemplate
 * and the second into VoucherItemTemplate. Each write opens one connection, runs its header and
 * item commands in one transaction, and rolls back on any exception. Failures surface as
 * CommonException carrying a numeric code, and once Dispose has run, each data method throws
 * ObjectDisposedException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.DataAccess
{
    /// <summary>
    /// VoucherTemplateAccess 的摘要说明。
    /// </summary>
    public class VoucherTemplateAccess : AccessBase
    {
        #region 成员变量
        /// <summary>
        /// 得到凭证数据失败。
        /// </summary>
        private const long GetVoucherTemplateDataFailed = 3112;

        /// <summary>
        /// 数据库插入凭证数据失败。
        /// </summary>
        private const long InsertVoucherTemplateDataFailed = 3113;

        /// <summary>
        /// 数据库更新凭证数据失败。
        /// </summary>
        private const long UpdateVoucherTemplateDataFailed = 3114;

        /// <summary>
        /// 数据库删除凭证数据失败。
        /// </summary>
        private const long DeleteVoucherTemplateDataFailed = 3115;

        /// <summary>
        /// 实例模板中存在旧的未删除的数据
        /// </summary>
        private const long SampleTemplateDataIsOldError = 3120; 

        /// <summary>
        /// 连接数据库失败。
        /// </summary>
        private const long ConnectionPrivateDbError = 2052;
        /// <summary>
        /// Each name appears both in SQL text and in its SqlParameter, so one constant keeps the
        /// two spellings in step.
        /// </summary>
        private const string VOUCHERID = "@VoucherID";
        private const string VOUCHERCODE = "@VoucherCode";
        private const string VOUCHERNAME = "@VoucherName";
        private const string FIRMCODE = "@FirmCode";
        private const string TYPE = "@Type";
        private const string DATEFILL = "@DateFill";
        private const string FILLER = "@Filler";
        private const string VOUCHERTIMESTAMP = "@VoucherTimeStamp";

        /// <summary>
        /// Detail-row parameter names, used by GetSqlParam when it builds the item insert command.
        /// </summary>
        private const string ITEMID = "@ItemID";
        private const string SUMMARY = "@Summary";
        private const string CONSOLIDATEITEMCODE = "@ConsolidateItemCode";
        private const string DEBTORMONEY = "@DebtorMoney";
        private const string LENDERMONEY = "@LenderMoney";

        /// <summary>
        /// The one shared adapter. A null value marks the instance as disposed. Its InsertCommand
        /// and UpdateCommand stay set after a write, so a later call can find the previous call's
        /// commands still attached.
        /// </summary>
        private SqlDataAdapter dsCommand;
        /// <summary>
        /// These command fields are rebuilt on every insert or update call and only hold the most
        /// recently built commands.
        /// </summary>
        private SqlCommand insertVoucherCommand;
        private SqlCommand insertVoucherItemCommand;
        private SqlCommand updateVoucherCommand;
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        #endregion

        #region 构造器
        public VoucherTemplateAccess(string AccConnStr) : base(AccConnStr)
        {
            dsCommand = new SqlDataAdapter();
            // The SelectCommand is created once with no connection, and each read assigns the
            // connection it needs.
            dsCommand.SelectCommand = CreateSqlCommand();
            // 表映射数据表.
            dsCommand.TableMappings.Add("Table","VoucherTemplate");
            // Fill names unnamed result sets "Table", "Table1", and so on. These mappings route
            // them into the typed VoucherTemplate and VoucherItemTemplate tables instead of new
            // tables with the default names.
            dsCommand.TableMappings.Add("Table1","VoucherItemTemplate");
        }
        #endregion

        #region 资源的释放回收
        public void Dispose()
        {
            // The protected overload does the actual release, with disposing true.
            Dispose(true);
            GC.SuppressFinalize(true);
        }

        /// <summary>
        /// When disposing is false, nothing is released. Otherwise the connections attached to the
        /// adapter's select, update and insert commands are disposed, then the commands, then the
        /// adapter.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            if (dsCommand != null)
            {
                if (dsCommand.SelectCommand != null)
                {
                    if (dsCommand.SelectCommand.Connection != null) 
                        dsCommand.SelectCommand.Connection.Dispose();
                    dsCommand.SelectCommand.Dispose();
                }
                if (dsCommand.UpdateCommand != null)
                {
                    if (dsCommand.UpdateCommand.Connection != null)
                        dsCommand.UpdateCommand.Connection.Dispose();
                    dsCommand.UpdateCommand.Dispose();
                }
                if (dsCommand.InsertCommand != null)
                {
                    if (dsCommand.InsertCommand.Connection != null)
                        dsCommand.InsertCommand.Connection.Dispose();
                    dsCommand.InsertCommand.Dispose();
                }
                dsCommand.Dispose();
                // The null marks the instance disposed for every data method, and it makes a
                // repeated Dispose a no-op.
                dsCommand = null;
            }
        }
        #endregion

        #region 取得指定的单个模板
        /// <summary>
        /// 取得指定的单个模板
        /// </summary>
        /// <returns></returns>

        public VoucherTemplateData GetVoucherTemplateByVoucherNameOrCode(string firmCode, string voucherCode, string voucherName)
        {
            if(dsCommand == null)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            // Only header rows are queried, from the firm's database, and the item table stays
            // empty. The where clause depends on which inputs are empty: name only, code only, or
            // both must match.
            VoucherTemplateData voucherTemplateData = new VoucherTemplateData();
            // With both inputs empty no filter can be formed, so an empty dataset is returned
            // without touching the database.
            if (voucherCode == "" && voucherName == "") return voucherTemplateData;
            SqlCommand selectCommand = dsCommand.SelectCommand;
            // The SelectCommand is shared, so parameters left over from the previous read must be
            // removed first.
            selectCommand.Parameters.Clear();
            string strSql = "select	VoucherID,	VoucherCode,	VoucherName,	FirmCode,	Type,	DateFill,	Filler,	";
            // The row timestamp is converted to datetime and then to text with style 121
            // (year-month-day with milliseconds), trimmed. That is the string form
            // DeleteSingleVoucherTemplate receives and the NVarChar @VoucherTimeStamp parameter
            // carries.
            strSql += "RTRIM(CONVERT(nchar,CONVERT(datetime,VoucherTemplate.VoucherTimeStamp),121)) as VoucherTimeStamp ";
            strSql += "	from VoucherTemplate where ";
            // Example: voucherCode "" and voucherName "Cash" gives "where VoucherName =
            // @VoucherName", bound to "Cash".
            if (voucherCode == "")
            {
                strSql = strSql + " VoucherName = " + VOUCHERNAME + " ";
                selectCommand.Parameters.Add(new SqlParameter(VOUCHERNAME, voucherName));
            }
            else if (voucherName == "")
            {
                strSql = strSql + " VoucherCode = " + VOUCHERCODE + " ";
                selectCommand.Parameters.Add(new SqlParameter(VOUCHERCODE, voucherCode));
            }
            else
            {
                strSql = strSql + " VoucherCode = " + VOUCHERCODE + " and VoucherName=" + VOUCHERNAME;
                selectCommand.Parameters.Add(new SqlParameter(VOUCHERCODE, voucherCode));
                selectCommand.Parameters.Add(new SqlParameter(VOUCHERNAME, voucherName));
            }
            selectCommand.CommandText = strSql;
            selectCommand.CommandType = CommandType.Text;
            // The connection is left closed, and Fill opens it and closes it again around the
            // query.
            selectCommand.Connection = GetPrivateConn(firmCode);
                
            try
            {
                // The single result set arrives as "Table" and the mapping sends it to
                // VoucherTemplate.
                dsCommand.Fill(voucherTemplateData);
            }
            catch (Exception)
            {
                // The original exception is dropped, and callers only see a CommonException for
                // the GetVoucherTemplateDataFailed code.
                CommonException exception = new CommonException();
                exception.FindErrorByNumber(GetVoucherTemplateDataFailed);
                throw exception;
            }
            return voucherTemplateData;
        }
        #endregion

        #region 取得指定的单个实例模板
        /// <summary>
        /// 取得指定的单个实例模板
        /// </summary>
        /// <returns></returns>

        public VoucherTemplateData GetVoucherTemplateByVoucherID(int voucherID, string firmCode)
        {
            if(dsCommand == null)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            // One batch with two selects returns the header and then its items. The second set
            // fills VoucherItemTemplate through the "Table1" mapping. The left outer join keeps
            // item rows whose ConsolidateItemCode has no ConsolidateItem match, with
            // ConsolidateItemName null.
            VoucherTemplateData voucherTemplateData = new VoucherTemplateData();
            SqlCommand selectCommand = dsCommand.SelectCommand;

            string strSql = "select	VoucherID,	VoucherCode,	VoucherName,	FirmCode,	Type,	DateFill,	Filler,	";
            strSql += "RTRIM(CONVERT(nchar,CONVERT(datetime,VoucherTemplate.VoucherTimeStamp),121)) as VoucherTimeStamp ";
            strSql += "	from VoucherTemplate where VoucherID = '" + voucherID.ToString() + "' ";
            // The statements run as one command text, so Fill receives both result sets from a
            // single round trip.
            strSql += " select V.ItemID,	V.VoucherID,	V.Summary,	V.ConsolidateItemCode,	C.ConsolidateItemName,	V.DebtorMoney,	V.LenderMoney";
            strSql += " from VoucherItemTemplate as V left outer join ConsolidateItem as C on V.ConsolidateItemCode = C.ConsolidateItemCode";
            strSql += " where V.VoucherID = '" + voucherID.ToString() + "'"; 
            selectCommand.CommandText = strSql;
            selectCommand.CommandType = CommandType.Text;
            // Uses the firm's private database, unlike the list variant, which reads a sample
            // database.
            selectCommand.Connection = GetPrivateConn(firmCode);
                
            try
            {
                dsCommand.Fill(voucherTemplateData);
            }
            catch (Exception)
            {
                CommonException exception = new CommonException();
                exception.FindErrorByNumber(GetVoucherTemplateDataFailed);
                throw exception;
            }
            return voucherTemplateData;
        }
        #endregion

        #region 取得指定的多个实例模板
        /// <summary>
        /// 取得指定的多个实例模板
        /// </summary>
        /// <returns></returns>

        public VoucherTemplateData GetVoucherTemplateByVoucherIDList(string voucherIDList, string sampleID)
        {
            if(dsCommand == null)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            // A null or empty list returns an empty dataset. Otherwise the list is split on commas
            // and each piece is bound as @ID0, @ID1 and so on. Example: "5,9,12" gives the IN list
            // "@ID0,@ID1,@ID2" with values "5", "9" and "12".
            VoucherTemplateData voucherTemplateData = new VoucherTemplateData();
            if ((voucherIDList == null) || (voucherIDList == "")) return voucherTemplateData;
            string[] voucherid = voucherIDList.Split(",".ToCharArray());
            SqlCommand selectCommand = dsCommand.SelectCommand;
            selectCommand.Parameters.Clear();
            // From here the variable holds the placeholder list, and the actual IDs remain only in
            // the split array.
            voucherIDList = "@ID0";
            selectCommand.Parameters.Add(new SqlParameter("@ID0", voucherid[0].ToString()));
            for (int i = 1; i < voucherid.Length; i++)
            {
                voucherIDList = voucherIDList + ",@ID" + i.ToString();
                selectCommand.Parameters.Add(new SqlParameter("@ID" + i.ToString(), voucherid[i]));
            }

            string strSql = "select	VoucherID,	VoucherCode,	VoucherName,	FirmCode,	Type,	DateFill,	Filler,	";
            strSql += "RTRIM(CONVERT(nchar,CONVERT(datetime,VoucherTemplate.VoucherTimeStamp),121)) as VoucherTimeStamp ";
            strSql += "	from VoucherTemplate where VoucherID in (" + voucherIDList.ToString() + ") ";
            strSql += " select V.ItemID,	V.VoucherID,	V.Summary,	V.ConsolidateItemCode,	C.ConsolidateItemName,	V.DebtorMoney,	V.LenderMoney";
            strSql += " from VoucherItemTemplate as V left outer join ConsolidateItem as C on V.ConsolidateItemCode = C.ConsolidateItemCode";
            // The same placeholder list filters both the header query and the item query, so both
            // tables cover exactly the requested IDs.
            strSql += " where VoucherID in (" + voucherIDList.ToString() + ") "; 
            selectCommand.CommandText = strSql;
            selectCommand.CommandType = CommandType.Text;
            // sampleID is parsed outside the try, so a non-numeric value raises FormatException
            // instead of a CommonException.
            selectCommand.Connection = GetPrivateDBConnect_Sample(int.Parse(sampleID));
                
            try
            {
                dsCommand.Fill(voucherTemplateData);
            }
            catch (Exception)
            {
                CommonException exception = new CommonException();
                exception.FindErrorByNumber(GetVoucherTemplateDataFailed);
                throw exception;
            }
            return voucherTemplateData;
        }
        #endregion

        #region 取得指定事务所有凭证

        /// <summary>
        /// 取得指定事务所有凭证
        /// </summary>
        /// <returns></returns>

        public VoucherTemplateData GetVoucherTemplateList(string firmCode,ref int RowCount,int pageNo,int LineNumPerPage)
        {
            if(dsCommand == null)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            // Pages through the HB_VT_GetVoucherTemplateList procedure. Fill skips the first
            // LineNumPerPage*pageNo rows and keeps at most LineNumPerPage. With zero-based pageNo
            // 2 and 10 rows per page, rows 20 to 29 are kept. The total count comes back in the
            // @RowCount output.
            VoucherTemplateData voucherTemplateData = new VoucherTemplateData();
            SqlCommand selectCommand = dsCommand.SelectCommand;
            selectCommand.Parameters.Clear();
            selectCommand.CommandText = "HB_VT_GetVoucherTemplateList";
            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.Connection = GetPrivateConn(firmCode);
            // Only an output parameter is added, so the procedure receives no paging input and the
            // adapter does the paging on the client.
            selectCommand.Parameters.Add("@RowCount",SqlDbType.Int);
            selectCommand.Parameters["@RowCount"].Direction = ParameterDirection.Output;
            try
            {
                // The source table is named "VoucherTemplate", which has no table mapping, so the
                // rows go straight into the typed table of that name.
                dsCommand.Fill(voucherTemplateData,LineNumPerPage * pageNo,LineNumPerPage,"VoucherTemplate");
            }
            catch (Exception)
            {
                CommonException exception = new CommonException();
                exception.FindErrorByNumber(GetVoucherTemplateDataFailed);
                throw exception;
            }
            // Output values can only be read after the reader is closed, which Fill has done by
            // this point. The value is cast directly to int.
            RowCount = (int) selectCommand.Parameters["@RowCount"].Value;

            return voucherTemplateData;
        }
        #endregion
        #region 取得指定事务所有凭证列表
        /// <summary>
        /// 取得指定事务所有凭证列表
        /// </summary>
        /// <Param name="firmCode"></Param> 
        /// <returns></returns>
        public VoucherTemplateData GetAllVoucherTemplateList(string firmCode)
        {
            if(dsCommand == null)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            // Returns every header row in the firm's database, with no items and no paging.
            VoucherTemplateData voucherTemplateData = new VoucherTemplateData();
            SqlCommand selectCommand = dsCommand.SelectCommand;
            string sq = "select VoucherID,VoucherCode,VoucherName,FirmCode,Type,DateFill,Filler,";
            sq += "RTRIM(CONVERT(nchar,CONVERT(datetime,VoucherTemplate.VoucherTimeStamp),121)) as VoucherTimeStamp";
            sq += " from VoucherTemplate";
            selectCommand.CommandText = sq;
            selectCommand.CommandType = CommandType.Text;
            selectCommand.Connection = GetPrivateConn(firmCode);
            try
            {
                dsCommand.Fill(voucherTemplateData);
            }
            catch (Exception)
            {
                CommonException exception = new CommonException();
                exception.FindErrorByNumber(GetVoucherTemplateDataFailed);
                throw exception;
            }

            return voucherTemplateData;

        }
        #endregion
        #region 取得实例事务所有凭证列表
        public VoucherTemplateData GetAllVoucherTemplateList(int sampleID)
        {
            if(dsCommand == null)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            // Same query as the firm overload, but the connection is resolved by sample ID.
            VoucherTemplateData voucherTemplateData = new VoucherTemplateData();
            SqlCommand selectCommand = dsCommand.SelectCommand;
            string sq = "select VoucherID,VoucherCode,VoucherName,FirmCode,Type,DateFill,Filler,";
            sq += "RTRIM(CONVERT(nchar,CONVERT(datetime,VoucherTemplate.VoucherTimeStamp),121)) as VoucherTimeStamp";
            sq += " from VoucherTemplate";
            selectCommand.CommandText = sq;
            selectCommand.CommandType = CommandType.Text;
            selectCommand.Connection = GetPrivateDBConnect_Sample(sampleID);
            try
            {
                dsCommand.Fill(voucherTemplateData);
            }
            catch (Exception)
            {
                CommonException exception = new CommonException();
                exception.FindErrorByNumber(GetVoucherTemplateDataFailed);
                throw exception;
            }

            return voucherTemplateData;

        }
        #endregion
        #region 取得本实例所有可以使用的凭证模板(凭证并不包含本实例中下设科目的可以使用的凭证模板)
        public VoucherTemplateData GetAllCanUsedVoucherTemplate(string sampleID)
        {
            if(dsCommand == null)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            // sampleID is parsed here, outside the try, so a non-numeric value throws
            // FormatException. Templates with any item whose ConsolidateItemCode appears in the
            // list from GetItemList("2") are excluded from the result.
            ConsolidateItemAccess consolidateItemAccess = new ConsolidateItemAccess(int.Parse(sampleID),GetAccConnStr());
            string[] refConIte = consolidateItemAccess.GetItemList("2");

            VoucherTemplateData voucherTemplateData = new VoucherTemplateData();
            SqlCommand selectCommand = dsCommand.SelectCommand;
            selectCommand.Parameters.Clear();
            string refItemList = "";
            // Each excluded code gets its own parameter, @Item0, @Item1 and so on, in list order.
            for (int i = 0; i < refConIte.Length ; i ++)
            {
                refItemList += "@Item" + i.ToString() + ",";
                selectCommand.Parameters.Add(new SqlParameter("@Item" + i.ToString(), refConIte[i].ToString()));
            }
            // "in ()" is invalid SQL, so a parameter bound to "" is always appended. Two codes
            // give "@Item0,@Item1,@ItemEmpty", and no codes give "@ItemEmpty" alone. As a result,
            // an item with an empty code also excludes its template.
            refItemList += "@ItemEmpty";
            selectCommand.Parameters.Add(new SqlParameter("@ItemEmpty", ""));

            string sq = "select VoucherID,VoucherCode,VoucherName,FirmCode,Type,DateFill,Filler,";
            sq += "RTRIM(CONVERT(nchar,CONVERT(datetime,VoucherTemplate.VoucherTimeStamp),121)) as VoucherTimeStamp";
            // The NOT IN subquery drops a whole template as soon as one of its items matches.
            sq += " from VoucherTemplate where VoucherID not in (select distinct(VoucherID) from VoucherItemTemplate as VT ";
            sq += " where VT.ConsolidateItemCode in (" + refItemList + "))";
            selectCommand.CommandText = sq;
            selectCommand.CommandType = CommandType.Text;
            selectCommand.Connection = GetPrivateDBConnect_Sample(int.Parse(sampleID));
            try
            {
                dsCommand.Fill(voucherTemplateData);
            }
            catch (Exception)
            {
                CommonException exception = new CommonException();
                exception.FindErrorByNumber(GetVoucherTemplateDataFailed);
                throw exception;
            }

            return voucherTemplateData;


        }
        #endregion
        #region 插入单个凭证模板

        /// <summary>
        /// 插入单个凭证模板
        /// </summary>
        /// <returns>插入凭证模板（及其下属明细）结果（成功：true；失败：false）</returns>

        public bool InsertSingleVoucherTemplate(string firmCode, VoucherTemplateData data)
        {
            if(dsCommand == null)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            //插入凭证
            SqlConnection conn = GetPrivateConn(firmCode);
            // The header and item commands share one connection and one transaction. Headers are
            // written before items, and a failure in either undoes both.
            SqlTransaction trans = null;
            insertVoucherCommand = CreateSqlCommand();
            insertVoucherItemCommand = CreateSqlCommand();
            insertVoucherCommand.CommandType = CommandType.StoredProcedure;
            insertVoucherCommand.CommandText = "HB_VT_InsertVoucherTemplate";
            insertVoucherCommand.Connection = conn;
            // Adds the header parameters bound to row columns, with @VoucherTimeStamp as an output
            // so the new timestamp is written back into the row.
            GetSqlParam(insertVoucherCommand,"insert","voucher");

            insertVoucherItemCommand.CommandType = CommandType.StoredProcedure;
            insertVoucherItemCommand.CommandText = "HB_VT_InsertVoucherItemTemplate";
            insertVoucherItemCommand.Connection = conn;
            // @ItemID is an output, so each inserted item row receives its generated ID.
            GetSqlParam(insertVoucherItemCommand,"insert","item");
            try
            {
                // The connection is opened explicitly so that both Update calls use it, with the
                // transaction, instead of the adapter opening and closing it each time.
                conn.Open();
                trans = conn.BeginTransaction();

                dsCommand.InsertCommand = insertVoucherCommand;
                insertVoucherCommand.Transaction = trans;
                // Only InsertCommand is set by this method, so only Added rows are meant to go
                // through here. Rows in other states use whatever command the adapter already
                // holds.
                dsCommand.Update(data,"VoucherTemplate");

                dsCommand.InsertCommand = insertVoucherItemCommand;
                insertVoucherItemCommand.Transaction = trans;
                dsCommand.Update(data,"VoucherItemTemplate");

                // Commit is reached only after both tables have been sent. Any exception before it
                // goes to the rollback below.
                trans.Commit();
            }
            catch (Exception)
            {
                if (trans != null) trans.Rollback();
                CommonException exception = new CommonException();
                exception.FindErrorByNumber(InsertVoucherTemplateDataFailed);
                throw exception;
            }
            finally
            {
                // All three calls close the same connection, and closing a connection that is
                // already closed does nothing.
                insertVoucherCommand.Connection.Close();
                insertVoucherItemCommand.Connection.Close();
                conn.Close();
            }

            // If row errors remain, the first error row in each table is cleared and false is
            // returned. AcceptChanges is skipped, so rows keep their current states.
            if(data.HasErrors)
            {
                data.Tables["VoucherTemplate"].GetErrors()[0].ClearErrors();
                data.Tables["VoucherItemTemplate"].GetErrors()[0].ClearErrors();

                return false;
            }

            // Marks every row Unchanged so that a later Update on this dataset sends nothing for
            // these rows.
            data.AcceptChanges();

            return true;

        }
        #endregion
        #region 更新单个凭证模板

        /// <summary>
        /// 更新单个凭证模板
        /// </summary>
        /// <returns>更新凭证模板（及其下属明细）结果（成功：true；失败：false）</returns>

        public bool UpdateSingleVoucherTemplate(string firmCode, VoucherTemplateData data)
        {
            if(dsCommand == null)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            // data must hold at least one VoucherTemplate row. That row is read outside the try,
            // so an empty table raises IndexOutOfRangeException rather than a CommonException.
            SqlConnection conn = GetPrivateConn(firmCode);
            SqlTransaction trans = null;
            // The first header row's VoucherID decides which stored items are deleted and
            // replaced.
            string s_voucherid = SYDAFENString.ToString((data.Tables["VoucherTemplate"].Rows[0]["VoucherID"]));
            string sql = "delete from VoucherItemTemplate where VoucherID =" + VOUCHERID;
            // The delete command runs on the same connection as the update and insert commands, so
            // it can join their transaction.
            SqlCommand deleteCommand = CreateSqlCommand(sql,conn);
            deleteCommand.CommandType = CommandType.Text;
            deleteCommand.Parameters.Add(new SqlParameter(VOUCHERID, s_voucherid));
            updateVoucherCommand = CreateSqlCommand();
            insertVoucherItemCommand = CreateSqlCommand();
            updateVoucherCommand.CommandType = CommandType.StoredProcedure;
            updateVoucherCommand.CommandText = "HB_VT_UpdateVoucherTemplate";
            updateVoucherCommand.Connection = conn;
            // The update variant also binds @VoucherID from the row and makes @VoucherTimeStamp
            // InputOutput: the row's timestamp goes in and the procedure's value comes back.
            GetSqlParam(updateVoucherCommand,"update","voucher");

            insertVoucherItemCommand.CommandType = CommandType.StoredProcedure;
            insertVoucherItemCommand.CommandText = "HB_VT_InsertVoucherItemTemplate";
            insertVoucherItemCommand.Connection = conn;
            GetSqlParam(insertVoucherItemCommand,"insert","item");
            try
            {
                conn.Open();
                trans = conn.BeginTransaction();


                dsCommand.UpdateCommand = updateVoucherCommand;
                updateVoucherCommand.Transaction = trans;
                // Modified header rows go through the update procedure first, so the items are
                // only replaced after the header write succeeds.
                dsCommand.Update(data,"VoucherTemplate");

                deleteCommand.Transaction = trans;
                // Removes every stored item of this voucher inside the transaction, so a later
                // failure restores them on rollback.
                deleteCommand.ExecuteNonQuery();

                // Every remaining item row is sent as an insert, since the stored items were just
                // deleted.
                MarkRowsAdded(data.Tables["VoucherItemTemplate"]);

                // The item rows reach InsertCommand. For them, @ItemID comes back as an output
                // value.
                dsCommand.InsertCommand = insertVoucherItemCommand;
                insertVoucherItemCommand.Transaction = trans;
                // Item rows are inserted on the same transaction, and each generated @ItemID is
                // written back into its row.
                dsCommand.Update(data,"VoucherItemTemplate");

                // The header update, item delete and item inserts are committed together, or all
                // of them are rolled back in the catch.
                trans.Commit();
            }
            catch (Exception)
            {
                if (trans != null) trans.Rollback();
                CommonException exception = new CommonException();
                exception.FindErrorByNumber(UpdateVoucherTemplateDataFailed);
                throw exception;
            }
            finally
            {
                // These commands all share conn, so these calls close one connection repeatedly.
                updateVoucherCommand.Connection.Close();
                deleteCommand.Connection.Close();
                insertVoucherItemCommand.Connection.Close();
                conn.Close();
            }

            // Returns false in the same way as the insert path, with the first error row per table
            // cleared and changes not accepted.
            if(data.HasErrors)
            {
                data.Tables["VoucherTemplate"].GetErrors()[0].ClearErrors();
                data.Tables["VoucherItemTemplate"].GetErrors()[0].ClearErrors();
                return false;
            }

            data.AcceptChanges();

            return true;
        }
        #endregion
        #region 删除单个凭证模板

        /// <summary>
        /// 删除单个凭证模板
        /// </summary>

        public bool DeleteSingleVoucherTemplate(string firmCode, int voucherID, string timeStamp)
        {
            if(dsCommand == null)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            // Returns true or throws and never returns false. Items are deleted first and the
            // header second, both in one transaction.
            SqlConnection conn = GetPrivateConn(firmCode);
            SqlTransaction trans = null;

            //删除凭证
            SqlCommand deleteVoucherCommand = CreateSqlCommand("HB_VT_DeleteVoucherTemplateByVoucherID",conn);
            deleteVoucherCommand.CommandType = CommandType.StoredProcedure;
            deleteVoucherCommand.Parameters.Add(new SqlParameter(VOUCHERID,voucherID));
            // The header procedure also receives the timestamp string, and its row count decides
            // whether the delete is committed.
            deleteVoucherCommand.Parameters.Add(new SqlParameter(VOUCHERTIMESTAMP,timeStamp));

            //删除凭证明细
            SqlCommand deleteVoucherItemCommand = CreateSqlCommand("HB_VT_DeleteVoucherItemTemplateByVoucherID",conn);
            deleteVoucherItemCommand.CommandType = CommandType.StoredProcedure;
            deleteVoucherItemCommand.Parameters.Add(new SqlParameter(VOUCHERID,voucherID));

            try
            {
                conn.Open();
                trans = conn.BeginTransaction();
                deleteVoucherItemCommand.Transaction = trans;
                deleteVoucherItemCommand.ExecuteNonQuery();
                deleteVoucherCommand.Transaction = trans;
                // A count of 1 commits. Any other count, such as 0 when the procedure matched no
                // row for this ID and timestamp, rolls back the item delete too and throws the
                // SampleTemplateDataIsOldError code.
                int rowEffect = deleteVoucherCommand.ExecuteNonQuery();
                if(rowEffect == 1)
                {
                    trans.Commit();
                    return true;
                }
                trans.Rollback();
                CommonException exception = new CommonException();
                exception.FindErrorByNumber(SampleTemplateDataIsOldError);
                throw exception;
            }
            catch (CommonException ce)
            {
                // Rethrows the stale-data exception unchanged, so the general handler does not
                // roll back a second time or replace its code.
                throw ce;
            }
            catch (Exception)
            {
                // Any other failure rolls back when a transaction exists and throws with the
                // DeleteVoucherTemplateDataFailed code.
                if (trans != null) trans.Rollback();
                CommonException exception = new CommonException();
                exception.FindErrorByNumber(DeleteVoucherTemplateDataFailed);
                throw exception;
            }
            finally
            {
                // Both commands share conn, so this closes the same connection more than once.
                deleteVoucherCommand.Connection.Close();
                deleteVoucherItemCommand.Connection.Close();
                conn.Close();
             }
        }
        #endregion

        #region 取得私有数据库连接字符串
        /// <summary>
        /// Looks up the firm's connection string through a DBConnString built from GetAccConnStr(),
        /// disposes the lookup object, and returns an unopened connection. Any exception from the
        /// lookup or from SqlConnection construction becomes a CommonException with
        /// ConnectionPrivateDbError.
        /// </summary>
        private SqlConnection GetPrivateConn(string firmCode)
        {
            string ConnStr;
            SqlConnection conn;
            try
            {
                using(DBConnString state = new DBConnString(GetAccConnStr()))
                {
                    ConnStr = state.GetPrivateCnnStrByFirmCode(firmCode);
                }
                conn = new SqlConnection(ConnStr);
            }
            catch (Exception)
            {
                CommonException exception = new CommonException(ConnectionPrivateDbError);

                throw exception;
            }
            return conn;
        }
        /// <summary>
        /// Same lookup and error handling as GetPrivateConn, keyed by sample ID. The connection is
        /// created inside the using block.
        /// </summary>
        private SqlConnection GetPrivateDBConnect_Sample(int sampleID)
        {
            SqlConnection conn;
            try
            {
                using(DBConnString state = new DBConnString(GetAccConnStr()))
                {
                    string connString = state.GetPrivateCnnStrBySampleID(sampleID);
                    conn = new SqlConnection(connString);
                }
            }
            catch (Exception)
            {
                CommonException exception = new CommonException(ConnectionPrivateDbError);

                throw exception;
            }
            return conn;
        }
        #endregion

        #region 取得更新时的sql参数
        /// <summary>
        /// 取得更新时的sql参数
        /// </summary>

        private SqlCommand GetSqlParam(SqlCommand command,string commandType,string table)
        {
            // Adds parameters to the given command and returns that same command. "voucher" builds
            // header parameters and "item" builds detail parameters. Any other table adds nothing,
            // and a null table makes table.Equals throw NullReferenceException. commandType only
            // matters for "voucher", where "update" adds @VoucherID.
            SqlParameterCollection parameters = command.Parameters;
            if(table == "voucher" || table.Equals("voucher"))//添加写时的代码
            {
                //基本参数
                parameters.Add(new SqlParameter(VOUCHERCODE,SqlDbType.NVarChar,20));
                parameters.Add(new SqlParameter(VOUCHERNAME,SqlDbType.NVarChar,20));
                parameters.Add(new SqlParameter(FIRMCODE,SqlDbType.NVarChar,20));
                parameters.Add(new SqlParameter(TYPE,SqlDbType.NChar,1));
                parameters.Add(new SqlParameter(DATEFILL,SqlDbType.DateTime,8));
                parameters.Add(new SqlParameter(FILLER,SqlDbType.NVarChar,20));
                //输出
                SqlParameter prs = new SqlParameter(VOUCHERTIMESTAMP,SqlDbType.NVarChar,40);
                parameters.Add(prs);
                // For an insert the timestamp is output only, because the row has no stored
                // timestamp yet.
                parameters[VOUCHERTIMESTAMP].Direction = ParameterDirection.Output;
                //添加改时的代码
                if(commandType == "update" || commandType.Equals("update"))
                {
                    // Only updates need the key, because the insert procedure is given no
                    // VoucherID input.
                    parameters.Add(new SqlParameter(VOUCHERID,SqlDbType.Int));
                    parameters[VOUCHERID].SourceColumn = "VoucherID";
                    // Overrides the output direction set above, so that the row's current
                    // timestamp is sent and the new value is returned.
                    parameters[VOUCHERTIMESTAMP].Direction = ParameterDirection.InputOutput;
                }
                //基本参数
                parameters[VOUCHERCODE].SourceColumn = "VoucherCode";
                parameters[VOUCHERNAME].SourceColumn = "VoucherName";
                parameters[FIRMCODE].SourceColumn = "FirmCode";
                parameters[TYPE].SourceColumn = "Type";
                parameters[DATEFILL].SourceColumn = "DateFill";
                parameters[FILLER].SourceColumn = "Filler";
                // SourceColumn lets the adapter fill each input from the row being written and
                // copy output values back into that row's column.
                parameters[VOUCHERTIMESTAMP].SourceColumn = "VoucherTimeStamp";

            }
            else if(table == "item" || table.Equals("item"))
            {
                // The item command binds @VoucherID from each item row, so the rows must already
                // carry their header's VoucherID.
                parameters.Add(new SqlParameter(ITEMID,SqlDbType.Int));
                parameters.Add(new SqlParameter(VOUCHERID,SqlDbType.Int));
                parameters.Add(new SqlParameter(SUMMARY,SqlDbType.NVarChar,100));
                parameters.Add(new SqlParameter(CONSOLIDATEITEMCODE,SqlDbType.NVarChar,20));
                parameters.Add(new SqlParameter(DEBTORMONEY,SqlDbType.Money,8));
                parameters.Add(new SqlParameter(LENDERMONEY,SqlDbType.Money,8));
                //输出
                parameters[ITEMID].Direction = ParameterDirection.Output;
                parameters[ITEMID].SourceColumn = "ItemID";
                parameters[VOUCHERID].SourceColumn = "VoucherID";
                parameters[SUMMARY].SourceColumn = "Summary";
                parameters[CONSOLIDATEITEMCODE].SourceColumn = "ConsolidateItemCode";
                parameters[DEBTORMONEY].SourceColumn = "DebtorMoney";
                parameters[LENDERMONEY].SourceColumn = "LenderMoney";
            }
            else
            {
                // Only the local variable is cleared, so the command comes back with no parameters
                // added.
                parameters = null;
            }
            return command;
        }
        #endregion

    }
}
