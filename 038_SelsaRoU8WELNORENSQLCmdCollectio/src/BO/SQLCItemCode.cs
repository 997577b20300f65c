/*
 * Builds two SqlCommand objects for Bom product maintenance, with no connection attached: one runs
 * a stored procedure and carries an Int parameter @v_BomId for the caller to fill, the other reads
 * a single flag row.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.BO
{
    using System.Text;
    using System.Data.SqlClient;
    using SelsaRo.U8.WELNOREN.DAC;

    public class SQLCItemCode : SqlCmdCollection
    {
        /// <summary>
        /// 构建Bom产品维护 -插入找料码
        /// </summary>
        /// <returns></returns>
        protected SqlCommand _newBomInsItemCode()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(@"Exec Usp_MQ_BomInsItemCode ");
            SqlCommand sqCmd = new SqlCommand(sb.ToString());

            CommonCMDParameters.Add_QueryParam(sqCmd, "@v_BomId", System.Data.SqlDbType.Int, 4);

            return sqCmd;
        }

        /// <summary>
        /// 构建Bom产品维护 -插入找料码
        /// </summary>
        /// <returns></returns>
        protected SqlCommand _newBomInsItemCodeFlag()
        {
            // The batch returns one row with one column: 1 when the scalar function yields 1,
            // otherwise 0, so a NULL result also reads as 0.
            string strSQL = "if dbo.CaF_NeedToLinkPMAndMM() = 1 \r\n select 1 \r\n else \r\n select 0" ;
            SqlCommand sqCmd =new SqlCommand( strSQL );

            return sqCmd;
        }
    }
}
