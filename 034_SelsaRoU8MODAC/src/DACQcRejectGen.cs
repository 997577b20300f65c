/*
 * Reads rejected quality-inspection lines for a generation screen, saves records generated from
 * them, and writes the rejected quantity back to the inspection. GetGenData turns the screen's
 * filter table into paired start and end parameters plus user and department permission strings,
 * and fills table MOQcRejectGenData. Both SaveGenData overloads map a row or a hashtable onto
 * stored-procedure parameters through the parallel arrays Save_sps and Save_vps. They return the
 * MoId and MoDId values read back from those parameters. The write-back methods run further
 * commands of SQLCQcRejectGenProcess.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.Common;
using System.Collections;

namespace SelsaRo.U8.MO.DAC
{
    public class DACQcRejectGen : DACObject
    {
        /// <summary>
        /// The rejected inspection lines the filter of the screen selects (each value bounds its
        /// range from both sides; an empty one leaves it open), within the user's and the
        /// departments' data permissions; the number of lines.
        /// </summary>
        public int GetGenData(DataSet ds, Hashtable args)
        {
            ExecuteParameters ps = new ExecuteParameters();
            foreach (string[] range in new string[][] {
                new string[] { "QcCode", "QcCode" }, new string[] { "QcDate", "QcDate" }, new string[] { "SMoCode", "SMoCode" },
                new string[] { "SMSortSeq", "SMSortSeq" }, new string[] { "SMDate", "SMDate" }, new string[] { "SMDept", "SMDept" },
                new string[] { "InvCode", "InvCode" }, new string[] { "InvName", "InvName" }, new string[] { "InvStd", "InvStd" },
                new string[] { "QcLotCode", "QcLotCode" }, new string[] { "QcReason", "QcReason" } })
            {
                // range[1] is the key read from args and range[0] forms the parameter names. For {
                // "QcCode", "QcCode" }, args["QcCode"] goes to both @SQcCode and @EQcCode.
                object value = args[range[1]];
                // An empty string becomes null, the same as a key missing from the Hashtable.
                if (value is string && ((string)value).Length == 0) value = null;
                ps.Add("@S" + range[0], value);
                ps.Add("@E" + range[0], value);
            }
            // Any value that is not a string array gives null from the as-cast, and then all ten
            // free-item parameters are null.
            string[] frees = args["InvFree"] as string[];
            for (int i = 1; i <= 10; i++)
            {
                // Slot i reads element i-1 and falls back to null when the array is shorter or the
                // entry is empty. For { "A", "" }, only @SInvFree_1 and @EInvFree_1 get "A"; slots
                // 2 to 10 get null.
                string free = frees != null && frees.Length >= i && !string.IsNullOrEmpty(frees[i - 1]) ? frees[i - 1] : null;
                ps.Add("@SInvFree_" + i, free);
                ps.Add("@EInvFree_" + i, free);
            }
            ps.Add("@IsOverQty", DataConvertor.ToBoolean(args["IsOverQty"]));
            // Permissions are fetched with the DataLeaf control type and are not passed to _Fill.
            // Only the user and department strings reach the procedure, and they are empty when no
            // permission table comes back.
            Hashtable auth = base._AddDataAuthControlParams(null, EnumAuthControlType.DataLeaf);
            ps.Add("@v_str1", auth == null ? "" : Convert.ToString(auth["User"]));
            ps.Add("@v_str2", auth == null ? "" : Convert.ToString(auth["Department"]));
            return _Fill(ds, "MOQcRejectGenData", "MO", "SQLCQcRejectGenProcess", "GetGenData", EnumSqlFunctionType.StoredProcedure, ps);
        }

        /// <summary>
        /// 保存生成报废信息
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public Hashtable SaveGenData(DataRow args)
        {
            ExecuteParameters ps = new ExecuteParameters();
            // Save_sps[i] is filled from args[Save_vps[i]], so the two arrays must keep the same
            // length and order.
            for (int i = 0; i < Save_sps.Length; i++)
            {
                ps.Add(Save_sps[i], args[Save_vps[i]]);
            }
            int rtn = _ExecuteNonQuery("MO",
                                    "SQLCQcRejectGenProcess",
                                    "SaveGenData",
                                    EnumSqlFunctionType.StoredProcedure, ps);

            // After the call, the ids are read back from the parameter collection. DBNull becomes
            // 0, and any other value must be a boxed int for the cast.
            int nMoId = ((ps["@v_MoId"]).Equals(DBNull.Value)) ? 0 : (int)ps["@v_MoId"];
            int nMoDId = ((ps["@v_MoDId"]).Equals(DBNull.Value)) ? 0 : (int)ps["@v_MoDId"];
            Hashtable retTable = new Hashtable();
            retTable.Add("Id", args["Id"]);
            // Cnt carries the raw result of _ExecuteNonQuery, and Id echoes the caller's Id value.
            retTable.Add("Cnt", rtn);
            retTable.Add("MoId", nMoId);
            retTable.Add("MoDId", nMoDId);
            return retTable;
        }


        /// <summary>
        /// 保存生成报废信息
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public Hashtable SaveGenData(Hashtable args)
        {
            ExecuteParameters ps = new ExecuteParameters();
            for (int i = 0; i < Save_sps.Length; i++)
            {
                // Same mapping as the DataRow overload; a key missing from the Hashtable sends
                // null for that parameter.
                ps.Add(Save_sps[i], args[Save_vps[i]]);
            }
            int rtn = _ExecuteNonQuery("MO",
                                    "SQLCQcRejectGenProcess",
                                    "SaveGenData",
                                    EnumSqlFunctionType.StoredProcedure, ps);

            int nMoId = ((ps["@v_MoId"]).Equals(DBNull.Value)) ? 0 : (int)ps["@v_MoId"];
            int nMoDId = ((ps["@v_MoDId"]).Equals(DBNull.Value)) ? 0 : (int)ps["@v_MoDId"];
            Hashtable retTable = new Hashtable();
            retTable.Add("Id", args["Id"]);
            retTable.Add("Cnt", rtn);
            retTable.Add("MoId", nMoId);
            retTable.Add("MoDId", nMoDId);
            return retTable;
        }

        /// <summary>
        /// Stored-procedure parameter names, 29 entries, paired by index with the source keys in
        /// Save_vps.
        /// </summary>
        private static readonly string[] Save_sps = new string[]{
            "@cAcc_Id",
            "@v_mocode",
            "@v_sourcemoid",
            "@v_sourcemodid",
            "@v_qcid",
            "@v_qcdid",
            "@v_partid",
            "@v_invcode",
            "@v_free1",
            "@v_free2",
            "@v_free3",
            "@v_free4",
            "@v_free5",
            "@v_free6",
            "@v_free7",
            "@v_free8",
            "@v_free9",
            "@v_free10",
            "@v_qty",
            "@v_startdate",
            "@v_duedate",
            "@v_lotcode",
            "@v_createuser",
            "@v_createdate",
            "@v_createtime",
            "@v_type",
            "@v_MoId",
            "@v_MoDId",
            "@v_Ufts"
            
        };


        private static readonly string[] Save_vps = new string[]{
            "AccId",
            "MoCode",
            "SMoId",
            "SMoDId",
            "QcId",
            "QcDId",
            "PartId",
            "InvCode",
            "InvFree_1",
            "InvFree_2",
            "InvFree_3",
            "InvFree_4",
            "InvFree_5",
            "InvFree_6",
            "InvFree_7",
            "InvFree_8",
            "InvFree_9",
            "InvFree_10",
            "Qty",
            "StartDate",
            "DueDate",
            "QcLotCode",
            "CreateUser",
            "CreateDate",
            "CreateTime",
            "OperType",
            "MoId",
            "MoDId",
            "Ufts"
            
       };

        /// <summary>
        /// 回写质检报废数量
        /// </summary>
        /// <returns>bool|回写成功</returns>
        public bool WriteBackQcReject(int aQcId, int aQcDId, decimal aQty, byte[] Ufts)
        {
            ExecuteParameters ps = new ExecuteParameters();
            ps.Add("@QcId", aQcId);
            ps.Add("@QcDId", aQcDId);
            ps.Add("@RmQty", aQty);
            ps.Add("@Ufts", Ufts);
            int i = _ExecuteNonQuery("MO", "SQLCQcRejectGenProcess",
                "WriteBackQcReject", EnumSqlFunctionType.StoredProcedure, ps);

            // Any result below 1 counts as failure, so zero affected rows returns false.
            if (i < 1)
            {
                return false;
            }
            return true;
        }


        public void WriteBackQcRejectUfts(int[] qcIds)
        {
             string idsStr=" ( ";
             foreach (int qcId in qcIds)
	        {
                idsStr += qcId+" , ";
            } 
            // The loop leaves a trailing ", " that Substring drops before the closing parenthesis
            // is added, so ids {5, 7} give " ( 5 , 7  ) ".
            idsStr = idsStr.Substring(0, idsStr.Length - 2)+" ) ";

            Hashtable ps = new Hashtable();
            // The id list travels as text under the key Ids in the hashtable argument, not as an
            // ExecuteParameters entry.
            ps["Ids"] = idsStr;
            int i = _ExecuteNonQuery("MO", "SQLCQcRejectGenProcess",
                "WriteBackQcRejectUfts", EnumSqlFunctionType.DataSet, null, ps);
        }
    }
}
