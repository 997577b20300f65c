/*
 * Reads configured BOMs through three SQLCCBom commands of the BO module. Each method builds its
 * own ExecuteParameters and hands them to a DACObject helper: one column of rows becomes an int
 * array of ids, a fill loads the "Component" table, and a scalar becomes a bool. The calls share
 * no state and need no order.
 */
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.BO.DAC
{
    /// <summary>The configured (customer) BOMs of ATO parts (bom_cbom) (SQLCCBom).</summary>
    public class DACCBom : DACObject
    {
        /// <summary>
        /// Only column 0 of each returned row is collected before DACValues.ToIds turns the values
        /// into ids.
        /// </summary>
        public int[] GetCBomIdsByParentId(int partId)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@PartId", partId);
            return DACValues.ToIds(_FillArrayUsingColumn("BO", "SQLCCBom", "GetCBomIdsByParentId", 0, parameters));
        }

        /// <summary>The components of the configured BOM ("Component"); the number of them.</summary>
        public int GetATOComponentDsInterface(DataSet ds, int bomId, int scale)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@BomId", bomId);
            // The scale travels to the query next to the BOM id, unlike
            // DACBom.GetComponentDsInterface, which also sends an auxiliary scale.
            parameters.Add("@Scale", scale);
            return _Fill(ds, "Component", "BO", "SQLCCBom", "GetATOComponentDsInterface", EnumSqlFunctionType.Select, parameters);
        }

        public bool IsCodeExist(string code)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@Code", code);
            return DACValues.Any(_ExecuteScalar("BO", "SQLCCBom", "IsCodeExist", EnumSqlFunctionType.Select, parameters));
        }
    }
}
