using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.BO.DAC
{
    /// <summary>The item codes of the BOM's products, kept when the account links the product and material masters (SQLCItemCode).</summary>
    public class DACBomItemCode : DACObject
    {
        /// <summary>Whether the account keeps the item codes.</summary>
        public bool GetInsertableFlag()
        {
            return DACValues.Any(_ExecuteScalar("BO", "SQLCItemCode", "BomInsItemCodeFlag", EnumSqlFunctionType.Select));
        }

        /// <summary>Inserts the item codes of the BOM; 0, or the code of the message to show.</summary>
        public int InsertItemCode(int bomId)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@v_BomId", bomId);
            return _ExecuteNonQuery("BO", "SQLCItemCode", "BomInsItemCode", EnumSqlFunctionType.ExecStoreFunction, parameters);
        }
    }
}
