using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using SelsaRo.U8.Framework.DAC.Engine;
using SelsaRo.U8.Framework.DAC.Exceptions;
using SelsaRo.U8.Framework.Log;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.Login.BO;
using System.Text;
namespace SelsaRo.U8.Framework.DAC.Provider
{
    /// <summary>
    ///The indigenous representation of sql framework engine.
    /// </summary>
    public class DACPlayer
    {
        private LoginContext.CalledContext calledContext;

        /// <summary>
        /// Passed to SetExtendInfo. It is used as the voucher number for frameworks whose card list
        /// contains the "ExtendVoucher" marker.
        /// </summary>
        public string ExtendVoucher = "";
        #region Constructors
        /// <summary>
        /// Constructs a DALPlayer.
        /// </summary>
        public DACPlayer()
        {
        }
        /// <summary>
        /// Constructs a DALPlayer whith a specified CalledContext.
        /// </summary>
        /// <param name="calledContext">The CalledContext.</param>
        public DACPlayer(CalledContext calledContext)
        {
            // Trace.Assert is compiled into release builds as well. A null context is still stored
            // after the assertion.
            Trace.Assert(null != calledContext, "CalledContext can not be null!");
            // UseOuterTrans and Trans live on DACController, not on this player. Constructing
            // another player changes them for every caller.
            DACController.UseOuterTrans = false;
            this.calledContext = calledContext;
        }
        /// <summary>
        /// Chains to the context constructor first, which clears UseOuterTrans. The flag is then
        /// set back to true below.
        /// </summary>
        public DACPlayer(CalledContext calledContext, SqlTransaction trans):this(calledContext)
        {
            Trace.Assert(null != trans, "Transaction can not be null!");
            DACController.UseOuterTrans = true;
            DACController.Trans = trans;
        }
        #endregion

