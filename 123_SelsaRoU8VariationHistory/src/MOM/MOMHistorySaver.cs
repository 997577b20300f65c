/*
 * Declares a history saver for the MOM bill type that adds nothing to its SQL base class, and an
 * after-analysis step that passes the Id range of a variation log to a stored procedure in one
 * call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Selsaro.U8.Framework.VMG;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Variation.History.MOM
{
    [ComVisible(false)]
    public class MOMHistorySaver : SQLHistorySaver
    {
    }
    [ComVisible(false)]
    public class MOMAfterAnalysis : SQLAfterAnalysis
    {
        public override void BillProcess(System.Data.DataView variationLog)
        {
            int startLogId = 0;
            int endLogId = 0;
            // An empty view has no row to read an Id from, so nothing is sent to the database.
            if (variationLog.Count == 0)
            {
                return;
            }

            // The start comes from the last row and the end from the first: a view sorted by Id
            // descending with Ids 12, 11, 10 gives start 10 and end 12.
            startLogId = Convert.ToInt32(variationLog[variationLog.Count - 1]["Id"]);
            endLogId = Convert.ToInt32(variationLog[0]["Id"]);
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.CommandText = "Usp_MO_UpdHistoryData";
            command.CommandTimeout = 360;
            // Connection comes from the base class and must already be open, because
            // ExecuteNonQuery does not open it.
            command.Connection = Connection;
            System.Data.SqlClient.SqlParameter paramter1 = command.Parameters.Add("@v_slogid", System.Data.SqlDbType.Int);
            paramter1.Direction = System.Data.ParameterDirection.Input;
            paramter1 = command.Parameters.Add("@v_elogid", System.Data.SqlDbType.Int);
            paramter1.Direction = System.Data.ParameterDirection.Input;

            command.Parameters["@v_slogid"].Value = startLogId;
            command.Parameters["@v_elogid"].Value = endLogId;

            command.ExecuteNonQuery();
        }
    }
}
