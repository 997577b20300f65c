using System;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.BAS.DAC
{
    /// <summary>The parts (bas_part): an inventory with its free items (SQLCPart).</summary>
    public class DACPart : DACObject
    {
        /// <summary>The part of the inventory code and free items (an empty free item of a part takes any value); 0 when there is none.</summary>
        public int GetIdByInvFree(string invCode, string[] frees)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@InvCode", invCode);
            for (int i = 0; i < 10; i++)
            {
                parameters.Add("@Free" + (i + 1), frees != null && i < frees.Length && frees[i] != null ? frees[i] : string.Empty);
            }
            object id = _ExecuteScalar("BAS", "SQLCPart", "GetIdByInvFree", EnumSqlFunctionType.Select, parameters);
            return id == null || id == DBNull.Value ? 0 : Convert.ToInt32(id);
        }
    }
}
