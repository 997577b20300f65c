/*
 * Builds SqlCommand objects for the quality-reject flow. One reads reject rows through a stored
 * procedure, filtered by start/end bound pairs. One creates a production order from a reject line
 * and returns the new ids through output parameters. One writes a reject back with a quantity and
 * a row version, and one issues an update on QMREJECTVOUCHER rows. Each method only creates a
 * command and attaches typed parameters, leaving callers to fill values, set a connection and run
 * it; no state is shared and every call returns a new command.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MO
{
    /// <summary>
    /// Holds no fields; every member is a factory that returns a freshly built command.
    /// </summary>
    public class SQLCQcRejectGenProcess : SqlCmdCollection
    {
        #region 重载filter
        public System.Data.SqlClient.SqlCommand _newGetGenData()
        {
            // Most names come in S/E pairs, a lower and upper bound for one filter; @IsOverQty is
            // a single flag and @v_str1/@v_str2 take up to 4000 characters each.
            System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(
                "exec Usp_MO_GetQcRejectGenData   @SQcCode , @EQcCode , @SQcDate , @EQcDate , @SSMoCode , @ESMoCode , @SSMSortSeq , @ESMSortSeq , @SSMDate , @ESMDate , @SSMDept , @ESMDept , @SInvCode , @SInvFree_1 , @SInvFree_2 , @SInvFree_3 , @SInvFree_4 , @SInvFree_5 , @SInvFree_6 , @SInvFree_7 , @SInvFree_8 , @SInvFree_9 , @SInvFree_10 , @SInvName , @SInvStd , @EInvCode , @EInvFree_1 , @EInvFree_2 , @EInvFree_3 , @EInvFree_4 , @EInvFree_5 , @EInvFree_6 , @EInvFree_7 , @EInvFree_8 , @EInvFree_9 , @EInvFree_10 , @EInvName , @EInvStd , @SQcLotCode , @EQcLotCode , @SQcReason , @EQcReason , @IsOverQty , @v_str1 , @v_str2 "

            );
            CommonCMDParameters.Add_QueryParam(sqlCmd, new string[] {"@SQcCode","@EQcCode" }, System.Data.SqlDbType.NVarChar, 30);
            CommonCMDParameters.Add_QueryParam(sqlCmd, new string[] { "@SQcDate", "@EQcDate" }, System.Data.SqlDbType.DateTime, 10);
            CommonCMDParameters.Add_QueryParam(sqlCmd, new string[] { "@SSMoCode", "@ESMoCode" }, System.Data.SqlDbType.NVarChar, 60);
            CommonCMDParameters.Add_QueryParam(sqlCmd, new string[] { "@SSMSortSeq", "@ESMSortSeq" }, System.Data.SqlDbType.Int, 4);
            CommonCMDParameters.Add_QueryParam(sqlCmd, new string[] { "@SSMDate", "@ESMDate" }, System.Data.SqlDbType.DateTime, 10);
            CommonCMDParameters.Add_QueryParam(sqlCmd, new string[] { "@SSMDept", "@ESMDept" }, System.Data.SqlDbType.NVarChar, 30);
            CommonCMDParameters.Add_QueryParam(sqlCmd, new string[] { "@SInvCode", "@SInvName", "@SInvStd", "@EInvCode", "@EInvName", "@EInvStd" }, System.Data.SqlDbType.NVarChar, 60);
            // The exec text names @SInvFree_1 through @SInvFree_10, which lines up with this
            // prefix and the range 1 to 10; the next line does the same for the end bounds.
            CommonCMDParameters.Add_SeriateQueryParam(sqlCmd, "@SInvFree_", 1, 10, System.Data.SqlDbType.NVarChar, 20);
            CommonCMDParameters.Add_SeriateQueryParam(sqlCmd, "@EInvFree_", 1, 10, System.Data.SqlDbType.NVarChar, 20);
            CommonCMDParameters.Add_QueryParam(sqlCmd, new string[] { "@SQcLotCode", "@EQcLotCode" }, System.Data.SqlDbType.NVarChar, 20);
            CommonCMDParameters.Add_QueryParam(sqlCmd, new string[] { "@SQcReason", "@EQcReason" }, System.Data.SqlDbType.NVarChar, 20);
            CommonCMDParameters.Add_QueryParam(sqlCmd, "@IsOverQty", System.Data.SqlDbType.Bit, 1);
            CommonCMDParameters.Add_QueryParam(sqlCmd, new string[] { "@v_str1", "@v_str2" }, System.Data.SqlDbType.NVarChar, 4000);

            return sqlCmd;
        }
        #endregion
        #region 重载save
        protected virtual System.Data.SqlClient.SqlCommand _newSaveGenData()
        {
            System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(
"exec Usp_MO_GenMoFromQc "

            );
            CommonCMDParameters.Add_QueryParam(sqlCmd, "@cAcc_Id", System.Data.SqlDbType.NVarChar, 3);
            CommonCMDParameters.Add_QueryParam(sqlCmd, "@v_mocode", System.Data.SqlDbType.NVarChar, 30);
            // The four ids are added in one call because they share the Int type and size.
            CommonCMDParameters.Add_QueryParam(sqlCmd, new string[] { "@v_sourcemoid", "@v_sourcemodid", "@v_qcid", "@v_qcdid" }, System.Data.SqlDbType.Int, 4);
            CommonCMDParameters.Add_QueryParam(sqlCmd, "@v_invcode", System.Data.SqlDbType.NVarChar, 20);
            CommonCMDParameters.Add_SeriateQueryParam(sqlCmd, "@v_free", 1, 10, System.Data.SqlDbType.NVarChar, 20);
            CommonCMDParameters.Add_QueryParam(sqlCmd, "@v_qty", System.Data.SqlDbType.Decimal, 28);
            CommonCMDParameters.Add_QueryParam(sqlCmd, new string[] { "@v_startdate", "@v_duedate" }, System.Data.SqlDbType.DateTime, 10);
            CommonCMDParameters.Add_QueryParam(sqlCmd, "@v_createuser", System.Data.SqlDbType.NVarChar, 30);
            CommonCMDParameters.Add_QueryParam(sqlCmd, "@v_createdate", System.Data.SqlDbType.DateTime, 10);
            CommonCMDParameters.Add_QueryParam(sqlCmd, "@v_type", System.Data.SqlDbType.TinyInt, 1);
            // With output direction, the caller reads the created ids from the Value of @v_MoId
            // and @v_MoDId after the command runs instead of supplying them.
            CommonCMDParameters.Add_QueryParam(sqlCmd, "@v_MoId", System.Data.SqlDbType.Int, 10).Direction = ParameterDirection.Output;
            CommonCMDParameters.Add_QueryParam(sqlCmd, "@v_MoDId", System.Data.SqlDbType.Int, 10).Direction = ParameterDirection.Output;
            CommonCMDParameters.Add_QueryParam(sqlCmd, "@v_Ufts", System.Data.SqlDbType.NVarChar, 30);

            return sqlCmd;
        }
        #endregion

        #region 自动放行返修生产
        protected virtual System.Data.SqlClient.SqlCommand _newWriteBackQcReject()
        {
            System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(
"exec Usp_MO_QcToWriteBack "
            );
            CommonCMDParameters.Add_QueryParam(sqlCmd, new string[] { "@QcId", "@QcDId" }, System.Data.SqlDbType.Int, 10);
            CommonCMDParameters.Add_QueryParam(sqlCmd, "@RmQty", System.Data.SqlDbType.Decimal, 28);
            // @Ufts is typed Timestamp, the 8-byte SQL Server row version, while @v_Ufts in the
            // save command is passed as text of up to 30 characters.
            CommonCMDParameters.Add_QueryParam(sqlCmd, "@Ufts", System.Data.SqlDbType.Timestamp, 8);
            return sqlCmd;
        }
        #endregion
        #region 自动放行退回让步放行
        protected virtual System.Data.SqlClient.SqlCommand _newWriteBackQcRejectUfts(Hashtable param)
        {
            // Removes every character except digits, commas, parentheses, whitespace and hyphens
            // before the value is appended to the SQL text; for example "(12, 15;x)" becomes "(12,
            // 15)". The caller must include the parentheses, since the statement ends with "in"
            // followed directly by this string.
            string ids = Regex.Replace(Convert.ToString(param["Ids"]), @"[^0-9,()\s\-]", "");
            System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(
                "update QMREJECTVOUCHER set cmaker = cmaker WHERE ID in "+ids
                                       );
            return sqlCmd;
        }
        #endregion

    }
}