        #region Method of persisting data
        /// <summary>
        /// To persist data with the associated persist-SQL statement identified by sqlFrameworkID.
        /// </summary>
        /// <param name="sqlFrameworkID">ID of sql framework.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        /// <returns>The rows affected by the operarion of persisting data.</returns>
        public int PersistData(string sqlFrameworkID)
        {
            SQLFramework currentSQLFramework
                = DACController.GetCurrentPersistSQLFramework(sqlFrameworkID, calledContext);
            // The framework is passed by ref, so whatever reference EvolveSQLFramework leaves in
            // sqlFmk is what gets executed.
            DACController.EvolveSQLFramework(ref currentSQLFramework);
            return DACController.PersistByCommand(currentSQLFramework as PersistSQLFramework, CalledContext);
        }
        /// <summary>
        /// To persist data with control parameters mapping.
        /// </summary>
        /// <param name="sqlFrameworkID">The id of a specified persist SQL framework.</param>
        /// <param name="paraFromHt">The control parameter mapping.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        /// <returns>The rows affected by the operarion of persisting data.</returns>
        public int PersistData(string sqlFrameworkID, Hashtable paraFromHt)
        {
            // The schema and the framework are fetched separately, both by the same ID and
            // context.
            Hashtable schemaHt 
                = DACController.MineCommandParameters(
                DACController.GetCurrentPersistSQLFrameworkSchema(sqlFrameworkID,calledContext));
            SQLFramework sqlFmk= DACController.GetCurrentPersistSQLFramework(sqlFrameworkID,calledContext);
            // paraFromHt serves twice: to evolve the framework here and as values for the command
            // below.
            DACController.EvolveSQLFramework(ref sqlFmk,paraFromHt);
            return DACController.PersistByCommand(sqlFmk as PersistSQLFramework,
                paraFromHt,schemaHt, CalledContext);
        }
        /// <summary>
        /// To persist data with command parameters mapping.
        /// </summary>
        /// <param name="sqlFrameworkID">The id of a specified persist SQL framework.</param>
        /// <param name="cmdParaFromDt">The command parameter mapping.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        /// <returns>The rows affected by the operarion of persisting data.</returns>
        public int PersistData(string sqlFrameworkID, DataTable cmdParaFromDt)
        {
            // Defaults bAcceptChanges to true, so the table's row states are reset after
            // persisting.
            return PersistData(sqlFrameworkID, cmdParaFromDt, true);
        }
        /// <summary>
        /// To persist data with both command and control parameters mapping.
        /// </summary>
        /// <param name="sqlFrameworkID">The id of a specified persist SQL framework.</param>
        /// <param name="cntrlParaFromHt">The control parameter mapping.</param>
        /// <param name="cmdParaFromDt">The command parameter mapping.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        /// <returns>The rows affected by the operarion of persisting data.</returns>
        public int PersistData(string sqlFrameworkID, Hashtable cntrlParaFromHt, DataTable cmdParaFromDt)
        {
            return PersistData(sqlFrameworkID, cntrlParaFromHt, cmdParaFromDt, true);
        }
        /// <summary>
        /// To persist data with command parameters mapping using specified command parameter align strategy.
        /// </summary>
        /// <param name="sqlFrameworkID">The id of a specified persist SQL framework.</param>
        /// <param name="cmdParaFromDt">The command parameter mapping.</param>
        /// <param name="bAcceptChanges">A Boolean value.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        /// <returns>The rows affected by the operarion of persisting data.</returns>
        public int PersistData(string sqlFrameworkID, DataTable cmdParaFromDt, bool bAcceptChanges)
        {
            SQLFrameworkSchema persisSchema=DACController.GetCurrentPersistSQLFrameworkSchema(sqlFrameworkID, calledContext);
            Hashtable schemaHt = DACController.MineCommandParameters(persisSchema);
            // Debug-only check. In release builds an empty schema table passes through.
            Debug.Assert(schemaHt.Count > 0, "Command parameter metadata Hashtable should contain at least one element with type of CommandParameterMetadata!");
            // Column names become "@Name" keys. See CommandParameterMiner.
            Hashtable cmdParaFromHt = DACController.MineCommandParameters(cmdParaFromDt);
            SQLFramework sqlFmk=DACController.GetCurrentPersistSQLFramework(sqlFrameworkID, calledContext);
            DACController.EvolveSQLFramework(ref sqlFmk);
            int returnValue = DACController.PersistByCommand(sqlFmk as PersistSQLFramework, cmdParaFromHt, cmdParaFromDt, schemaHt, CalledContext);
            // Reached only when PersistByCommand returned normally. An exception leaves the
            // table's pending changes in place.
            if (bAcceptChanges)
            {
                //Just to accept changes after completing persisting data.
                cmdParaFromDt.AcceptChanges();
            }
            return returnValue;
        }
        /// <summary>
        /// To persist data with both command and control parameters mapping using specified command parameter align strategy. 
        /// </summary>
        /// <param name="sqlFrameworkID">The id of a specified persist SQL framework.</param>
        /// <param name="cntrlParaFromHt">The control parameter mapping.</param>
        /// <param name="cmdParaFromDt">The command parameter mapping</param>
        /// <param name="bAcceptChanges">A Boolean value.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        /// <returns>The rows affected by the operarion of persisting data.</returns>
        public int PersistData(string sqlFrameworkID, Hashtable cntrlParaFromHt, DataTable cmdParaFromDt, bool bAcceptChanges)
        {
            SQLFrameworkSchema schema = DACController.GetCurrentPersistSQLFrameworkSchema(sqlFrameworkID, calledContext);
            Hashtable cmdParaFromHt = DACController.MineCommandParameters(cmdParaFromDt);
            // Same table instance, not a copy. Evolving may therefore change what the caller
            // passed in.
            Hashtable cntrlParaFromHt_New = cntrlParaFromHt;
            Hashtable schemaHt =  DACController.MineCommandParameters(schema);
            Debug.Assert(schemaHt.Count>0, "Command parameter metadata Hashtable should contain at least one element with type of CommandParameterMetadata!");
            SQLFramework sqlFmk = DACController.GetCurrentPersistSQLFramework(sqlFrameworkID, calledContext);
            DACController.EvolveSQLFramework(ref sqlFmk, cntrlParaFromHt_New);
            int returnValue = DACController.PersistByCommand(sqlFmk as PersistSQLFramework, cntrlParaFromHt,
                cmdParaFromHt, cmdParaFromDt, schemaHt, CalledContext);
            if (bAcceptChanges)
            {
                //Just to accept changes after completing persisting data.
                cmdParaFromDt.AcceptChanges();
            }
            return returnValue;
        }
        #endregion
        #region Method of querying database

