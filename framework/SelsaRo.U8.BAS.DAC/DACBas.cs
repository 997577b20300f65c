using System;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.BAS.DAC
{
    /// <summary>The account settings the manufacturing documents read (AccInformation, SQLCBas).</summary>
    public partial class DACBas : DACBasObject
    {
        public DACBas()
            : base("SQLCBas")
        {
        }

        /// <summary>Whether the account's HY system is started (its setting 603 holds a value).</summary>
        public bool IsHYStart()
        {
            object count = _ExecuteScalar("BAS", "SQLCBas", "IsHYStart", EnumSqlFunctionType.Select);
            return count != null && count != DBNull.Value && Convert.ToInt32(count) > 0;
        }
    }
}
