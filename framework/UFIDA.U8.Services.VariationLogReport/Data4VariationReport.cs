using System.Data;
using System.Data.SqlClient;

namespace UFIDA.U8.Services.VariationLogReport
{
    /// <summary>
    /// The data of the variation-log report: the account database's procedure
    /// Usp_VariationReport_ProduceData collects the recorded changes (variationlog and the history
    /// tables of the bill types) into the report's data; it runs without a time limit.
    /// </summary>
    public sealed class Data4VariationReport
    {
        private Data4VariationReport() { }

        /// <summary>Builds the report data in the database the (SqlClient) connection string names.</summary>
        public static void ProduceData(string connString)
        {
            using (SqlConnection connection = new SqlConnection(connString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand("Usp_VariationReport_ProduceData", connection);
                command.CommandType = CommandType.StoredProcedure;
                command.CommandTimeout = 0;
                command.ExecuteNonQuery();
            }
        }
    }
}
