/*
 * Reads and writes consolidation instances: a head table, ConsolidateInstance, and a child table,
 * ConsolidateInstanceSon, held in each sample's private database, plus related work-parameter rows
 * in the account database. Private connections are resolved through DBConnString by sample ID or
 * firm code. Read methods point the shared adapter's SelectCommand at a stored procedure and fill
 * a ConsolidateInstanceData. DealPeriod then writes a readable period text into each row. Write
 * methods open one or more connections, run procedures or adapter updates inside local
 * transactions, then commit or roll back, and close connections in finally. The adapter and the
 * cached commands are instance fields, so each call overwrites the commands, connections and
 * transactions that earlier calls left on them.
 */
using System;
using System.Collections.Generic;
using SELSARO.SYDAFEN.Common.Util;

using SELSARO.SYDAFEN.Common.Enum;

namespace SELSARO.SYDAFEN.DataAccess
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;
    using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.SystemFramework.UserException;

    /// <summary>
    /// Each method that uses the shared adapter first checks that the adapter is not null and
    /// throws ObjectDisposedException if it is. The state-list queries and the delete helpers build
    /// their own SQL text and do not touch the shared adapter.
    /// </summary>
    public class ConsolidateInstanceAccess : AccessBase
    {
        #region  私有成员

        /// <summary>
        /// Parameter names for stored procedures and for the SQL text built below. SqlClient binds
        /// parameters by name, so each name must match the one the procedure declares or the one
        /// spelled in the generated SQL.
        /// </summary>
        private const string ID = "@ID";
        private const string SORT_ID = "@SortID";
        private const string SORT_NAME = "@SortName";
        private const string SAMPLE_ID = "@SampleID";
        private const string SAMPLE_NAME = "@SampleName";
        private const string SAMPLE_TYPE = "@SampleType";
        private const string DURING = "@During";
        private const string DURINGINPAGE = "@DuringInPage";
        private const string FATHERFIRM_CODE = "@FatherFirmCode";
        private const string FATHERFIRM_NAME = "@FatherFirmName";
        private const string FIRM_SORT_ID = "@FirmSortID";
        private const string FIRM_SORT_VERSION_ID = "@FirmSortVersionID";
        private const string IF_ELIMINATIONRELATE = "@IfEliminationRelate";
        private const string IF_CONSOLIDATED = "@IfConsolidated";
        private const string IF_RATE = "@IfRate";
        private const string INSTANCE_STAMP = "@InstanceStamp";

        private const string INSTANCE_ID = "@InstanceID";
        private const string JOINFIRM_CODE = "@JoinFirmCode";
        private const string JOINFIRM_NAME = "@JoinFirmName";
        private const string REPROTFIRM_STAMP = "@ReportFirmStamp";

        //多版本财务处理
        private const string CONSOLIDATE_INSTANCE_ID = "@ConsolidateInstanceID";
        private const string VERSION = "@Version";
        private const string VERSION1 = "@Version1";
        private const string VERSION2 = "@Version2";
        private const string VERSION3 = "@Version3";
        private const string VERSION4 = "@Version4";
        private const string VERSION5 = "@Version5";
        private const string TYPE_VALUE = "@TypeValue";
        private const string USER_CODE = "@UserCodeList";
        private const string TYPE = "@Type";

        public const string BRANCHCODE = "@BranchCode";
        public const string BRANCHNAME = "@BranchName";

        /// <summary>
        /// Same parameter text as REPROTFIRM_STAMP. The son-table parameter builders use this
        /// constant, so both names reach the same procedure parameter.
        /// </summary>
        private const string REPORTFIRMSTAMP = "@ReportFirmStamp";

        private const string FIRM_CODE = "@FirmCode";


        /// <summary>
        /// Codes passed to CommonException. The first is used when a private connection string
        /// cannot be resolved. The second is used when the caller's instance stamp differs from the
        /// stored one, or when the stamped delete removes no row.
        /// </summary>
        private const int ERROR_CONNECTTOPRIVATEDB = 0x804;
        private const int ERROR_TIMESTAMP = 0x430;

        /// <summary>
        /// Shared by every select, insert and son-update method in this class. Its Table and Table1
        /// mappings send the first and second result sets of one Fill into the head table and the
        /// child table.
        /// </summary>
        private SqlDataAdapter adapter;
        private SqlDataAdapter adapter_main;
        private SqlDataAdapter adapter_son;

        /// <summary>
        /// Built lazily, cached, and created without a connection. Every caller assigns Connection
        /// and, when writing, Transaction before use, because the values left over from an earlier
        /// call belong to another connection.
        /// </summary>
        private SqlCommand insertCommand_main;
        private SqlCommand insertCommand_son;
        private SqlCommand updateCommand_main;
        private SqlCommand updateCommand_son;

        #endregion

        #region 公开方法
        /// <summary>
        /// Hands the account connection string to the base class. Every private-database connection
        /// and every helper access object below is created from GetAccConnStr.
        /// </summary>
        public ConsolidateInstanceAccess(string AccConnStr)
            : base(AccConnStr)
        {
            this.adapter = new SqlDataAdapter();
            // SqlDataAdapter names the result sets of a batch Table, Table1 and so on. With these
            // mappings, a procedure that returns head rows and then child rows fills both tables
            // in one Fill call.
            this.adapter.TableMappings.Add("Table", "ConsolidateInstance");
            this.adapter.TableMappings.Add("Table1", "ConsolidateInstanceSon");

            this.adapter_main = new SqlDataAdapter();
            this.adapter_main.TableMappings.Add("Table", "ConsolidateInstance");

            this.adapter_son = new SqlDataAdapter();
            this.adapter_son.TableMappings.Add("Table1", "ConsolidateInstanceSon");
        }
        /// <summary>
        /// Fills FatherFirmName on head rows and JoinFirmName on child rows. It looks up each
        /// code's cComAbbName in the Company table returned by FirmAccess.GetFirmsByCodeList. With
        /// exactly one head row, one lookup over the join codes is made. With several head rows,
        /// father codes and join codes are looked up separately. With no head rows, nothing
        /// changes. The passed data set is changed in place and also returned.
        /// </summary>
        public ConsolidateInstanceData GetFirmName(ConsolidateInstanceData instanceData)
        {
            DataTable instanceTble = instanceData.Tables["ConsolidateInstance"];
            DataTable instanceSonTable = instanceData.Tables["ConsolidateInstanceSon"];
            int rowCount = instanceTble.Rows.Count;
            int instanceSonRowCount = instanceSonTable.Rows.Count;
            if (1 == rowCount)
            {
                // Builds a comma-separated list. For example, child codes A1 and B2 give "A1,B2,"
                // and the following line removes the trailing comma to leave "A1,B2".
                string joinFirmString = "";
                for (int i = 0; i < instanceSonRowCount; i++)
                {
                    joinFirmString += SYDAFENString.ToString(instanceSonTable.Rows[i]["JoinFirmCode"]) + ",";
                }
                // The length guard keeps an empty child table at an empty string, because Remove
                // with start index -1 would throw.
                if (joinFirmString.Length > 0) joinFirmString = joinFirmString.Remove(joinFirmString.Length - 1, 1);

                FirmData rd = new FirmData();
                FirmAccess fa = new FirmAccess(base.GetAccConnStr());
                // The finally block disposes the FirmAccess even when the lookup throws, so its
                // resources are released before the exception leaves this method.
                try
                {
                    rd = fa.GetFirmsByCodeList(joinFirmString);                    
                }
                finally
                {
                    if (fa != null) fa.Dispose();
                }

                // cComCode and cComAbbName of this table are the code and short-name columns that
                // are matched and copied below.
                DataTable dt = rd.Tables["Company"];

                // In this branch only row 0 exists. Its father code is compared with every company
                // returned for the join-code list.
                string fatherFirmStr = SYDAFENString.ToString(instanceTble.Rows[0]["FatherFirmCode"]);
                //为fatherFirm赋firmName
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string s = SYDAFENString.ToString(dt.Rows[i]["cComCode"]);
                    string f = SYDAFENString.ToString(dt.Rows[i]["cComAbbName"]);
                    
                    // The father code is matched only against companies returned for the join
                    // codes. FatherFirmName is therefore set only when that lookup also returned
                    // the father's code. Otherwise the existing value stays.
                    if (s.Equals(fatherFirmStr))
                    {
                        instanceTble.Rows[0]["FatherFirmName"] = f;
                    }

                    //为joinFirm赋值
                    for (int j = 0; j < instanceSonRowCount; j++)
                    {
                        string jfString = SYDAFENString.ToString(instanceSonTable.Rows[j]["JoinFirmCode"]);
                        if (object.Equals(jfString, s))
                        {
                            instanceSonTable.Rows[j]["JoinFirmName"] = f;
                            break;
                        }
                    }
                }
            }
            //如果汇总范围中有多个公司
            if (1 < rowCount)
            {
                // With several head rows, the father codes of all head rows and the join codes of
                // all child rows go into two separate lists. For example, fathers F1 and F2 give
                // "F1,F2" after trimming.
                string fatherFirmString = "";
                string joinFirmString = "";
                for (int i = 0; i < rowCount; i++)
                {
                    fatherFirmString += SYDAFENString.ToString(instanceTble.Rows[i]["FatherFirmCode"]) + ",";
                }
                for (int i = 0; i < instanceSonRowCount; i++)
                {
                    joinFirmString += SYDAFENString.ToString(instanceSonTable.Rows[i]["JoinFirmCode"]) + ",";
                }
                if (fatherFirmString.Length > 0) fatherFirmString = fatherFirmString.Remove(fatherFirmString.Length - 1, 1);
                if (joinFirmString.Length > 0) joinFirmString = joinFirmString.Remove(joinFirmString.Length - 1, 1);

                FirmData fatherFirmData = new FirmData();
                FirmData joinFirmData = new FirmData();
                FirmAccess fa = new FirmAccess(base.GetAccConnStr());
                try
                {
                    // Both lookups share one FirmAccess, which is disposed once after both
                    // lookups, in finally.
                    fatherFirmData = fa.GetFirmsByCodeList(fatherFirmString);
                    joinFirmData = fa.GetFirmsByCodeList(joinFirmString);
                }
                finally
                {
                    if (fa != null) fa.Dispose();
                }

                DataTable fatherFirmTable = fatherFirmData.Tables["Company"];
                DataTable joinFirmTable = joinFirmData.Tables["Company"];
                // Each head row takes the short name of the first Company row whose code equals
                // its FatherFirmCode. Rows with no match keep their current value.
                for (int i = 0; i < rowCount; i++)
                {
                    string s = SYDAFENString.ToString(instanceTble.Rows[i]["FatherFirmCode"]);
                    //为FatherFirm赋name
                    for (int j = 0; j < fatherFirmTable.Rows.Count; j++)
                    {
                        string compCode = SYDAFENString.ToString(fatherFirmTable.Rows[j]["cComCode"]);
                        if (object.Equals(compCode, s))
                        {
                            string compAbbName = SYDAFENString.ToString(fatherFirmTable.Rows[j]["cComAbbName"]);
                            instanceTble.Rows[i]["FatherFirmName"] = compAbbName;
                            break;
                        }
                    }
                }

                //为JoinFirms赋name
                for (int j = 0; j < instanceSonRowCount; j++)
                {
                    // Unlike the single-head branch, this loop is per child row, so every child
                    // row with a matching code is named, including duplicates.
                    string fString = SYDAFENString.ToString(instanceSonTable.Rows[j]["JoinFirmCode"]);
                    for (int k = 0; k < joinFirmTable.Rows.Count; k++)
                    {
                        string freeString = SYDAFENString.ToString(joinFirmTable.Rows[k]["cComCode"]);
                        if (object.Equals(freeString, fString))
                        {
                            string playfulGame = SYDAFENString.ToString(joinFirmTable.Rows[k]["cComAbbName"]);
                            instanceSonTable.Rows[j]["JoinFirmName"] = playfulGame;
                            break;
                        }
                    }
                }
            }
            return instanceData;
        }

        /// <summary>
        /// Writes a display text into DuringInPage for every head row, built from During and
        /// SampleType. During is split on '-': the first part is the year, the second the month,
        /// and the third the day. For example, type S with "yyyy-07" gives "yyyy年3季度". Types other
        /// than Y, H, S, M and D leave DuringInPage unchanged. H, S and M need at least two parts,
        /// and D needs three, or the array index throws.
        /// </summary>
        public ConsolidateInstanceData DealPeriod(ConsolidateInstanceData instanceData)
        {
            DataTable instanceTble = instanceData.Tables["ConsolidateInstance"];
            int rowCount = instanceTble.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                string during = SYDAFENString.ToString(instanceTble.Rows[i]["During"]);
                string sampleType = SYDAFENString.ToString(instanceTble.Rows[i]["SampleType"]);
                // For example, "yyyy-04-15" splits into three parts. A During with no '-' gives a
                // single part, which is enough only for type Y.
                string[] array = during.Split('-');
                //按年
                if (sampleType.Equals("Y"))
                {
                    instanceTble.Rows[i]["DuringInPage"] = array[0] + "年";
                }
                //按半年
                if (sampleType.Equals("H"))
                {
                    // Only a second part of 1 or 01 means the first half. Any other value, for
                    // example 07, gives the second half.
                    if (array[1].Equals("1") || array[1].Equals("01")) instanceTble.Rows[i]["DuringInPage"] = array[0] + "年上半年";
                    else instanceTble.Rows[i]["DuringInPage"] = array[0] + "年下半年";
                }
                //季度系统
                if (sampleType.Equals("S"))
                {
                    // The second part is read as the quarter's first month: 1, 4 and 7 map to
                    // quarters 1 to 3. Every other value, such as 10 or an unexpected 05, maps to
                    // quarter 4.
                    if (array[1].Equals("1") || array[1].Equals("01")) instanceTble.Rows[i]["DuringInPage"] = array[0] + "年1季度";
                    else if (array[1].Equals("4") || array[1].Equals("04")) instanceTble.Rows[i]["DuringInPage"] = array[0] + "年2季度";
                    else if (array[1].Equals("7") || array[1].Equals("07")) instanceTble.Rows[i]["DuringInPage"] = array[0] + "年3季度";
                    else instanceTble.Rows[i]["DuringInPage"] = array[0] + "年4季度";
                }
                //按月
                if (sampleType.Equals("M"))
                {
                    // The month text is copied as given, so "03" stays "03月" and "3" stays "3月".
                    instanceTble.Rows[i]["DuringInPage"] = array[0] + "年" + array[1] + "月";
                }
                //按日
                if (sampleType.Equals("D"))
                {
                    instanceTble.Rows[i]["DuringInPage"] = array[0] + "年" + array[1] + "月" + array[2] + "日";
                }
            }
            return instanceData;
        }

        /// <summary>
        /// Adds the head-insert parameters and binds each one to a ConsolidateInstance column
        /// through SourceColumn. DataAdapter.Update then copies each Added row's values into the
        /// parameters. A flag other than "insert" adds nothing and returns the command as it was.
        /// </summary>
        private SqlCommand AddSqlParam_main(SqlCommand command, string flag)
        {
            SqlParameterCollection it = command.Parameters;
            if (flag.Equals("insert")) //insert..
            {
                it.Add(new SqlParameter(SAMPLE_ID, SqlDbType.Int));
                it.Add(new SqlParameter(SORT_ID, SqlDbType.Int));
                it.Add(new SqlParameter(DURING, SqlDbType.NVarChar, 40));
                // Firm codes are NVarChar(4) and names NVarChar(20), the same sizes
                // AddSqlParam_son declares for join firms.
                it.Add(new SqlParameter(FATHERFIRM_CODE, SqlDbType.NVarChar, 4));
                it.Add(new SqlParameter(FATHERFIRM_NAME, SqlDbType.NVarChar, 20));
                it.Add(new SqlParameter(IF_ELIMINATIONRELATE, SqlDbType.NChar, 1));
                it.Add(new SqlParameter(IF_CONSOLIDATED, SqlDbType.NChar, 1));
                it.Add(new SqlParameter(IF_RATE, SqlDbType.NChar, 1));
                it.Add(new SqlParameter(FIRM_SORT_ID, SqlDbType.Int));
                it.Add(new SqlParameter(FIRM_SORT_VERSION_ID, SqlDbType.Int));
                it[SAMPLE_ID].SourceColumn = "SampleID";
                it[SORT_ID].SourceColumn = "SortID";
                it[DURING].SourceColumn = "During";
                it[FATHERFIRM_CODE].SourceColumn = "FatherFirmCode";
                it[FATHERFIRM_NAME].SourceColumn = "FatherFirmName";
                it[IF_ELIMINATIONRELATE].SourceColumn = "IfEliminationRelate";
                it[IF_CONSOLIDATED].SourceColumn = "IfConsolidated";
                it[IF_RATE].SourceColumn = "IfRate";
                it[FIRM_SORT_ID].SourceColumn = "FirmSortID";
                it[FIRM_SORT_VERSION_ID].SourceColumn = "FirmSortVersionID";
            }
            return command;
        }
        private SqlCommand AddSqlParam_son(SqlCommand command, string flag)
        {
            SqlParameterCollection it = command.Parameters;
            it.Add(new SqlParameter(INSTANCE_ID, SqlDbType.Int));
            it[INSTANCE_ID].SourceColumn = "InstanceID";
            if (flag.Equals("insert")) //insert
            {
                it.Add(new SqlParameter(JOINFIRM_CODE, SqlDbType.NVarChar, 4));
                it.Add(new SqlParameter(JOINFIRM_NAME, SqlDbType.NVarChar, 20));
                it.Add(new SqlParameter(REPORTFIRMSTAMP, SqlDbType.NVarChar, 128));
                it[JOINFIRM_CODE].SourceColumn = "JoinFirmCode";
                it[JOINFIRM_NAME].SourceColumn = "JoinFirmName";
                it[REPORTFIRMSTAMP].SourceColumn = "ReportFirmStamp";
            }
            if (flag.Equals("update")) //update
            {
                it.Add(new SqlParameter(JOINFIRM_CODE, SqlDbType.NVarChar, 4));
                it.Add(new SqlParameter(JOINFIRM_NAME, SqlDbType.NVarChar, 20));
                it[JOINFIRM_CODE].SourceColumn = "JoinFirmCode";
                it[JOINFIRM_NAME].SourceColumn = "JoinFirmName";
            }
            return command;
        }

        /// <summary>
        /// Resolves the private connection string for a firm code and wraps it in an unopened
        /// SqlConnection. Any failure during the lookup becomes a CommonException with
        /// ERROR_CONNECTTOPRIVATEDB. The original exception is not attached to it. The caller owns
        /// the returned connection.
        /// </summary>
        private SqlConnection GetPrivateDBConnect(string firmCode)
        {
            SqlConnection conn;
            try
            {
                // The using block disposes the DBConnString helper before the connection is
                // returned. Only the string it produced is kept.
                using (DBConnString dcs = new DBConnString(this.GetAccConnStr()))
                {
                    string cnnstr = dcs.GetPrivateCnnStrByFirmCode(firmCode);
                    conn = new SqlConnection(cnnstr);
                }
            }
            catch (System.Exception)
            {
                SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ce = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException(ERROR_CONNECTTOPRIVATEDB);
                throw ce;
            }
            return conn;
        }

        /// <summary>
        /// Same as GetPrivateDBConnect, but the database is chosen by sample ID. Most methods here
        /// use this variant, because the sample ID decides which private database holds the
        /// instance tables.
        /// </summary>
        private SqlConnection GetPrivateDBConnect_Sample(int sampleID)
        {
            SqlConnection conn;
            try
            {
                using (DBConnString dcs = new DBConnString(this.GetAccConnStr()))
                {
                    string cnnstr = dcs.GetPrivateCnnStrBySampleID(sampleID);
                    conn = new SqlConnection(cnnstr);
                }
            }
            catch (System.Exception)
            {
                SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ce = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException(ERROR_CONNECTTOPRIVATEDB);
                throw ce;
            }
            return conn;
        }
        /// <summary>
        /// Loads one instance by ID with HB_SORT_GetConsolidateInstanceByID. The head and child
        /// result sets go into their mapped tables, and DealPeriod then fills DuringInPage.
        /// sampleID goes through int.Parse, so non-numeric text throws FormatException before any
        /// query is sent.
        /// </summary>
        public ConsolidateInstanceData GetConsolidateInstanceByID(string sampleID, string instanceID)
        {
            if (this.adapter == null)
            {
                throw new System.ObjectDisposedException(this.GetType().FullName);
            }
            ConsolidateInstanceData instanceData = new ConsolidateInstanceData();

            int intInstanceID = SYDAFENString.GetInt(instanceID);

            // A fresh command replaces the shared adapter's SelectCommand. Parameters and
            // connections from an earlier call therefore do not carry into this one.
            this.adapter.SelectCommand = AccessBase.CreateSqlCommand();
            this.adapter.SelectCommand.Connection = GetPrivateDBConnect_Sample(int.Parse(sampleID));
            this.adapter.SelectCommand.CommandText = "HB_SORT_GetConsolidateInstanceByID";
            this.adapter.SelectCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter parameter1 = new SqlParameter(ID, SqlDbType.Int);
            this.adapter.SelectCommand.Parameters.Add(parameter1);
            this.adapter.SelectCommand.Parameters[ID].Value = intInstanceID;

            try
            {
                // Fill opens the closed connection and closes it again itself. The close checks in
                // catch and finally matter only if the connection was left open.
                this.adapter.Fill(instanceData);
                instanceData = this.DealPeriod(instanceData);

                return instanceData;
            }
            catch (Exception e)
            {
                if (ConnectionState.Closed != this.adapter.SelectCommand.Connection.State)
                {
                    this.adapter.SelectCommand.Connection.Close();
                }

                throw e;
            }
            finally
            {
                if (ConnectionState.Closed != this.adapter.SelectCommand.Connection.State)
                {
                    this.adapter.SelectCommand.Connection.Close();
                }
            }

        }

        /// <summary>
        /// Same pattern as GetConsolidateInstanceByID, but all instances of one sort are returned
        /// through HB_SORT_GetConsolidateInstanceListBySortID. Every returned row gets its
        /// DuringInPage text.
        /// </summary>
        public ConsolidateInstanceData GetConsolidateInstanceListBySortID(string sampleID, string sortID)
        {

            if (this.adapter == null)
            {
                throw new System.ObjectDisposedException(this.GetType().FullName);
            }
            //dataset->instanceDataSet
            ConsolidateInstanceData instanceData = new ConsolidateInstanceData();

            int intSortID = SYDAFENString.GetInt(sortID);
            //初始化adapter
            this.adapter.SelectCommand = AccessBase.CreateSqlCommand();
            this.adapter.SelectCommand.Connection = GetPrivateDBConnect_Sample(int.Parse(sampleID));
            this.adapter.SelectCommand.CommandText = "HB_SORT_GetConsolidateInstanceListBySortID";
            this.adapter.SelectCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter parameter1 = new SqlParameter(SORT_ID, SqlDbType.Int);
            this.adapter.SelectCommand.Parameters.Add(parameter1);
            this.adapter.SelectCommand.Parameters[SORT_ID].Value = intSortID;

            try
            {
                this.adapter.Fill(instanceData);
                instanceData = this.DealPeriod(instanceData);
                return instanceData;
            }
            catch (Exception e)
            {
                if (ConnectionState.Closed != this.adapter.SelectCommand.Connection.State)
                {
                    this.adapter.SelectCommand.Connection.Close();
                }

                throw e;
            }
            finally
            {
                if (ConnectionState.Closed != this.adapter.SelectCommand.Connection.State)
                {
                    this.adapter.SelectCommand.Connection.Close();
                }
            }
        }

        

        /// <summary>
        /// Builds the head-insert command once and caches it in insertCommand_main. Later calls
        /// reuse the same parameter set and change only Connection and Transaction.
        /// </summary>
        private SqlCommand GetInsertCommand_main()
        {
            if (this.insertCommand_main == null)
            {
                this.insertCommand_main = AccessBase.CreateSqlCommand();
                this.insertCommand_main.CommandText = "HB_SORT_InsertConsolidateInstance_main";
                this.insertCommand_main.CommandType = CommandType.StoredProcedure;
                this.AddSqlParam_main(this.insertCommand_main, "insert");
            }
            return this.insertCommand_main;
        }

        /// <summary>
        /// Cached child-insert command. It is shared by InsertConsolidateInstance and
        /// UpdateConsolidateInstance, and each of them reassigns its Connection and Transaction
        /// before running it.
        /// </summary>
        private SqlCommand GetInsertCommand_son()
        {
            if (this.insertCommand_son == null)
            {
                this.insertCommand_son = AccessBase.CreateSqlCommand();
                this.insertCommand_son.CommandText = "HB_SORT_InsertConsolidateInstance_son";
                this.insertCommand_son.CommandType = CommandType.StoredProcedure;
                this.AddSqlParam_son(this.insertCommand_son, "insert");
            }
            return this.insertCommand_son;
        }

        ///<summary>
        ///	插入合并节点
        ///</summary>
        public Boolean InsertConsolidateInstance(String sampleID, ConsolidateInstanceData instanceData)
        {
            if (this.adapter == null)
            {
                throw new System.ObjectDisposedException(this.GetType().FullName);
            }

            // Head rows and then child rows are inserted in one transaction on one private
            // connection. Between the two Update calls, the adapter's InsertCommand is switched
            // from the head command to the child command. SqlClient refuses to run a command on a
            // connection with a pending local transaction unless the command carries that
            // transaction, so Transaction is set on each command.
            SqlTransaction sqlTransaction = null;
            SqlConnection conn = GetPrivateDBConnect_Sample(Int32.Parse(sampleID));
            insertCommand_main = GetInsertCommand_main();
            insertCommand_son = GetInsertCommand_son();
            this.adapter.InsertCommand = insertCommand_main;
            this.adapter.InsertCommand.Connection = conn;

            try
            {
                conn.Open();
                sqlTransaction = conn.BeginTransaction();
                this.adapter.InsertCommand.Transaction = sqlTransaction;
                // Update runs InsertCommand for each Added row of the named table. Unchanged rows
                // are skipped. A Modified or Deleted row would need an UpdateCommand or
                // DeleteCommand, which this adapter does not have here.
                this.adapter.Update(instanceData, "ConsolidateInstance");
                this.adapter.InsertCommand = insertCommand_son;
                this.adapter.InsertCommand.Connection = conn;
                this.adapter.InsertCommand.Transaction = sqlTransaction;
                this.adapter.Update(instanceData, "ConsolidateInstanceSon");
                // Commit comes only after both tables were sent, so a failure in the child inserts
                // also undoes the head inserts.
                sqlTransaction.Commit();
            }
            catch (Exception e)
            {
                // If Open or BeginTransaction throws, sqlTransaction is still null and there is
                // nothing to roll back, so the original error is rethrown.
                if (sqlTransaction != null) sqlTransaction.Rollback();
                throw e;
            }
            finally
            {
                // InsertCommand now holds the child command, but it uses the same conn, so this
                // closes the connection that was opened above.
                if (ConnectionState.Closed != this.adapter.InsertCommand.Connection.State)
                {
                    this.adapter.InsertCommand.Connection.Close();
                }
            }
            // When row errors remain, the first error row of each table has its errors cleared and
            // false is returned without AcceptChanges, so the rows stay Added. Otherwise
            // AcceptChanges marks every row Unchanged, and true is returned.
            if (instanceData.HasErrors)
            {
                instanceData.Tables["ConsolidateInstance"].GetErrors()[0].ClearErrors();
                instanceData.Tables["ConsolidateInstanceSon"].GetErrors()[0].ClearErrors();
                return false;
            }
            else
            {
                instanceData.AcceptChanges();
                return true;
            }
        }

        /// <summary>
        /// Creates a new, uncached stored-procedure command on the given connection. Callers must
        /// still set Transaction once a transaction is open on that connection.
        /// </summary>
        private SqlCommand GetCommand(string ProcedureName, SqlConnection cnn)
        {
            SqlCommand cmd;
            cmd = AccessBase.CreateSqlCommand();
            cmd.Connection = cnn;
            cmd.CommandText = ProcedureName;
            cmd.CommandType = CommandType.StoredProcedure;
            return cmd;
        }

        /// <summary>
        /// Rewrites an instance's child rows from work-parameter data. The first
        /// ConsolidateWorkPara row supplies the sample, instance, sort, version and period. Every
        /// ConsolidateWorkParaSon row becomes a new child row. In one private transaction, the
        /// existing child rows are deleted, the instance version is set, and the new child rows are
        /// inserted. The method returns true or throws.
        /// </summary>
        public Boolean UpdateConsolidateInstance(ConsolidateWorkParaData workData)
        {
            SqlDataAdapter sonAdapter = new SqlDataAdapter();
            //参数所在表
            DataTable dataTable_workPara = workData.Tables["ConsolidateWorkPara"];

            //获得InstanceID等参数
            string strSampleID = SYDAFENString.ToString(dataTable_workPara.Rows[0]["SampleID"]);
            // Only row 0 of ConsolidateWorkPara is read. An empty table throws before any
            // connection is created.
            string instanceID = SYDAFENString.ToString(dataTable_workPara.Rows[0]["InstanceID"]);
            string sortID = SYDAFENString.ToString(dataTable_workPara.Rows[0]["SortID"]);
            int firmSortVersionID = SYDAFENString.ToInt(dataTable_workPara.Rows[0]["FirmSortVersionID"]);
            int intSortID = SYDAFENString.ToInt(sortID);
            string instanceStamp = SYDAFENString.ToString(dataTable_workPara.Rows[0]["InstanceStamp"]);

            //定义二级表datatable
            ConsolidateInstanceData instanceData = new ConsolidateInstanceData();
            DataTable dtHeadTable = instanceData.Tables["ConsolidateInstance"];
            
            ///处理head表
            DataRow headTable_Row = dtHeadTable.NewRow();
            // int.Parse throws FormatException for non-numeric instance or sample IDs, before any
            // connection is opened.
            headTable_Row["ID"] = int.Parse(instanceID);
            headTable_Row["SampleID"] = int.Parse(strSampleID);
            headTable_Row["SortID"] = intSortID;
            headTable_Row["FirmSortID"] = firmSortVersionID;
            headTable_Row["FirmSortVersionID"] = firmSortVersionID;
            headTable_Row["During"] = dataTable_workPara.Rows[0]["During"];
            headTable_Row["FatherFirmCode"] = dataTable_workPara.Rows[0]["FatherFirmCode"];
            headTable_Row["FatherFirmCode"] = dataTable_workPara.Rows[0]["FatherFirmCode"];
            dtHeadTable.Rows.Add(headTable_Row);

            ///处理Son表
            DataTable dataTable_son = instanceData.Tables["ConsolidateInstanceSon"];
            // Each work row becomes an Added row in ConsolidateInstanceSon. That Added state is
            // what makes sonAdapter.Update send it through the insert command.
            foreach (DataRow dataRow_temp in workData.Tables["ConsolidateWorkParaSon"].Rows)
            {
                DataRow dataRow_son = dataTable_son.NewRow();
                dataRow_son["InstanceID"] = instanceID;
                dataRow_son["JoinFirmCode"] = dataRow_temp["JoinFirmCode"];
                dataRow_son["JoinFirmName"] = dataRow_temp["JoinFirmName"];
                dataRow_son["ReportFirmStamp"] = dataRow_temp["ReportFirmStamp"];
                dataTable_son.Rows.Add(dataRow_son);
            }
            //准备数据
            SqlTransaction sqlTransactionNew = null;
            SqlTransaction sqlTransactionPri = null;
            int sampleID = SYDAFENString.GetInt(strSampleID);
            SqlConnection connPrivate = GetPrivateDBConnect_Sample(sampleID);
            SqlConnection connAccount = new SqlConnection(GetAccConnStr());


            // The cached child-insert command is shared with InsertConsolidateInstance. It is
            // pointed at this call's private connection here, and at its transaction inside try.
            insertCommand_son = GetInsertCommand_son();
            sonAdapter.InsertCommand = insertCommand_son;
            sonAdapter.InsertCommand.Connection = connPrivate;
            //account中数据库更新语句
            SqlCommand updateFirmSortCommand = GetCommand("HB_SORT_UpdateWorkParaByInstanceID", connAccount);
            SqlParameter firmSortVersionIDParam = updateFirmSortCommand.Parameters.Add(FIRM_SORT_VERSION_ID, SqlDbType.Int);
            SqlParameter instanceIDParamNew = updateFirmSortCommand.Parameters.Add(INSTANCE_ID, SqlDbType.Int);
            firmSortVersionIDParam.Value = firmSortVersionID;
            instanceIDParamNew.Value = instanceID;

            //节点归属公司变更删除节点前驱数据库中的以前归属单位数据的sql语句
            int intInstanceID = SYDAFENString.ToInt(instanceID);
            string type = SYDAFENString.ToString(dataTable_workPara.Rows[0]["During"]);



            // Removes every child row of the instance before the new set is inserted. Afterwards
            // the instance holds exactly the rows from the work data, not the old rows plus the
            // new ones.
            SqlCommand deleteDataInPrivateDBCommand = GetCommand("HB_SORT_DeleteConsolidateInstance_son", connPrivate);
            SqlParameter instanceIDParam = deleteDataInPrivateDBCommand.Parameters.Add(INSTANCE_ID, SqlDbType.Int);
            instanceIDParam.Value = intInstanceID;
            // Writes firmSortVersionID onto the instance in the private database. It runs in the
            // same transaction as the child delete and insert, so the version and the child rows
            // change together.
            SqlCommand updatePrivateVersionInInstanceCommand = GetCommand("HB_SORT_Set_ConsolidateInstance_Version", connPrivate);
            SqlParameter updatePrivateVersionInInstanceCommand_version = updatePrivateVersionInInstanceCommand.Parameters.Add(FIRM_SORT_VERSION_ID, SqlDbType.Int);
            SqlParameter updatePrivateVersionInInstanceCommand_instanceID = updatePrivateVersionInInstanceCommand.Parameters.Add(INSTANCE_ID, SqlDbType.Int);
            updatePrivateVersionInInstanceCommand_version.Value = firmSortVersionID;
            updatePrivateVersionInInstanceCommand_instanceID.Value = instanceID;
            try
            {
                connPrivate.Open();
                connAccount.Open();
                // Each connection gets its own local transaction. Every private-database command
                // below must be given sqlTransactionNew, or SqlClient rejects it.
                sqlTransactionNew = connPrivate.BeginTransaction();
                sqlTransactionPri = connAccount.BeginTransaction();
                deleteDataInPrivateDBCommand.Transaction = sqlTransactionNew;
                deleteDataInPrivateDBCommand.ExecuteNonQuery();//删除del归属公司变更不用的数据
                updatePrivateVersionInInstanceCommand.Transaction = sqlTransactionNew;
                updatePrivateVersionInInstanceCommand.ExecuteNonQuery();
                sonAdapter.InsertCommand.Transaction = sqlTransactionNew;
                // The local adapter has no table mappings, but Update names the table explicitly,
                // so only ConsolidateInstanceSon rows are inserted.
                sonAdapter.Update(instanceData, "ConsolidateInstanceSon");
                sqlTransactionPri.Commit();
                sqlTransactionNew.Commit();
            }
            catch (Exception e) {
                // If Open throws first, a transaction is still null and is not rolled back.
                // Both connections are closed in finally.
                if (sqlTransactionNew != null) sqlTransactionNew.Rollback();
                if (sqlTransactionPri != null) sqlTransactionPri.Rollback();
                throw e;
            }
            finally
            {
                // deleteDataInPrivateDBCommand uses connPrivate, so this closes the private
                // connection. The account connection is disposed on the next line whether or not
                // it was opened.
                if (ConnectionState.Closed != deleteDataInPrivateDBCommand.Connection.State)
                {
                    deleteDataInPrivateDBCommand.Connection.Close();
                }
                connAccount.Dispose();
            }

            return true;
        }



        /// <summary>
        /// 删除company为firmCode的数据
        /// </summary>
        /// <param name="firmCode">公司的代码</param>
        /// <param name="sampleID">方案ID</param>
        /// <param name="sortID">节点ID</param>
        /// <param name="instanceID">合并数据实例ID</param>
        /// <returns></returns>
        /// <param name="period">期间</param>
        /// <param name="timeStamp">时间戳</param>
        public Boolean DeleteConsolidateInstance(string firmCode, string sampleID, string sortID, string instanceID,
            string period, string timeStamp)
        {
            //时戳比较
            if (!JudgeTimeStamp(sampleID, instanceID, timeStamp))
            {
                // JudgeTimeStamp reloads the instance and compares its stored InstanceStamp with
                // timeStamp. A missing instance or a different stamp stops the delete here, before
                // any connection is created.
                SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ce = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException(ERROR_TIMESTAMP);
                throw ce;
            }

            int intSampleID = SYDAFENString.ToInt(sampleID);
            int intInstanceID = SYDAFENString.ToInt(instanceID);
            int intSortID = SYDAFENString.ToInt(sortID);

            //准备数据库连接
            SqlConnection deletePrivateConn = GetPrivateDBConnect_Sample(intSampleID);
            SqlConnection updatePrivateVersionInInstanceConn = GetPrivateDBConnect_Sample(intSampleID);
            SqlConnection connAccount = new SqlConnection(GetAccConnStr());

            //删除数据库事务
            SqlTransaction deleteConsolidateInstance = null;
            //修改primary数据库事务
            SqlTransaction updateFirmSortTransaction = null;
            //删除除版本数据库事务
            SqlTransaction sqlTransactionStage2 = null;


            //前驱，删除指向传入节点的排除关系凭证的sql语句
            string deleteEliminationVoucherSqlString = GetDeleteEliminationVoucherSqlString(sampleID);
            // The voucher SQL has the sample ID written into its table names. The instance ID and
            // the firm code are bound as parameters, and a null firm code is sent as an empty
            // string.
            SqlCommand deleteEliminationVoucher = AccessBase.CreateSqlCommand(deleteEliminationVoucherSqlString, updatePrivateVersionInInstanceConn);
            deleteEliminationVoucher.Parameters.AddWithValue(CONSOLIDATE_INSTANCE_ID, instanceID ?? "");
            deleteEliminationVoucher.Parameters.AddWithValue(FIRM_CODE, firmCode ?? "");

            
            //前驱，删除指向传入节点小版本处理规则的sql
            string deleteBalanceDealRuleSqlString = GetDeleteBalanceDealRuleSqlString();
            SqlCommand deleteBalanceDealRule = AccessBase.CreateSqlCommand(deleteBalanceDealRuleSqlString, updatePrivateVersionInInstanceConn);
            deleteBalanceDealRule.Parameters.AddWithValue(SAMPLE_ID, sampleID ?? "");
            deleteBalanceDealRule.Parameters.AddWithValue(INSTANCE_ID, " " + instanceID);
            deleteBalanceDealRule.Parameters.AddWithValue(FIRM_CODE, firmCode ?? "");

            //获取删除指向传入节点的合并数据的sql,多版本
            string deleteSampleConsolidateSqlString = GetDeleteSampleConsolidateSqlString(sampleID,
                VersionHelper.GetVersion(intSortID, VersionEnum.Adjust), VersionHelper.GetVersion(intSortID, VersionEnum.Consolidation),
                VersionHelper.GetVersion(intSortID, VersionEnum.ElimDebit), VersionHelper.GetVersion(intSortID, VersionEnum.ElimLoan),
                VersionHelper.GetVersion(intSortID, VersionEnum.Sum));
            // VersionHelper.GetVersion gives one version number per VersionEnum kind for this
            // sort: Adjust, Consolidation, ElimDebit, ElimLoan and Sum. The five numbers are
            // written into the IN lists of the generated content and surface deletes.
            SqlCommand deleteSampleConsolidate = AccessBase.CreateSqlCommand(deleteSampleConsolidateSqlString, updatePrivateVersionInInstanceConn);
            deleteSampleConsolidate.Parameters.AddWithValue(FIRM_CODE, firmCode ?? "");
            deleteSampleConsolidate.Parameters.AddWithValue(TYPE_VALUE, period ?? "");


            //前驱，删除instance数据
            SqlCommand deleteInstanceInPrivateDBCommand = GetCommand("HB_SORT_DeleteInstanceByInstanceID", deletePrivateConn);
            // The procedure receives the expected stamp as well as the ID. The affected-row count
            // checked below acts as a second stamp check inside the transaction.
            SqlParameter instanceIDParam = deleteInstanceInPrivateDBCommand.Parameters.Add(ID, SqlDbType.Int);
            SqlParameter instanceStampParam = deleteInstanceInPrivateDBCommand.Parameters.Add(INSTANCE_STAMP, SqlDbType.NVarChar, 40);
            instanceIDParam.Value = instanceID;
            instanceStampParam.Value = timeStamp;

            //后驱，删除workpara数据
            SqlCommand updateFirmSortCommand = GetCommand("HB_SORT_DeleteWorkParaByInstanceID", connAccount);
            SqlParameter instanceIDParamNew = updateFirmSortCommand.Parameters.Add(INSTANCE_ID, SqlDbType.Int);
            instanceIDParamNew.Value = instanceID;

            try
            {
                deletePrivateConn.Open();//从这里开始

                //删除合并节点
                deleteConsolidateInstance = deletePrivateConn.BeginTransaction();
                deleteInstanceInPrivateDBCommand.Transaction = deleteConsolidateInstance;
                int recordNumber = deleteInstanceInPrivateDBCommand.ExecuteNonQuery();
                // Zero affected rows is treated as a stamp mismatch. The CommonException thrown
                // here reaches the catch, which rolls back the instance delete before anything
                // else has run.
                if (recordNumber <= 0)//如果为否说明时间戳异常
                {
                    CommonException ce = new CommonException(ERROR_TIMESTAMP);
                    throw ce;
                }

                // The second private connection is opened only after the instance row was deleted.
                // A stamp failure therefore never touches content, vouchers or rules.
                updatePrivateVersionInInstanceConn.Open();
                //删除合并数据
                sqlTransactionStage2 = updatePrivateVersionInInstanceConn.BeginTransaction();
                deleteSampleConsolidate.Transaction = sqlTransactionStage2;
                // Content and surface rows go first, then vouchers, then balance rules. All of
                // them share sqlTransactionStage2, so any failure among them undoes all three.
                deleteSampleConsolidate.ExecuteNonQuery();
                //删除抵销凭证
                deleteEliminationVoucher.Transaction = sqlTransactionStage2;
                deleteEliminationVoucher.ExecuteNonQuery();
                //删除小版本处理规则
                deleteBalanceDealRule.Transaction = sqlTransactionStage2;
                deleteBalanceDealRule.ExecuteNonQuery();

                connAccount.Open();
                //删除workpara数据
                updateFirmSortTransaction = connAccount.BeginTransaction();
                updateFirmSortCommand.Transaction = updateFirmSortTransaction;
                // The work-parameter rows in the account database are deleted last, after every
                // private-database statement has succeeded.
                updateFirmSortCommand.ExecuteNonQuery();

                // Commits follow the order in which the transactions were begun: the instance
                // delete, then the content and voucher deletes, then the account delete.
                deleteConsolidateInstance.Commit();
                sqlTransactionStage2.Commit();
                updateFirmSortTransaction.Commit();

                return true;
            }
            catch (Exception e)
            {
                // Both branches roll back whichever transactions were begun and then rethrow. A
                // stamp CommonException goes through the same path as any other error.
                if (!(e.GetType() == typeof(CommonException)))
                {
                    if (deleteConsolidateInstance != null) deleteConsolidateInstance.Rollback();
                    if (sqlTransactionStage2 != null) sqlTransactionStage2.Rollback();
                    if (updateFirmSortTransaction != null) updateFirmSortTransaction.Rollback();
                    throw e;
                }
                else
                {
                    if (deleteConsolidateInstance != null) deleteConsolidateInstance.Rollback();
                    if (sqlTransactionStage2 != null) sqlTransactionStage2.Rollback();
                    if (updateFirmSortTransaction != null) updateFirmSortTransaction.Rollback();
                    throw e;
                }
            }
            finally
            {
                // Close is allowed on a connection that was never opened. All three connections
                // are closed however far the try block got.
                deletePrivateConn.Close();//到这里结束，一共3个连接

                updatePrivateVersionInInstanceConn.Close();
                connAccount.Close();
            }
        }

        /// <summary>
        /// Cached command for UpdateConsolidateInstanceSon. It runs the child-insert procedure with
        /// the parameter set from AddSqlParam_UpdateSon rather than the one from AddSqlParam_son.
        /// </summary>
        private SqlCommand GetUpdateCommand_son()
        {
            if (this.updateCommand_son == null)
            {
                this.updateCommand_son = AccessBase.CreateSqlCommand();
                this.updateCommand_son.CommandText = "HB_SORT_InsertConsolidateInstance_son";
                this.updateCommand_son.CommandType = CommandType.StoredProcedure;
                this.AddSqlParam_UpdateSon(updateCommand_son);
            }
            return this.updateCommand_son;
        }

        private SqlCommand AddSqlParam_UpdateSon(SqlCommand command)
        {
            SqlParameterCollection it = command.Parameters;
            it.Add(new SqlParameter(INSTANCE_ID, SqlDbType.Int));
            it.Add(new SqlParameter(JOINFIRM_CODE, SqlDbType.NVarChar, 4));
            it.Add(new SqlParameter(JOINFIRM_NAME, SqlDbType.NVarChar, 20));
            it.Add(new SqlParameter(REPORTFIRMSTAMP, SqlDbType.NVarChar, 128));
            it[JOINFIRM_CODE].SourceColumn = "JoinFirmCode";
            it[JOINFIRM_NAME].SourceColumn = "JoinFirmName";
            it[REPORTFIRMSTAMP].SourceColumn = "ReportFirmStamp";
            return command;
        }

        /// <summary>
        /// Replaces an instance's child rows with the Added rows of the work data's
        /// ConsolidateWorkParaSon table. HB_SORT_DeleteConsolidateInstance_son runs first, and then
        /// the inserts go through the shared adapter, all in one private transaction.
        /// </summary>
        public Boolean UpdateConsolidateInstanceSon(string strSampleID, string instanceID, ConsolidateWorkParaData workParaData)
        {

            SqlTransaction sqlTransactionNew = null;
            int nSampleID = int.Parse(strSampleID);
            SqlConnection connNew = GetPrivateDBConnect_Sample(nSampleID);
            this.updateCommand_son = GetUpdateCommand_son();
            // Set once, because the parameter has no SourceColumn. Every row inserted in this call
            // receives this instance ID.
            this.updateCommand_son.Parameters[INSTANCE_ID].Value = instanceID;
            if (this.adapter == null)
            {
                throw new System.ObjectDisposedException(this.GetType().FullName);
            }
            this.adapter.InsertCommand = this.updateCommand_son;
            this.adapter.InsertCommand.Connection = connNew;


            SqlCommand deleteInstanceInPrivateDBCommand = GetCommand("HB_SORT_DeleteConsolidateInstance_son", connNew);
            SqlParameter instanceIDParam = deleteInstanceInPrivateDBCommand.Parameters.Add(INSTANCE_ID, SqlDbType.Int);
            instanceIDParam.Value = instanceID;

            try
            {

                connNew.Open();

                sqlTransactionNew = connNew.BeginTransaction();
                deleteInstanceInPrivateDBCommand.Transaction = sqlTransactionNew;
                deleteInstanceInPrivateDBCommand.ExecuteNonQuery();

                // updateCommand_son is the adapter's InsertCommand, so giving it the transaction
                // enlists every insert made by Update.
                this.updateCommand_son.Transaction = sqlTransactionNew;

                // Only Added rows are inserted. If the work rows were accepted earlier, the delete
                // still runs and the instance is left with no child rows.
                this.adapter.Update(workParaData, "ConsolidateWorkParaSon");
                sqlTransactionNew.Commit();
            }
            catch (Exception e)
            {
                if (sqlTransactionNew != null) sqlTransactionNew.Rollback();
                throw e;
            }
            finally
            {
                if (ConnectionState.Closed != deleteInstanceInPrivateDBCommand.Connection.State)
                {
                    deleteInstanceInPrivateDBCommand.Connection.Close();
                }
            }
            return true;
        }


        /// <summary>
        /// 设置合并状态为未处理状态
        /// </summary>
        /// <param name="strSampleID"></param>
        /// <param name="instanceID"></param>
        /// <returns></returns>
        public Boolean SetIFConsolidateStatus(string strSampleID, string instanceID)
        {

            // Runs HB_SORT_SET_CONSORESULT_STATUS for one instance ID in its own transaction on
            // the sample's private database. It returns true on success, and after a rollback the
            // exception is rethrown.
            SqlTransaction sqlTransactionNew = null;
            int nSampleID = int.Parse(strSampleID);
            SqlConnection connNew = GetPrivateDBConnect_Sample(nSampleID);

            SqlCommand setStatus = GetCommand("HB_SORT_SET_CONSORESULT_STATUS", connNew);
            SqlParameter instanceIDParam = setStatus.Parameters.Add(ID, SqlDbType.Int);
            instanceIDParam.Value = instanceID;

            try
            {

                connNew.Open();

                sqlTransactionNew = connNew.BeginTransaction();
                setStatus.Transaction = sqlTransactionNew;
                setStatus.ExecuteNonQuery();
                sqlTransactionNew.Commit();
            }
            catch (Exception e)
            {
                if (sqlTransactionNew != null) sqlTransactionNew.Rollback();
                throw e;
            }
            finally
            {
                if (ConnectionState.Closed != setStatus.Connection.State)
                {
                    setStatus.Connection.Close();
                }
            }
            return true;
        }

        public ConsolidateInstanceData GetConsolidateInstanceByPeriod(string sampleID, string sortID, string period)
        {

            if (this.adapter == null)
            {
                throw new System.ObjectDisposedException(this.GetType().FullName);
            }
            ConsolidateInstanceData instanceData = new ConsolidateInstanceData();
            int intSampleID = SYDAFENString.GetInt(sampleID);
            int intSortID = SYDAFENString.GetInt(sortID);

            this.adapter.SelectCommand = AccessBase.CreateSqlCommand();
            // The parameter value comes from GetInt, but the connection is chosen with int.Parse.
            // A non-numeric sampleID therefore throws FormatException here.
            this.adapter.SelectCommand.Connection = GetPrivateDBConnect_Sample(int.Parse(sampleID));
            this.adapter.SelectCommand.CommandText = "HB_SORT_GetInstanceByPeriod";
            this.adapter.SelectCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter sampleIDParam = new SqlParameter(SAMPLE_ID, SqlDbType.Int);
            this.adapter.SelectCommand.Parameters.Add(sampleIDParam);
            this.adapter.SelectCommand.Parameters[SAMPLE_ID].Value = intSampleID;

            SqlParameter sortIDParam = new SqlParameter(SORT_ID, SqlDbType.Int);
            this.adapter.SelectCommand.Parameters.Add(sortIDParam);
            this.adapter.SelectCommand.Parameters[SORT_ID].Value = intSortID;

            SqlParameter periodParam = new SqlParameter(DURING, SqlDbType.NVarChar, 40);
            this.adapter.SelectCommand.Parameters.Add(periodParam);
            this.adapter.SelectCommand.Parameters[DURING].Value = period;

            try
            {
                this.adapter.Fill(instanceData);
                instanceData = this.DealPeriod(instanceData);

                return instanceData;
            }
            catch (Exception e)
            {
                if (ConnectionState.Closed != this.adapter.SelectCommand.Connection.State)
                {
                    this.adapter.SelectCommand.Connection.Close();
                }

                throw e;
            }
            finally
            {
                if (ConnectionState.Closed != this.adapter.SelectCommand.Connection.State)
                {
                    this.adapter.SelectCommand.Connection.Close();
                }
            }

        }

        /// <summary>
        /// Same query shape as GetConsolidateInstanceByPeriod, but the private database is chosen
        /// by firmCode and the procedure is HB_SORT_GetInstanceListByPeriod.
        /// </summary>
        public ConsolidateInstanceData GetConsolidateInstanceListByPeriod(string firmCode, string sampleID, string sortID, string period, bool blIncludeSubConsolidation)
        {
            if (this.adapter == null)
            {
                throw new System.ObjectDisposedException(this.GetType().FullName);
            }
            ConsolidateInstanceData instanceData = new ConsolidateInstanceData();
            int intSampleID = SYDAFENString.GetInt(sampleID);
            int intSortID = SYDAFENString.GetInt(sortID);

            this.adapter.SelectCommand = AccessBase.CreateSqlCommand();
            // A firm code that cannot be resolved raises CommonException with
            // ERROR_CONNECTTOPRIVATEDB before any parameter is added.
            this.adapter.SelectCommand.Connection = GetPrivateDBConnect(firmCode);
            this.adapter.SelectCommand.CommandText = "HB_SORT_GetInstanceListByPeriod";
            this.adapter.SelectCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter sampleIDParam = new SqlParameter(SAMPLE_ID, SqlDbType.Int);
            this.adapter.SelectCommand.Parameters.Add(sampleIDParam);
            this.adapter.SelectCommand.Parameters[SAMPLE_ID].Value = intSampleID;

            SqlParameter sortIDParam = new SqlParameter(SORT_ID, SqlDbType.Int);
            this.adapter.SelectCommand.Parameters.Add(sortIDParam);
            this.adapter.SelectCommand.Parameters[SORT_ID].Value = intSortID;

            SqlParameter periodParam = new SqlParameter(DURING, SqlDbType.NVarChar, 40);
            this.adapter.SelectCommand.Parameters.Add(periodParam);
            this.adapter.SelectCommand.Parameters[DURING].Value = period;

            try
            {
                this.adapter.Fill(instanceData);
                instanceData = this.DealPeriod(instanceData);
                return instanceData;
            }
            catch (Exception e)
            {
                if (ConnectionState.Closed != this.adapter.SelectCommand.Connection.State)
                {
                    this.adapter.SelectCommand.Connection.Close();
                }

                throw e;
            }
            finally
            {
                if (ConnectionState.Closed != this.adapter.SelectCommand.Connection.State)
                {
                    this.adapter.SelectCommand.Connection.Close();
                }
            }

        }


        //以上的合并数据处理



        //以下的和td（treeData）直接相关。。
        /// <summary>
        /// 返回sampleID方案中的最终汇总范围集团为firmCode的包含有多少合并单位
        /// </summary>
        /// <param name="intSampleID">方案ID</param>
        /// <param name="intFirmSortID">节点ID</param>
        /// <param name="period">期间</param>
        /// <param name="strFirmCodes">集团所含合并单位的集团的firmCode</param>
        /// <returns></returns>
        public ConsolidateInstanceData GetConsolidatedSonConsolidateInstanceListByPeriod(int intSampleID, int intFirmSortID, string period, string strFirmCodes)
        {

            if (this.adapter == null)
            {
                throw new System.ObjectDisposedException(this.GetType().FullName);
            }
            // Fills instances whose father firm is among strFirmCodes for one firm sort and
            // period, without a version filter, through
            // HB_SORT_GetConsolidatedInstanceListByFatherFirmCodeWithoutVersion.
            ConsolidateInstanceData instanceData = new ConsolidateInstanceData();

            //数据库连接
            this.adapter.SelectCommand = AccessBase.CreateSqlCommand();
            this.adapter.SelectCommand.Connection = GetPrivateDBConnect_Sample(intSampleID);
            this.adapter.SelectCommand.CommandText = "HB_SORT_GetConsolidatedInstanceListByFatherFirmCodeWithoutVersion";
            this.adapter.SelectCommand.CommandType = CommandType.StoredProcedure;

            //参数注册
            SqlParameter firmSortIDParam = new SqlParameter(FIRM_SORT_ID, SqlDbType.Int);
            this.adapter.SelectCommand.Parameters.Add(firmSortIDParam);
            this.adapter.SelectCommand.Parameters[FIRM_SORT_ID].Value = intFirmSortID;

            SqlParameter periodParam = new SqlParameter(DURING, SqlDbType.NVarChar, 40);
            this.adapter.SelectCommand.Parameters.Add(periodParam);
            this.adapter.SelectCommand.Parameters[DURING].Value = period;

            // The whole code list is sent as one NVarChar(4000) value. The procedure receives it
            // as a single string and does its own splitting.
            SqlParameter fatherFirmCodeParam = new SqlParameter(FATHERFIRM_CODE, SqlDbType.NVarChar, 4000);
            this.adapter.SelectCommand.Parameters.Add(fatherFirmCodeParam);
            this.adapter.SelectCommand.Parameters[FATHERFIRM_CODE].Value = strFirmCodes;

            SqlParameter sampleIDParam = new SqlParameter(SAMPLE_ID, SqlDbType.Int);
            this.adapter.SelectCommand.Parameters.Add(sampleIDParam);
            this.adapter.SelectCommand.Parameters[SAMPLE_ID].Value = intSampleID;

            //创建DATASET并且返回
            try
            {
                this.adapter.Fill(instanceData);

                instanceData = this.DealPeriod(instanceData);
                return instanceData;
            }
            catch (Exception e)
            {
                if (ConnectionState.Closed != this.adapter.SelectCommand.Connection.State)
                {
                    this.adapter.SelectCommand.Connection.Close();
                }

                throw e;
            }
            finally
            {
                if (ConnectionState.Closed != this.adapter.SelectCommand.Connection.State)
                {
                    this.adapter.SelectCommand.Connection.Close();
                }
            }
        }

        public ConsolidateInstanceData GetConsolidatedSonConsolidateInstanceListByPeriod(int intSampleID, int intFirmSortID, string period, string strFirmCodes, int intVersionID)
        {

            if (this.adapter == null)
            {
                throw new System.ObjectDisposedException(this.GetType().FullName);
            }
            // Same as the overload without a version, plus @FirmSortVersionID, and it calls
            // HB_SORT_GetConsolidatedConsolidateInstanceListByFatherFirmCodeAndVersion.
            ConsolidateInstanceData instanceData = new ConsolidateInstanceData();

            //数据库连入
            this.adapter.SelectCommand = AccessBase.CreateSqlCommand();
            this.adapter.SelectCommand.Connection = GetPrivateDBConnect_Sample(intSampleID);
            this.adapter.SelectCommand.CommandText = "HB_SORT_GetConsolidatedConsolidateInstanceListByFatherFirmCodeAndVersion";
            this.adapter.SelectCommand.CommandType = CommandType.StoredProcedure;

            //存储过程参数注册
            SqlParameter firmSortIDParam = new SqlParameter(FIRM_SORT_ID, SqlDbType.Int);
            this.adapter.SelectCommand.Parameters.Add(firmSortIDParam);
            this.adapter.SelectCommand.Parameters[FIRM_SORT_ID].Value = intFirmSortID;

            SqlParameter periodParam = new SqlParameter(DURING, SqlDbType.NVarChar, 40);
            this.adapter.SelectCommand.Parameters.Add(periodParam);
            this.adapter.SelectCommand.Parameters[DURING].Value = period;

            SqlParameter fatherFirmCodeParam = new SqlParameter(FATHERFIRM_CODE, SqlDbType.NVarChar, 4000);
            this.adapter.SelectCommand.Parameters.Add(fatherFirmCodeParam);
            this.adapter.SelectCommand.Parameters[FATHERFIRM_CODE].Value = strFirmCodes;

            SqlParameter firmSortVersionIDParam = new SqlParameter(FIRM_SORT_VERSION_ID, SqlDbType.Int);
            this.adapter.SelectCommand.Parameters.Add(firmSortVersionIDParam);
            this.adapter.SelectCommand.Parameters[FIRM_SORT_VERSION_ID].Value = intVersionID;

            SqlParameter sampleIDParam = new SqlParameter(SAMPLE_ID, SqlDbType.Int);
            this.adapter.SelectCommand.Parameters.Add(sampleIDParam);
            this.adapter.SelectCommand.Parameters[SAMPLE_ID].Value = intSampleID;
            //创建DATASET并且返回
            try
            {
                this.adapter.Fill(instanceData);

                instanceData = this.DealPeriod(instanceData);
                return instanceData;
            }
            catch (Exception e)
            {
                if (ConnectionState.Closed != this.adapter.SelectCommand.Connection.State)
                {
                    this.adapter.SelectCommand.Connection.Close();
                }

                throw e;
            }
            finally
            {
                if (ConnectionState.Closed != this.adapter.SelectCommand.Connection.State)
                {
                    this.adapter.SelectCommand.Connection.Close();
                }
            }
        }

        /// <summary>
        /// 获得合并数据状态
        /// </summary>
        /// <param name="sampleID"></param>
        /// <param name="firmSortID"></param>
        /// <param name="period"></param>
        /// <param name="strFirmRange"></param>
        public ReportStateData GetConsolidateInstanceStateList(int sampleID, int firmSortID,string period,string strFirmRange)
        {

            // Reads report states for instances of one firm sort and period whose father firm is
            // in strFirmRange. The result is filled into ReportState, and then TypeName is set
            // through the ReportStateData overload of DealPeriod.
            ReportStateData rsd = new ReportStateData();
            //合并范围内的公司代码，以','分隔
            string[] firmRange = (strFirmRange ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
            string firmRangeParams = "";
            // Builds one placeholder per code. For two codes the list is
            // "@FirmRange0,@FirmRange1", and the loop after Fill's setup binds each placeholder to
            // the code with the same index.
            for (int i = 0; i < firmRange.Length; i++)
            {
                if (i > 0) firmRangeParams += ",";
                firmRangeParams += "@FirmRange" + i;
            }
            //拼写sql语句
            string selectStr = "select State,TypeValue,surface_" + sampleID + ".SurfaceID,ReportFirmCode,ReportFirmName, " +
                "SampleID,SampleName as SName,SampleType As SType,state, RTRIM(CONVERT(nchar,CONVERT(datetime,ProcessStamp),121)) as STimeStamp, SortID,SortName "
                + "from(select SortName, SortID,sampleName,SampleType,ConsolidateInstance.sampleid"
                + "  FROM ConsolidateInstance inner join ConsolidateSort on ConsolidateSort.ID = ConsolidateInstance.sortID"
                + " where (ConsolidateInstance.FirmSortID = " + firmSortID + ")\tAND (ConsolidateInstance.During = " + DURING + ") "
                + " and (FatherFirmCode IN (" + firmRangeParams + ")) and (ConsolidateInstance.sampleID = "
                + sampleID + ") ) as tableb,surface_" + sampleID + " inner join process_" + sampleID
                + " on process_" + sampleID + ".surfaceid=surface_" + sampleID + ".surfaceid "
                + "where version = (6 * tableb.SortID)+4 and surface_" + sampleID + ".TypeValue = " + DURING;

            // The SQL names surface_ and process_ tables by appending sampleID, and keeps rows
            // whose version equals 6 times the instance's SortID plus 4. For example, SortID 3
            // selects version 22.
            SqlDataAdapter adapter = null;
            SqlConnection conn = GetPrivateDBConnect_Sample(sampleID);
            try
            {
                adapter = new SqlDataAdapter(selectStr, conn);
                // @During appears twice in the text: once as the instance period filter and once
                // as the surface TypeValue filter. Both uses take this one value.
                adapter.SelectCommand.Parameters.AddWithValue(DURING, period ?? "");
                for (int i = 0; i < firmRange.Length; i++)
                {
                    adapter.SelectCommand.Parameters.AddWithValue("@FirmRange" + i, firmRange[i]);
                }
                // Fill opens and closes conn. The rows go into the ReportState table that the
                // ReportStateData overload of DealPeriod reads next.
                adapter.Fill(rsd, "ReportState");
                rsd = DealPeriod(rsd);
                return rsd;
            }
            catch(Exception e)
            {
                throw e;
            }
            finally
            {
                // Disposes the connection, the command and the adapter in turn. Each is checked
                // for null, because the adapter is null if GetPrivateDBConnect_Sample succeeded
                // but the adapter constructor was never reached.
                if (adapter != null)
                {
                    if (adapter.SelectCommand != null)
                    {
                        if (adapter.SelectCommand.Connection != null)
                        {
                            adapter.SelectCommand.Connection.Dispose();
                        }
                        adapter.SelectCommand.Dispose();
                    }
                    adapter.Dispose();
                    adapter = null;
                }
            }

        }

        /// <summary>
        /// 获得自身合并数据状态
        /// </summary>
        /// <param name="firmCode"></param>
        /// <param name="sampleID"></param>
        /// <param name="firstNumber"></param>
        /// <param name="large"></param>
        /// <param name="RowCount"></param>
        public ReportStateData GetSelfConsolidateInstanceStateList(string firmCode, int sampleID,int firstNumber,int large ,ref int RowCount)
        {

            // Lists report states for every instance whose father firm is firmCode in this sample,
            // with no period filter. Each instance is joined to surfaces of its own period through
            // tableb.During = TypeValue, and rows are ordered by TypeValue descending as text.
            ReportStateData rsd = new ReportStateData();
            //拼写sql语句
            string selectStr = "select State,TypeValue,surface_" + sampleID + ".SurfaceID,ReportFirmCode,ReportFirmName, " +
                "SampleID,SampleName as SName,SampleType As SType, RTRIM(CONVERT(nchar,CONVERT(datetime,ProcessStamp),121)) as STimeStamp, SortID,SortName "
                + "from(select SortName,During, SortID,sampleName,SampleType,ConsolidateInstance.sampleid"
                + "  FROM ConsolidateInstance inner join ConsolidateSort on ConsolidateSort.ID = ConsolidateInstance.sortID"
                + " where (FatherFirmCode = (" + FATHERFIRM_CODE + ")) and (ConsolidateInstance.sampleID = "
                + sampleID + ") ) as tableb,surface_" + sampleID + " inner join process_" + sampleID
                + " on process_" + sampleID + ".surfaceid=surface_" + sampleID + ".surfaceid "
                + "where version = (6 * tableb.SortID)+4 and tableb.During=surface_" + sampleID 
                + ".TypeValue ORDER BY Surface_" + sampleID + ".TypeValue DESC";


            SqlDataAdapter adapter = null;
            SqlConnection conn = GetPrivateDBConnect_Sample(sampleID);
            try
            {
                adapter = new SqlDataAdapter(selectStr, conn);
                adapter.SelectCommand.Parameters.AddWithValue(FATHERFIRM_CODE, firmCode ?? "");
                // This Fill overload skips the first firstNumber rows and keeps at most large
                // rows. For example, 20 and 10 return rows 21 to 30.
                adapter.Fill(rsd, firstNumber, large, "ReportState");
                // RowCount is the number of rows in this page, at most large, not the total number
                // of matching rows.
                RowCount = rsd.Tables["ReportState"].Rows.Count;
                rsd = DealPeriod(rsd);
                return rsd;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (adapter != null)
                {
                    if (adapter.SelectCommand != null)
                    {
                        if (adapter.SelectCommand.Connection != null)
                        {
                            adapter.SelectCommand.Connection.Dispose();
                        }
                        adapter.SelectCommand.Dispose();
                    }
                    adapter.Dispose();
                    adapter = null;
                }
            }

        }


        /// <summary>
        /// 获得合并数据状态
        /// </summary>
        /// <param name="firmCode"></param>
        /// <param name="sampleID"></param>
        /// <param name="firmSortID"></param>
        /// <param name="firstNumber"></param>
        /// <param name="large"></param>
        /// <param name="RowCount"></param>
        public ReportStateData GetSelfConsolidateInstanceStateList(string firmCode, int sampleID,int firmSortID, int firstNumber, int large, ref int RowCount)
        {

            // Same as the overload without a firm sort, plus a filter on FirmSortID. The sort ID
            // is written into the SQL text as an integer.
            ReportStateData rsd = new ReportStateData();
            //拼写sql语句
            string selectStr = "select State,TypeValue,surface_" + sampleID + ".SurfaceID,ReportFirmCode,ReportFirmName, " +
                "SampleID,SampleName as SName,SampleType As SType, RTRIM(CONVERT(nchar,CONVERT(datetime,ProcessStamp),121)) as STimeStamp, SortID,SortName "
                + "from(select SortName,During, SortID,sampleName,SampleType,ConsolidateInstance.sampleid"
                + "  FROM ConsolidateInstance inner join ConsolidateSort on ConsolidateSort.ID = ConsolidateInstance.sortID"
                + " where (ConsolidateInstance.FirmSortID = " + firmSortID + ") and (FatherFirmCode = (" + FATHERFIRM_CODE + ")) and (ConsolidateInstance.sampleID = "
                + sampleID + ") ) as tableb,surface_" + sampleID + " inner join process_" + sampleID
                + " on process_" + sampleID + ".surfaceid=surface_" + sampleID + ".surfaceid "
                + "where version = (6 * tableb.SortID)+4 and tableb.During=surface_" + sampleID
                + ".TypeValue ORDER BY Surface_" + sampleID + ".TypeValue DESC";


            SqlDataAdapter adapter = null;
            SqlConnection conn = GetPrivateDBConnect_Sample(sampleID);
            try
            {
                adapter = new SqlDataAdapter(selectStr, conn);
                adapter.SelectCommand.Parameters.AddWithValue(FATHERFIRM_CODE, firmCode ?? "");
                adapter.Fill(rsd, firstNumber, large, "ReportState");
                RowCount = rsd.Tables["ReportState"].Rows.Count;
                rsd = DealPeriod(rsd);
                return rsd;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (adapter != null)
                {
                    if (adapter.SelectCommand != null)
                    {
                        if (adapter.SelectCommand.Connection != null)
                        {
                            adapter.SelectCommand.Connection.Dispose();
                        }
                        adapter.SelectCommand.Dispose();
                    }
                    adapter.Dispose();
                    adapter = null;
                }
            }

        }



        /// <summary>
        /// 对datatable中页面显示字段进行处理，加入“年”、“月”等文字。
        /// </summary>
        /// <param name="workPara"></param>
        /// <returns></returns>
        private ReportStateData DealPeriod(ReportStateData workPara)
        {
            DataTable dt = workPara.Tables["ReportState"];
            int rowsCount = dt.Rows.Count;
            for (int i = 0; i < rowsCount; i++)
            {
                string period = SYDAFENString.ToString(dt.Rows[i]["TypeValue"]);
                string sampleType = SYDAFENString.ToString(dt.Rows[i]["SType"]);
                // Uses the same year, half, quarter, month and day rules as the instance overload.
                // A TypeValue with too few '-' parts for its type throws on the array index.
                string[] array = period.Split('-');
                //按年
                if (sampleType.Equals("Y"))
                {
                    dt.Rows[i]["TypeName"] = array[0] + "年";
                }
                //按半年
                if (sampleType.Equals("H"))
                {
                    if (array[1].Equals("1") || array[1].Equals("01")) dt.Rows[i]["TypeName"] = array[0] + "年上半年";
                    else dt.Rows[i]["TypeName"] = array[0] + "年下半年";
                }
                //季度系统
                if (sampleType.Equals("S"))
                {
                    if (array[1].Equals("1") || array[1].Equals("01")) dt.Rows[i]["TypeName"] = array[0] + "年1季度";
                    else if (array[1].Equals("4") || array[1].Equals("04")) dt.Rows[i]["TypeName"] = array[0] + "年2季度";
                    else if (array[1].Equals("7") || array[1].Equals("07")) dt.Rows[i]["TypeName"] = array[0] + "年3季度";
                    else dt.Rows[i]["TypeName"] = array[0] + "年4季度";
                }
                //按月
                if (sampleType.Equals("M"))
                {
                    dt.Rows[i]["TypeName"] = array[0] + "年" + array[1] + "月";
                }
                //按日
                if (sampleType.Equals("D"))
                {
                    dt.Rows[i]["TypeName"] = array[0] + "年" + array[1] + "月" + array[2] + "日";
                }
            }
            return workPara;
        }

        /// <summary>
        /// 比较时间戳
        /// </summary>
        /// <returns></returns>
        private bool JudgeTimeStamp(string sampleID, string instanceID, string timeStamp)
        {
            ConsolidateInstanceData cid = new ConsolidateInstanceData();
            // The instance is read through a separate ConsolidateInstanceAccess, disposed
            // afterwards, so this object's shared adapter is not reconfigured by the check.
            ConsolidateInstanceAccess cia = new ConsolidateInstanceAccess(GetAccConnStr());
            try{
            cid = cia.GetConsolidateInstanceByID(sampleID,instanceID);
            }
            finally{if (cia != null) cia.Dispose();}

            DataTable dt = cid.Tables["ConsolidateInstance"];
            // No head row returns false, just as a differing stamp does. The comparison is
            // string.Equals, ordinal and case-sensitive, and a null timeStamp never matches.
            if(dt.Rows.Count > 0)
            { 
                string tempTimeStamp = SYDAFENString.ToString(dt.Rows[0]["InstanceStamp"]);
                if (tempTimeStamp.Equals(timeStamp))
                    return true;
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// 判断指定的合并节点数据能否直接使用
        /// </summary>
        /// <param name="operfirmCode">操作公司，即登录时选择的当前公司</param>
        /// <param name="sampleID">方案号</param>
        /// <param name="instanceID">合并节点数据号</param>
        /// <returns></returns>
        public InstanceEnum.InstanceStatus IsChangeInstance(string operfirmCode, string sampleID, string instanceID)
        {
            // Returns Error when the instance has no head row. It returns FirmRangeChange when a
            // join firm is absent from the report firm list for the instance's period, and
            // FirmStatusChange when a join firm's ProcessStamp differs from its stored
            // ReportFirmStamp. Otherwise it returns Normal.
            ConsolidateInstanceData cid = GetConsolidateInstanceByID(sampleID, instanceID);
            DataTable dtHead = cid.Tables["ConsolidateInstance"];
            DataTable dtBody = cid.Tables["ConsolidateInstanceSon"];
            if(dtHead.Rows.Count == 0) return InstanceEnum.InstanceStatus.Error;

            //during
            string during = SYDAFENString.ToString(dtHead.Rows[0]["During"]);

            //获得被合并集团独立核算单位列表
            ReportFirmListData rfld = new ReportFirmListData();
            ReportStateAccess rsa = new ReportStateAccess(GetAccConnStr());
            try{
            rfld = rsa.GetReportFirmList(sampleID, during, 0);
            }finally{if(rsa != null) rsa.Dispose();}
            DataTable dtSelectedReportFirmList = rfld.Tables["ReportFirmList"];
            // One DataView is reused for every check. Each RowFilter assignment replaces the
            // previous filter rather than adding to it.
            DataView dv = new DataView(dtSelectedReportFirmList);

            //判断当前合并范围是否发生变化。
            string rowFilter = "";
            for(int i=0;i<dtBody.Rows.Count;i++)
            {
                string joinFirmCode = SYDAFENString.ToString(dtBody.Rows[i]["JoinFirmCode"]);
                rowFilter = "ReportFirmCode='" + joinFirmCode + "'";
                dv.RowFilter = rowFilter;
                // All join firms are checked for presence before any stamp is compared, so a range
                // change is reported in preference to a status change.
                if(dv.Count == 0) return InstanceEnum.InstanceStatus.FirmRangeChange;
            }

            //判断被合并公司合并状态
            string statusFilter="";
            for(int i=0;i<dtBody.Rows.Count;i++)
            {
                string joinFirmCode = SYDAFENString.ToString(dtBody.Rows[i]["JoinFirmCode"]);
                string reportFirmStamp = SYDAFENString.ToString(dtBody.Rows[i]["ReportFirmStamp"]);
                statusFilter = "ReportFirmCode='" + joinFirmCode + "'";
                dv.RowFilter = statusFilter;
                if(dv.Count == 0) return InstanceEnum.InstanceStatus.FirmRangeChange;
                // The first row matching the filter supplies ProcessStamp. Both stamps are
                // compared as text after conversion through SYDAFENString.ToString.
                string processStamp = SYDAFENString.ToString(dv[0]["ProcessStamp"]);
                if(!object.Equals(processStamp, reportFirmStamp)) return InstanceEnum.InstanceStatus.FirmStatusChange;
            }

            return InstanceEnum.InstanceStatus.Normal;
        }

        #endregion

        #region 删除指定节点的 合并数据(版本化改变后的)
        private string GetDeleteEliminationVoucherSqlString(string sampleID)
        {
            #region  删除所有可废凭证
            // Two statements in one batch. Voucher items go first, because their selection reads
            // the voucher table, which would no longer hold their voucher IDs once the vouchers
            // were deleted. Vouchers with VoucherSort 'M', and their items, are kept.
            string deleteSampleConsolidateSqlString =
                "delete from EliminationVoucherItem_" + sampleID + " where EliminationVoucherID in "
                + " (select EliminationVoucherID from EliminationVoucher_" + sampleID + " where "
                + " ConsolidateInstanceID = " + CONSOLIDATE_INSTANCE_ID + " and FirmCode = " + FIRM_CODE + " and VoucherSort <> 'M')"
                + " delete from EliminationVoucher_" + sampleID + " where "
                + " ConsolidateInstanceID = " + CONSOLIDATE_INSTANCE_ID + " and FirmCode = " + FIRM_CODE + " and VoucherSort <> 'M'";
            #endregion

            return deleteSampleConsolidateSqlString;
        }

        /// <summary>
        /// 清空
        /// </summary>
        private string GetDeleteSampleConsolidateSqlString(string sampleID, string version1,
            string version2, string version3, string version4, string version5)
        {
            // Builds one DELETE per sheet on Content_<sample>_<sheet> for the surfaces of the five
            // versions, firm and period, followed by a final DELETE on Surface_<sample>. For
            // example, sample 5 with sheets 1 and 2 deletes from Content_5_1, then Content_5_2,
            // then Surface_5.
            string deleteSampleConsolidateSqlString = "";
            string[] sheetIDArray = GetSheetIDArray(sampleID);
            for (int i = 0; i < sheetIDArray.Length; i++)
            {
                deleteSampleConsolidateSqlString = deleteSampleConsolidateSqlString + "DELETE from Content_"
                + sampleID + "_" + sheetIDArray[i] + " WHERE Content_" + sampleID + "_" + sheetIDArray[i]
                + ".SurfaceID in "
                + " (Select Surface_" + sampleID + ".SurfaceID from Surface_" + sampleID + " Where "
                + "(Surface_" + sampleID + ".Version in(" + version1 + "," + version2 + "," + version3 + "," + version4 + "," + version5 + ")) " +
                "AND (Surface_" + sampleID + ".ReportFirmCode = " + FIRM_CODE + ") "
                + "AND (Surface_" + sampleID + ".TypeValue = " + TYPE_VALUE + "))\n";
            }
            // Surfaces are deleted after all content tables, because every content delete selects
            // its rows through these surface IDs.
            deleteSampleConsolidateSqlString = deleteSampleConsolidateSqlString + "DELETE from Surface_"
                + sampleID + " WHERE Surface_" + sampleID + ".SurfaceID in "
                + " (Select Surface_" + sampleID + ".SurfaceID from Surface_" + sampleID + " Where "
                + "(Surface_" + sampleID + ".Version in(" + version1 + "," + version2 + " ," + version3 + "," + version4 + "," + version5 + ")) " +
                "AND (Surface_" + sampleID + ".ReportFirmCode = " + FIRM_CODE + ") "
                + "AND (Surface_" + sampleID + ".TypeValue = " + TYPE_VALUE + "))\n";

            return deleteSampleConsolidateSqlString;
        }

        private string GetDeleteBalanceDealRuleSqlString()
        {
            // All three values are bound as parameters by DeleteConsolidateInstance, which runs
            // this text in the same transaction as the content and voucher deletes.
            string deleteSampleConsolidateSqlString = "delete from BalanceDealRule where SampleID=" + SAMPLE_ID + " and InstanceID="
                + INSTANCE_ID + " and FirmCode = " + FIRM_CODE;
            return deleteSampleConsolidateSqlString;
        }

        /// <summary>
        /// 通过sampleID获得这个方案的表格列表
        /// </summary>
        /// <param name="sampleID"></param>
        /// <returns></returns>
        private string[] GetSheetIDArray(string sampleID)
        {
            // Loads the sample definition through SampleEditAccess, disposed in finally, and
            // returns the SheetAttribID of every SheetAttrib row as text.
            SampleEditData sampleEditData = new SampleEditData();
            SampleEditAccess sampleEditAccess = new SampleEditAccess(GetAccConnStr());
            string sheetIDList = "";
            try{
            sampleEditData = sampleEditAccess.GetSampleEditData(SYDAFENString.ToInt(sampleID));
            }finally{if(sampleEditAccess != null) sampleEditAccess.Dispose();}
            for (int i = 0; i < sampleEditData.Tables["SheetAttrib"].Rows.Count; i++)
            {
                sheetIDList = sheetIDList + SYDAFENString.ToString(sampleEditData.Tables["SheetAttrib"].Rows[i]["SheetAttribID"]) + ",";
            }
            // With no SheetAttrib rows the list is empty, and Remove gets index -1 and throws
            // ArgumentOutOfRangeException.
            sheetIDList = sheetIDList.Remove(sheetIDList.Length - 1, 1);
            // Splitting the joined list again gives one element per sheet. For example, "3,7"
            // gives 3 and 7, each used as a table-name suffix.
            return sheetIDList.Split(System.Convert.ToChar(","));
        }
        #endregion
    }
}
