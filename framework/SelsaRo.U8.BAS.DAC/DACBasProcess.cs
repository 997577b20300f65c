using System;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.BAS.DAC
{
    /// <summary>The basic-archive processes over the commands of SQLCBasProcess.</summary>
    public partial class DACBasProcess : DACBasObject
    {
        public DACBasProcess()
            : base("SQLCBasProcess")
        {
        }

        /// <summary>How many equipment work records use the shift code.</summary>
        public int GetWorkshiftCntByEQWork(string code)
        {
            return __Count("GetWorkshiftCntByEQWork", code);
        }

        /// <summary>How many equipment trouble details use the shift code.</summary>
        public int GetWorkshiftCntByEQTrouble(string code)
        {
            return __Count("GetWorkshiftCntByEQTrouble", code);
        }

        private int __Count(string command, string code)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@Code", code);
            object count = _ExecuteScalar("BAS", "SQLCBasProcess", command, EnumSqlFunctionType.Select, parameters);
            return count == null || count == DBNull.Value ? 0 : Convert.ToInt32(count);
        }
    }
}
