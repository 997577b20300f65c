/*
 * Builds the parameter set for the batch BOM query from a filter's start and end bounds and its
 * component fields, then fills "BomList" with the caller's data-permission parameters added. A
 * separate check asks a stored function whether a BOM's maker is among the users the caller may
 * act for. Open text becomes an empty string and an open date becomes a fixed date, so the text
 * and date parameters are never null.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.FilterStructs.ECN;

namespace SelsaRo.U8.ECN.DAC
{
    /// <summary>The BOMs an engineering change batch lists ("BomList"), as its filter selects them (ECN SQLCBatchBom).</summary>
    public class DACEcnBatchBom : DACEcnBase
    {
        public int RetrieveByFilter(DataSet ds, BatchEcnBomFilter filter)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            // The start bound's parameters are prefixed "@v_s" and the end bound's "@v_e", e.g.
            // "@v_sdoccode" and "@v_edoccode".
            __AddEnd(parameters, "s", filter, filter.StartEcn, filter.StartBom);
            __AddEnd(parameters, "e", filter, filter.EndEcn, filter.EndBom);
            parameters.Add("@v_bomtype", (int)filter.BomTypeRange);
            parameters.Add("@v_status", (int)filter.EcnStatus);
            parameters.Add("@CmpInvCode", filter.Component.InvCode ?? string.Empty);
            parameters.Add("@CmpInvAddCode", filter.Component.InvAddCode ?? string.Empty);
            // Ten parameters, "@CmpFree1" to "@CmpFree10", one for each free item of the
            // component.
            for (int i = 1; i <= 10; i++) parameters.Add("@CmpFree" + i, filter.Component.GetInvFree(i) ?? string.Empty);
            return _Fill(ds, "BomList", Module, "SQLCBatchBom", "Retrieve", EnumSqlFunctionType.Select, parameters, _AddDataAuthControlParams(new Hashtable()));
        }

        private static void __AddEnd(ExecuteParameters parameters, string end, BatchEcnBomFilter filter, EcnRangeItem ecn,
            SelsaRo.U8.WELNOREN.FilterStructs.BOM.BomRangeItem bom)
        {
            string p = "@v_" + end;
            parameters.Add(p + "doccode", ecn.DocCode ?? string.Empty);
            parameters.Add(p + "seq", ecn.Seq);
            parameters.Add(p + "docdate", __Date(ecn.DocDate));
            parameters.Add(p + "auditdate", __Date(ecn.AuditDate));
            parameters.Add(p + "releasedate", __Date(ecn.ReleaseDate));
            parameters.Add(p + "gradecode", ecn.GradeCode ?? string.Empty);
            parameters.Add(p + "reasoncode", ecn.ReasonCode ?? string.Empty);
            parameters.Add(p + "depCode", ecn.DepCode ?? string.Empty);
            parameters.Add(p + "invcode", bom.Parent.InvCode ?? string.Empty);
            for (int i = 1; i <= 10; i++)
            {
                // Free item i is read from InvFreeItems[i] only when i is below the array length,
                // so index 0 is never read. With a length of 5, free1 to free4 come from the array
                // and free5 to free10 are empty.
                string free = bom.Parent.InvFreeItems != null && i < bom.Parent.InvFreeItems.Length ? bom.Parent.InvFreeItems[i] : null;
                parameters.Add(p + "free" + i, free ?? string.Empty);
            }
            parameters.Add(p + "version", bom.StdInfo.VersionID);
            parameters.Add(p + "versioneffdate", __Date(bom.StdInfo.StartDate));
            parameters.Add(p + "identcode", bom.SubInfo.SubCode ?? string.Empty);
        }

        // an open date is the query's own "no date" (2000-1-1)
        private static DateTime __Date(DateTime date)
        {
            return date == DateTime.MinValue ? new DateTime(2000, 1, 1) : date;
        }

        /// <summary>Whether the caller may change the BOM: its maker is among the users the caller's permission of the kind allows.</summary>
        public bool IsBomExistsByAuth(EnumAuthControlType authType, int bomId)
        {
            // A null permission result stands for "<ALL>". Otherwise the "User" entry goes to the
            // function as it comes, without the quoting that _UserList applies.
            Hashtable auth = _AddDataAuthControlParams(null, authType);
            string users = auth == null ? "<ALL>" : Convert.ToString(auth["User"]);
            return _ExecuteNonQuery(Module, "SQLCBatchBom", "IsBomExistsByAuth", EnumSqlFunctionType.ExecStoreFunction, _Parameters("@BomId", bomId, "@Str_User", users)) > 0;
        }
    }
}
