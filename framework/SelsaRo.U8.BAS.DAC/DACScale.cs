using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.BAS.DAC
{
    /// <summary>The decimals the account keeps of quantities, auxiliary quantities and rates (AccInformation).</summary>
    public class DACScale : DACObject
    {
        public int GetScale()
        {
            return Convert.ToInt32(_ExecuteScalar("BAS", "SQLCBas", "GetScale", EnumSqlFunctionType.Select));
        }

        public int GetAuxScale()
        {
            return Convert.ToInt32(_ExecuteScalar("BAS", "SQLCBas", "GetAuxScale", EnumSqlFunctionType.Select));
        }

        /// <summary>Fills the scale of the kind ("Qty", "AuxQty", "ChangeRate"): columns Code and Scale.</summary>
        public int RetrieveByCode(DataSet ds, string code)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@Code", code);
            return _Fill(ds, "Scale", "BAS", "SQLCBas", "Scale", EnumSqlFunctionType.Select, parameters);
        }
    }
}
