using System.Data;

namespace SelsaRo.U8.BAS.DAC
{
    /// <summary>The parts (bas_part): an inventory with its free items (SQLCPart).</summary>
    public class DACPart : DACBasObject
    {
        public DACPart()
            : base("SQLCPart")
        {
        }

        /// <summary>The part of the inventory code and free items (an empty free item of a part takes any value); 0 when there is none.</summary>
        public int GetIdByInvFree(string invCode, string[] frees)
        {
            return GetInt("GetIdByInvFree", _AndFrees(frees, "@InvCode", invCode));
        }

        /// <summary>The parts of the inventory code and free items, as GetIdByInvFree matches them (table Part).</summary>
        public DataSet RetrieveByInvFree(string invCode, string[] frees)
        {
            return Retrieve<DataSet>("Part", "GetPartDsByInvFree", _AndFrees(frees, "@InvCode", invCode));
        }
    }
}
