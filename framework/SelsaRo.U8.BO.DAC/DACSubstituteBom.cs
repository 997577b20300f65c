/*
 * Looks up a substitute BOM id by parent id and identification code. Each public method passes its
 * own SQLCSubstituteBom command name to one helper, which runs it as a scalar select. The helper
 * gives 0 when the query returns null or DBNull.
 */
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.BO.DAC
{
    /// <summary>The substitute BOMs by parent and identification code (SQLCSubstituteBom).</summary>
    public class DACSubstituteBom : DACObject
    {
        private int __Id(string command, int parentId, string identCode, int[] status)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@ParentId", parentId);
            // A null identification code is sent as an empty string.
            parameters.Add("@IdentCode", identCode ?? string.Empty);
            // Only the status variant passes a list, so only it sends @Status1..@Status3, with
            // missing entries as 0.
            if (status != null) DACValues.AddStatus(parameters, status);
            return DACValues.ToId(_ExecuteScalar("BO", "SQLCSubstituteBom", command, EnumSqlFunctionType.Select, parameters));
        }

        public int GetIdByParentIdent(int parentId, string identCode)
        {
            return __Id("GetIdByParentIdent", parentId, identCode, null);
        }

        public int GetIdByParentIdent_Lock(int parentId, string identCode)
        {
            return __Id("GetIdByParentIdent_Lock", parentId, identCode, null);
        }

        public int GetIdByParentIdentStatus(int parentId, string identCode, int[] status)
        {
            return __Id("GetIdByParentIdentStatus", parentId, identCode, status);
        }
    }
}