        #region Method of querying with DataReader component
        /// <summary>
        /// To get DataReader for the returned query data based on a specified query SQL framework.
        /// </summary>
        /// <param name="sqlFrameworkID">The id of a specified query SQL framework.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        /// <returns>The DataReader component.</returns>
        public IDataReader QueryDataReader(string sqlFrameworkID)
        {
            SQLFramework sqlFmk= DACController.GetCurrentQuerySQLFramework(sqlFrameworkID, calledContext);
            DACController.EvolveSQLFramework(ref sqlFmk);
            // If the ID maps to another kind of framework, the cast yields null and this line
            // throws NullReferenceException.
            string sCommandText = (sqlFmk as QuerySQLFramework).QuerySQLUnit.SQLText;
            CommandType cmdType = (sqlFmk as QuerySQLFramework).QuerySQLUnit.CommandType;
            // Unlike the DataSet paths, no extension placeholders are substituted before executing
            // a reader.
            return DACController.CultivateReader(sCommandText, cmdType,CalledContext);
        }
        /// <summary>
        /// To get DataReader for the returned query data based on a specifed query SQL framework as well as control parameter mapping.
        /// </summary>
        /// <param name="sqlFrameworkID">The id of a specified query SQL framework.</param>
        /// <param name="paraFromHt">The control parameter mapping.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        /// <returns>The DataReader component.</returns>
        public IDataReader QueryDataReader(string sqlFrameworkID, Hashtable paraFromHt)
        {
            Hashtable schemaHt = DACController.MineCommandParameters(
                DACController.GetCurrentQuerySQLFrameworkSchema(sqlFrameworkID, calledContext));
            SQLFramework sqlFmk = DACController.GetCurrentQuerySQLFramework(sqlFrameworkID, calledContext);
            DACController.EvolveSQLFramework(ref sqlFmk, paraFromHt);
            string sCommandText = (sqlFmk as QuerySQLFramework).QuerySQLUnit.SQLText;
            CommandType cmdType = (sqlFmk as QuerySQLFramework).QuerySQLUnit.CommandType;
            return DACController.CultivateReader(sCommandText, cmdType, paraFromHt, schemaHt, CalledContext);
        }
        #endregion

