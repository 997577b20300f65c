/*
 * Loads standard operations or resources with a command of SQLCBas in module BAS that the caller
 * names, passing one key under one parameter name and filling table Operation of a new StdOpRefDs
 * or table Resource of a new ResRefDs.
 */
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.DAC
{
    /// <summary>The standard operations (sfc_operation) and resources (sfc_resource) by id or code (SQLCBas).</summary>
    public partial class DACBas
    {
        public StdOpRefDs RetrieveOperation(string commandName, string parameterName, object key)
        {
            StdOpRefDs ds = new StdOpRefDs();
            ExecuteParameters parameters = new ExecuteParameters();
            // The parameter name must be the one the chosen command reads, and this single key is
            // its only parameter.
            parameters.Add(parameterName, key);
            _Fill(ds, "Operation", "BAS", "SQLCBas", commandName, EnumSqlFunctionType.Select, parameters);
            return ds;
        }

        public ResRefDs RetrieveResource(string commandName, string parameterName, object key)
        {
            ResRefDs ds = new ResRefDs();
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add(parameterName, key);
            _Fill(ds, "Resource", "BAS", "SQLCBas", commandName, EnumSqlFunctionType.Select, parameters);
            return ds;
        }
    }
}
