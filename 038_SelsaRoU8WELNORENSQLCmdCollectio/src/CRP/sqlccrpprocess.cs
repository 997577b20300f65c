/*
 * Builds text commands that start the server-side CRP processing procedures, plus one insert into
 * crp_specifytemp. Each method returns a new, unconnected SqlCommand whose parameters declare only
 * a name, type and size. No values are set here, so the caller must fill them and attach a
 * connection before running the command. The methods share no state.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.CRP
{
    /// <summary>
    /// 类: SQLCCrpProcess
    /// 功能: SQL Command 生成
    /// </summary>
	public class SQLCCrpProcess:SqlCmdCollection
    {
		#region Constructors

		/// <summary>
		/// 类: SQLCCrpProcess
		/// 功能: 构建函数
		/// </summary>
        public SQLCCrpProcess()
        {
        }

		#endregion

		#region Protected Methods

        /// <summary>
		/// Summary description for _newCP01002.
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newCP01002()
		{
			System.Data.SqlClient.SqlCommand _cmdSql = null;
			_cmdSql = new System.Data.SqlClient.SqlCommand("Exec Usp_CP_CP01002" );
			// For a Unicode NVarChar parameter, Size counts characters, and SqlClient truncates
			// longer input values, so an account id of "12345" would be sent as "123".
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@cAcc_Id", System.Data.SqlDbType.NVarChar, 3) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@v_sInvCode", System.Data.SqlDbType.NVarChar, 20) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@v_eInvCode", System.Data.SqlDbType.NVarChar, 20) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@v_versioneffdate", System.Data.SqlDbType.DateTime, 8) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@v_keepAdded", System.Data.SqlDbType.TinyInt, 1) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@v_keepModified", System.Data.SqlDbType.TinyInt, 1) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@v_bMps", System.Data.SqlDbType.TinyInt, 1) );
			// @v_createuser allows at most 20 characters, the same limit as @v_sInvCode and
			// @v_eInvCode.
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@v_createuser", System.Data.SqlDbType.NVarChar, 20) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@v_createdate", System.Data.SqlDbType.DateTime, 8) );
			return _cmdSql;
		}
		
        /// <summary>
		/// Summary description for _newCP02001.
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newCP02001()
		{
			System.Data.SqlClient.SqlCommand _cmdSql = null;
			// Only the three-character account id is declared for this command, as for the two
			// commands that follow.
			_cmdSql = new System.Data.SqlClient.SqlCommand("Exec Usp_CP_RrpProcess " );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@v_AccId", System.Data.SqlDbType.NVarChar, 3) );
			return _cmdSql;
		}
		
        /// <summary>
		/// Summary description for _newCP03001.
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newCP03001()
		{
			System.Data.SqlClient.SqlCommand _cmdSql = null;
			_cmdSql = new System.Data.SqlClient.SqlCommand("Exec Usp_CP_RccpProcess " );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@v_AccId", System.Data.SqlDbType.NVarChar, 3) );
			return _cmdSql;
		}

		/// <summary>
		/// Summary description for _newCP04001.
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newCP04001()
		{
			System.Data.SqlClient.SqlCommand _cmdSql = null;
			_cmdSql = new System.Data.SqlClient.SqlCommand("Exec Usp_CP_CrpProcess" );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@v_AccId", System.Data.SqlDbType.NVarChar, 3) );
			return _cmdSql;
		}

        /// <summary>
        /// Each execution adds exactly one row to crp_specifytemp, because INSERT ... SELECT with
        /// no FROM clause yields a single row built from the three parameter values. DocType is a
        /// tinyint (0 to 255) and DocId is a 4-byte int.
        /// </summary>
        protected SqlCommand _newCP04002InsTemp()
        {
            System.Data.SqlClient.SqlCommand _cmdSql = null;
			_cmdSql = new System.Data.SqlClient.SqlCommand("insert into crp_specifytemp(Guid,DocType,DocId) select @Spid,@DocType,@DocId " );
			// A size of 36 fits a GUID in its hyphenated text form: 32 hex digits plus 4 hyphens.
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@Spid", System.Data.SqlDbType.NVarChar, 36) );
            _cmdSql.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DocType", System.Data.SqlDbType.TinyInt, 1));
            _cmdSql.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DocId", System.Data.SqlDbType.Int, 4));
			return _cmdSql;
        }

        protected System.Data.SqlClient.SqlCommand _newSpecifyCrpProcess()
		{
			System.Data.SqlClient.SqlCommand _cmdSql = null;
			_cmdSql = new System.Data.SqlClient.SqlCommand("Exec Usp_CP_SpecifyCrpProcess" );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@v_Guid", System.Data.SqlDbType.NVarChar, 36) );
            _cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@v_AccId", System.Data.SqlDbType.NVarChar, 3) );
			return _cmdSql;
		}

		#endregion
	}
}