        #region Method of querying with DataSet component
        /// <summary>
        /// To get DataSet for the returned query data on the basis of a specified query SQL framework.
        /// </summary>
        /// <param name="sqlFrameworkID">The id of a specified query SQL framework.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        /// <returns>The DataSet component.</returns>
        public DataSet QueryDataSet(string sqlFrameworkID)
        {
            // (Type)null selects the Type overload. A bare null would be ambiguous with the
            // DataSet and string[] overloads.
            return QueryDataSet(sqlFrameworkID, (Type)null, null);
        }
        /// <summary>
        /// To get DataSet for the returned query data based on a specifed query SQL framework as well as control parameter mapping.
        /// </summary>
        /// <param name="sqlFrameworkID">The id of a specified query SQL framework.</param>
        /// <param name="paraFromHt">The control parameter mapping.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        /// <returns>The DataSet component.</returns>
        public DataSet QueryDataSet(string sqlFrameworkID, Hashtable paraFromHt)
        {
            // The cast selects the (Hashtable, Type, string[]) overload among several that take a
            // reference type in this position.
            return QueryDataSet(sqlFrameworkID, paraFromHt, (Type)null, null);
        }
        /// <summary>
        /// To get DataSet for the returned query data with a prepared DataSet on the basis of a specified query SQL framework.
        /// </summary>
        /// <param name="sqlFrameworkID">The id of a specified query SQL framework.</param>
        /// <param name="preparedDataSet">The prepared DataSet.</param>
        public void QueryDataSet(string sqlFrameworkID, DataSet preparedDataSet)
        {
            QueryDataSet(sqlFrameworkID, preparedDataSet, null);
        }
        /// <summary>
        /// To get DataSet for the returned query data on the basis of a specified query SQL framework and a specifed array of user table name.
        /// </summary>
        /// <param name="sqlFrameworkID">The id of a specified query SQL framework.</param>
        /// <param name="tableNames">An array of user table name.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        /// <returns>The DataSet component.</returns>
        public DataSet QueryDataSet(string sqlFrameworkID, string[] tableNames)
        {
            return QueryDataSet(sqlFrameworkID, (Type)null, tableNames);
        }
        /// <summary>
        /// To get DataSet for the returned query data on the basis of a specifed DataSet type and a specified query SQL framework.
        /// </summary>
		/// <param name="sqlFrameworkID">The id of a specified query SQL framework.</param>
        /// <param name="dataSetType">Type of DataSet.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        /// <returns>The DataSet component.</returns>
        public DataSet QueryDataSet(string sqlFrameworkID, Type dataSetType)
        {
            return QueryDataSet(sqlFrameworkID, dataSetType, null);
        }
        /// <summary>
        /// To get DataSet for the returned query data fill in a prepared schema of DataSet with control parameters mapping.
        /// </summary>
		/// <param name="sqlFrameworkID">The id of a specified query SQL framework.</param>
        /// <param name="paraFromHt">The control parameter mapping.</param>
        /// <param name="preparedDataSet">The prepared schema of DataSet.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        public void QueryDataSet(string sqlFrameworkID, Hashtable paraFromHt, DataSet preparedDataSet)
        {
            QueryDataSet(sqlFrameworkID, paraFromHt, preparedDataSet, null);
        }
        /// <summary>
        /// To get DataSet for the returned query data based on a specified query SQL framework as well as control parameter mapping and specified DataSet type.
        /// </summary>
		/// <param name="sqlFrameworkID">The id of a specified query SQL framework.</param>
        /// <param name="paraFromHt">The control parameter mapping</param>
        /// <param name="dataSetType">Type of DataSet.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        /// <returns>The DataSet component.</returns>
        public DataSet QueryDataSet(string sqlFrameworkID, Hashtable paraFromHt, Type dataSetType)
        {
            return QueryDataSet(sqlFrameworkID, paraFromHt, dataSetType, null);
        }
        /// <summary>
        /// To get DataSet for the returned query data based on a specified query SQL framework as well as control parameter mapping and a specifed array of user table name.
        /// </summary>
		/// <param name="sqlFrameworkID">The id of a specified query SQL framework.</param>
        /// <param name="paraFromHt">The control parameter mapping.</param>
        /// <param name="tableNames">An array of user table name.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        /// <returns>The DataSet component.</returns>
        public DataSet QueryDataSet(string sqlFrameworkID, Hashtable paraFromHt, string[] tableNames)
        {
            return QueryDataSet(sqlFrameworkID, paraFromHt, (Type)null, tableNames);
        }
        /// <summary>
        /// To get DataSet for the returned query data fill in a prepared schema of DataSet on the basis of a specified query SQL framework and a specifed array of user table name.
        /// </summary>
		/// <param name="sqlFrameworkID">The id of a specified query SQL framework.</param>
        /// <param name="preparedDataSet">The prepared schema of DataSet.</param>
        /// <param name="tableNames">An array of user table name.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        public void QueryDataSet(string sqlFrameworkID, DataSet preparedDataSet, string[] tableNames)
        {
            SQLFramework sqlFmk = DACController.GetCurrentQuerySQLFramework(sqlFrameworkID, calledContext);
            DACController.EvolveSQLFramework(ref sqlFmk);
            string sCommandText = (sqlFmk as QuerySQLFramework).QuerySQLUnit.SQLText;
            // Substitution runs after evolving, so it works on the final SQL text. The command
            // type is read afterwards but does not depend on it.
            EXVoucherExtendService.SetExtendInfo(sqlFrameworkID, ref sCommandText, CalledContext, ExtendVoucher);
            CommandType cmdType = (sqlFmk as QuerySQLFramework).QuerySQLUnit.CommandType;
            DACController.CultivateData(sCommandText, cmdType, preparedDataSet, tableNames, CalledContext);
        }
        /// <summary>
        /// To get DataSet for the returned query data on the basis of a specified query SQL framework as well as specifed DataSet type and an array of user table name.
        /// </summary>
		/// <param name="sqlFrameworkID">The id of a specified query SQL framework.</param>
        /// <param name="dataSetType">Type of DataSet.</param>
        /// <param name="tableNames">An array of user table name.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        /// <returns>The DataSet component.</returns>
        public DataSet QueryDataSet(string sqlFrameworkID, Type dataSetType, string[] tableNames)
        {
            SQLFramework sqlFmk = DACController.GetCurrentQuerySQLFramework(sqlFrameworkID, calledContext);
            DACController.EvolveSQLFramework(ref sqlFmk);
            string sCommandText = (sqlFmk as QuerySQLFramework).QuerySQLUnit.SQLText;
            EXVoucherExtendService.SetExtendInfo(sqlFrameworkID, ref sCommandText, CalledContext, ExtendVoucher);
            CommandType cmdType = (sqlFmk as QuerySQLFramework).QuerySQLUnit.CommandType;
            return DACController.CultivateData(sCommandText, cmdType, dataSetType, tableNames, CalledContext);
        }
        /// <summary>
        /// To get DataSet for the returned query data with a prepared schema of DataSet on the basis of a specified query SQL framework as well as control parameters mapping.
        /// </summary>
        /// <param name="sqlFrameworkID">The id of a specified query SQL framework.</param>
        /// <param name="paraFromHt">The control parameter mapping.</param>
        /// <param name="preparedDataSet">The prepared schema of DataSet.</param>
        /// <param name="tableNames">An array of user table name.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        public void QueryDataSet(string sqlFrameworkID, Hashtable paraFromHt, DataSet preparedDataSet, string[] tableNames)
        {
            Hashtable schemaHt = DACController.MineCommandParameters(
                DACController.GetCurrentQuerySQLFrameworkSchema(sqlFrameworkID, calledContext));
            SQLFramework sqlFmk = DACController.GetCurrentQuerySQLFramework(sqlFrameworkID, calledContext);
            DACController.EvolveSQLFramework(ref sqlFmk, paraFromHt);
            string sCommandText = (sqlFmk as QuerySQLFramework).QuerySQLUnit.SQLText;
            EXVoucherExtendService.SetExtendInfo(sqlFrameworkID, ref sCommandText, CalledContext, ExtendVoucher);
            CommandType cmdType = (sqlFmk as QuerySQLFramework).QuerySQLUnit.CommandType;
            // Both the substituted text and paraFromHt go to the data call. Placeholders not
            // listed for this framework stay in the text unchanged.
            DACController.CultivateData(sCommandText, cmdType, paraFromHt, schemaHt, preparedDataSet, tableNames, CalledContext);
        }
        /// <summary>
        /// To get DataSet for the returned query data with a specified DataSet type on the basis of a spcified query SQL framework as well as control parameters mapping.
        /// </summary>
        /// <param name="sqlFrameworkID">The id of a specified query SQL framework.</param>
        /// <param name="paraFromHt">The control parameter mapping.</param>
        /// <param name="dataSetType">Type of DataSet.</param>
        /// <param name="tableNames">An array of user table name.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        /// <returns>The DataSet component.</returns>
        public DataSet QueryDataSet(string sqlFrameworkID, Hashtable paraFromHt, Type dataSetType, string[] tableNames)
        {
            Hashtable schemaHt = DACController.MineCommandParameters(DACController.GetCurrentQuerySQLFrameworkSchema(sqlFrameworkID, calledContext));
            SQLFramework sqlFmk = DACController.GetCurrentQuerySQLFramework(sqlFrameworkID, calledContext);
            DACController.EvolveSQLFramework(ref sqlFmk, paraFromHt);
            string sCommandText = (sqlFmk as QuerySQLFramework).QuerySQLUnit.SQLText;
            EXVoucherExtendService.SetExtendInfo(sqlFrameworkID, ref sCommandText, CalledContext, ExtendVoucher);
            CommandType cmdType = (sqlFmk as QuerySQLFramework).QuerySQLUnit.CommandType;
            return DACController.CultivateData(sCommandText, cmdType, paraFromHt, schemaHt, dataSetType, tableNames, CalledContext);
        }
        #endregion


