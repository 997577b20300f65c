using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MPS
{
    /// <summary>The plan projects as a list: each with its plan code.</summary>
    public class SQLCProject : SqlCmdCollection
    {
        protected SqlCommand _newRetrieveAll()
        {
            return new SqlCommand("select j.*, c.PlanCode, c.PlanType from mps_planproject j inner join mps_plancode c on c.PlanCodeId = j.PlanCodeId order by c.PlanCode");
        }
    }
}