        #region  querys from DataAccess layer
        /// <summary>
        /// To get Scalar for the first row() returned by query on the basis of a specified query SQL framework.
        /// this func is not for general use, please add try...catch when use in UI.
        /// </summary>
		/// <param name="sqlFrameworkID">The id of a specified query SQL framework.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        /// <returns>Scalar object.</returns>
        public object QueryScalar(string sqlFrameworkID)
        {
            // Throws IndexOutOfRangeException when the result has no table or no rows. A database
            // NULL comes back as DBNull.Value.
            return QueryDataSet(sqlFrameworkID, (Type)null, null).Tables[0].Rows[0][0];
        }

        /// <summary>
        /// To get Scalar for the first row() returned by query based on a specifed query SQL framework as well as control parameter mapping.
        /// this func is not for general use, please add try...catch when use in UI.
		/// </summary>
        /// <param name="sqlFrameworkID">The id of a specified query SQL framework.</param>
        /// <param name="paraFromHt">The control parameter mapping.</param>
        /// <exception cref="DACException">The exception occured in any process.</exception>
        /// <returns>Scalar Object.</returns>
        public object QueryScalar(string sqlFrameworkID, Hashtable paraFromHt)
        {
            // Same rules as the overload above: at least one table and one row are required.
            return QueryDataSet(sqlFrameworkID, paraFromHt, (Type)null, null).Tables[0].Rows[0][0];
        }


        #endregion

        #endregion

        /// <summary>
        /// 制单人及登录上下文对象
        /// </summary>
        public SelsaRo.U8.Framework.LoginContext.CalledContext CalledContext
        {
            get
            {
                // Trace.Assert only reports. The getter still returns a null context.
                Trace.Assert(null != calledContext, "CalledContext can not be null!");
                return calledContext;
            }
            set
            {
                Trace.Assert(null != value, "CalledContext can not be null!");
                calledContext = value;
            }
        }

    }

    /// <summary>
    /// EX_VoucherExtend_EXtend存取方法
    /// </summary>
    public static class EXVoucherExtendService
    {
        /// <summary>
        /// Maps a framework ID to an ArrayList of card numbers. It is filled by InitHash on the
        /// first SetExtendInfo call.
        /// </summary>
        public static Hashtable h_FrameworkID;
        public static void SetExtendInfo(string sqlFrameworkID, ref string sQLText, CalledContext calledcontext, string ExtendVoucher)
        {
            try
            {
                if (h_FrameworkID == null)
                    InitHash();
                // Frameworks not listed leave the SQL text unchanged and open no connection.
                if (h_FrameworkID.Contains(sqlFrameworkID))
                {
                    string TField = "";
                    string TJoinsql = "";
                    string BField = "";
                    string BJoinsql = "";
                    string cardnum = "";
                    string CardType = "";

                    // A new connection is opened on every call for a listed framework.
                    ADODB.Connection myconn = CreateVBConn(calledcontext);
                    VoucherExtendService.ClsExtendServer ExtendServer = new VoucherExtendService.ClsExtendServer();

                    // Each card replaces its own four placeholders. For card "EX64" they are
                    // "[EX64_TField]", "[EX64_TJoinsql]", "[EX64_BField]" and "[EX64_BJoinsql]".
                    ArrayList al = h_FrameworkID[sqlFrameworkID] as ArrayList;
                    for (int i = 0; i < al.Count; i++)
                    {
                        cardnum = al[i].ToString();
                        // "ExtendVoucher" is a marker, not a card. The card number comes from the
                        // ExtendVoucher argument, while the placeholders keep the fixed
                        // "ExtendVoucher" prefix.
                        if (cardnum == "ExtendVoucher")
                        {
                            // CardType is passed by ref, so it is set again before each call.
                            CardType = "T";
                            ExtendServer.GetExtendInfo(ref myconn, ref ExtendVoucher, ref CardType, ref TField, ref TJoinsql, "EX", "");
                            CardType = "B";
                            ExtendServer.GetExtendInfo(ref myconn, ref ExtendVoucher, ref CardType, ref BField, ref BJoinsql, "EX", "");
                            // Replace is a no-op when a placeholder is absent from the text.
                            sQLText = sQLText.Replace("[ExtendVoucher_TField]", TField);
                            sQLText = sQLText.Replace("[ExtendVoucher_TJoinsql]", TJoinsql);
                            sQLText = sQLText.Replace("[ExtendVoucher_BField]", BField);
                            sQLText = sQLText.Replace("[ExtendVoucher_BJoinsql]", BJoinsql);
                        }
                        else
                        {
                            CardType = "T";
                            ExtendServer.GetExtendInfo(ref myconn, ref cardnum, ref CardType, ref TField, ref TJoinsql, "EX", "");
                            CardType = "B";
                            ExtendServer.GetExtendInfo(ref myconn, ref cardnum, ref CardType, ref BField, ref BJoinsql, "EX", "");
                            sQLText = sQLText.Replace("[" + cardnum + "_TField]", TField);
                            sQLText = sQLText.Replace("[" + cardnum + "_TJoinsql]", TJoinsql);
                            sQLText = sQLText.Replace("[" + cardnum + "_BField]", BField);
                            sQLText = sQLText.Replace("[" + cardnum + "_BJoinsql]", BJoinsql);
                        }
                    }
                    // Reached only when every call succeeded. If one throws, the catch below
                    // returns with the connection still open.
                    myconn.Close();
                    myconn = null;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown. sQLText is a ref parameter, so the query runs
                // with any replacements made before the failure and the rest of the placeholders
                // left in.
                LogInfo("EXVoucherExtendService.SetExtendInfo e.Message = " + ex.Message);
                LogInfo("EXVoucherExtendService.SetExtendInfo e.StackTrace = " + ex.StackTrace);
            }
        }

        public static void LogInfo(string info)
        {
            try
            {
                // Writes only when the log file already exists. It is never created here.
                string te = CheckClientLogFile();
                if (te.Trim() != "")
                {
                    // Append mode, using the system's default ANSI code page.
                    using (System.IO.StreamWriter w = new System.IO.StreamWriter(te, true, Encoding.Default))
                    {
                        w.WriteLine("Error From SelsaRo.U8.Framework.DAC.Provider :" + info + "        -->" + DateTime.Now.ToString());
                        w.Close();
                    }
                }
            }
            catch
            {
            }
        }

        private static string CheckClientLogFile()
        {
            try
            {
                // Any failure, including a missing registry key, makes this method return "" and
                // so turns logging off.
                string u8InstallPath = GetU8InstallPath();
                string te = u8InstallPath + "\\logs\\SCMIMEX.Log";
                if (System.IO.File.Exists(te))
                {
                    return te;
                }
                else
                {
                    return "";
                }
            }
            catch (Exception)
            {
                return "";
            }
        }


        private static string GetU8InstallPath()
        {
            // OpenSubKey returns null for a missing key, which throws on the next line.
            // CheckClientLogFile catches that. GetValue("") reads the key's default value.
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Selsaro\\WF\\V8.700\\Install\\CurrentInstPath");
            return key.GetValue("").ToString();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public static void InitHash()
        {
            //current only EXVoucherExtend
            //EX自定义栏目卡片...
            h_FrameworkID = new Hashtable();
            // Replaces any earlier table with a fresh one. AddToHash appends to an existing list,
            // so an ID listed twice collects both cards in call order.
            AddToHash("SelsaRo.U8.EX.Query.PriceArchive", "EX20");
            AddToHash("SelsaRo.U8.EX.Quotation.Query", "EX22");
            AddToHash("SelsaRo.U8.EX.Order.Query", "EX23");
            AddToHash("SelsaRo.U8.EX.Consignment.QueryItem", "EX24");
            AddToHash("SelsaRo.U8.EX.UnConsignment.QueryItem", "EX25");
            AddToHash("SelsaRo.U8.EX.Invoice.Query", "EX26");
            AddToHash("SelsaRo.U8.EX.UnInvoice.Query", "EX27");
            AddToHash("SelsaRo.U8.EX.Credit.QueryData", "EX28");
            AddToHash("SelsaRo.U8.EX.Fare.Query", "EX29");
            // This ID and the CiqBook ID below each get two cards. Both are substituted into the
            // same SQL text.
            AddToHash("SelsaRo.U8.EX.Drawback.QueryData", "EX64");
            AddToHash("SelsaRo.U8.EX.Drawback.QueryData", "EX65");
            AddToHash("SelsaRo.U8.EX.Stockup.QueryItem", "EX30");
            AddToHash("SelsaRo.U8.EX.Packing.QueryItem", "EX31");
            AddToHash("SelsaRo.U8.EX.Archive.Nciqinv.QueryVouch", "EX57");
            AddToHash("SelsaRo.U8.EX.Archive.CiqBook.QueryItem", "EX60");
            AddToHash("SelsaRo.U8.EX.Archive.CiqBook.QueryItem", "EX61");
            //进口核销...
            AddToHash("SelsaRo.U8.IM.QueryOrder", "IM23");
            AddToHash("SelsaRo.U8.IM.QueryArrival", "IM25");
            // These two IDs use the "ExtendVoucher" marker, so their card comes from
            // DACPlayer.ExtendVoucher.
            AddToHash("SelsaRo.U8.IM.QueryCommonInvoice", "ExtendVoucher");
            AddToHash("SelsaRo.U8.IM.QueryCommonImpostPayInvoice", "ExtendVoucher");
            AddToHash("SelsaRo.U8.IM.QueryCalc", "IM29");
            AddToHash("SelsaRo.U8.IM.QueryCredit", "IM28");
            AddToHash("SelsaRo.U8.IM.QueryBondedBill", "IM30");
            AddToHash("SelsaRo.U8.IM.QueryCarryOver", "IM31");
        }

        /// <summary>
        /// 向Hashtable中加入元素
        /// </summary>
        /// <param name="sqlFrameworkID"></param>
        /// <param name="cardnum"></param>
        public static void AddToHash(string sqlFrameworkID, string cardnum)
        {
            ArrayList al = null;
            if (h_FrameworkID.Contains(sqlFrameworkID))
            {
                al = h_FrameworkID[sqlFrameworkID] as ArrayList;
            }
            else
            {
                al = new ArrayList();
                h_FrameworkID.Add(sqlFrameworkID, al);
            }
            // A repeated card for the same ID is ignored, so each placeholder set is substituted
            // once.
            if (!al.Contains(cardnum))
                al.Add(cardnum);
        }

        public static ADODB.Connection CreateVBConn(CalledContext calledcontext)
        {
            UserData ud = null;
            CreditIdentity ct = new CreditIdentity();
            // The connection string comes from the configuration kept in memory under the
            // context's token.
            ud = ct.GetConfigFromMem(calledcontext.token);
            ADODB.Connection Myconn = new ADODB.Connection();
            // The password is taken from the same connection string by GetPassWd and passed to
            // Open separately.
            Myconn.Open(ud.ConnString, "sa", GetPassWd(ud.ConnString), -1);
            return Myconn;
        }

        public static string GetPassWd(string connString)
        {
            string[] strArray;
            string strValue;
            // Example: "Data Source=s;Password=x1;" splits into "Data Source=s", "Password=x1" and
            // "".
            strArray = connString.Split(';');
            strValue = "";
            for (int i = 0; i < strArray.Length; i++)
            {
                strValue = strArray[i].Trim();
                // The first segment containing "password", in any case, wins. With no such segment
                // the result is "".
                if (strValue.ToLower().IndexOf("password") >= 0)
                {
                    // "Password=x1" becomes "=x1" here, and "x1" after the '=' is dropped two
                    // lines down.
                    strValue = strValue.Substring(8);
                    strValue = strValue.Trim();
                    strValue = strValue.Substring(1);
                    break;
                }
            }
            // Double quotes anywhere in the value are removed, e.g. "\"x1\"" becomes "x1".
            strValue = strValue.Replace("\"", "");
            return strValue;
        }
    }
}
