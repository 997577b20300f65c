using System;
using System.Collections;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.FilterStructs.BOM;

namespace SelsaRo.U8.BO.DAC
{
    /// <summary>The BOMs a batch BOM process lists ("BomList"), all or as a filter selects them (SQLCBatchBom).</summary>
    public class DACBatchBom : DACObject
    {
        public int RetrieveAll(BatchBomDs ds)
        {
            return _Fill(ds, ds.BomList.TableName, "BO", "SQLCBatchBom", "RetrieveAll", EnumSqlFunctionType.Select, new ExecuteParameters());
        }

        /// <summary>The BOMs the filter (a BatchBomFilter) selects that the caller may see; the number of them.</summary>
        public int RetrieveByFilter(BatchBomDs ds, object aFilter)
        {
            return _Fill(ds, ds.BomList.TableName, "BO", "SQLCBatchBom", "Retrieve", EnumSqlFunctionType.Select,
                FilterParameters((BatchBomFilter)aFilter), _AddDataAuthControlParams(new Hashtable()));
        }

        /// <summary>
        /// The values of the Retrieve command from the filter: the two ends of the range of BOMs,
        /// the type (0 all), the states taken (a state not taken is 0, no state) and the component.
        /// </summary>
        public static ExecuteParameters FilterParameters(BatchBomFilter filter)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            __AddEnd(parameters, "s", filter.StartBom);
            __AddEnd(parameters, "e", filter.EndBom);
            parameters.Add("@BomType", (int)filter.BomTypeRange);
            parameters.Add("@Status1", filter.BomStateRange.NA ? 1 : 0);
            parameters.Add("@Status2", filter.BomStateRange.OP ? 3 : 0);
            parameters.Add("@Status3", filter.BomStateRange.CL ? 4 : 0);
            parameters.Add("@CmpInvCode", filter.Component.InvCode ?? string.Empty);
            parameters.Add("@CmpInvAddCode", filter.Component.InvAddCode ?? string.Empty);
            for (int i = 0; i < 10; i++)
            {
                parameters.Add("@CmpFree" + (i + 1), filter.Component.GetInvFree(i + 1) ?? string.Empty);
            }
            return parameters;
        }

        private static void __AddEnd(ExecuteParameters parameters, string end, BomRangeItem bom)
        {
            parameters.Add("@" + end + "InvCode", bom.Parent.InvCode ?? string.Empty);
            parameters.Add("@" + end + "InvAddCode", bom.Parent.InvAddCode ?? string.Empty);
            for (int i = 0; i < 10; i++)
            {
                string free = bom.Parent.InvFreeItems != null && i + 1 < bom.Parent.InvFreeItems.Length ? bom.Parent.InvFreeItems[i + 1] : null;
                parameters.Add("@" + end + "Free" + (i + 1), free ?? string.Empty);
            }
            parameters.Add("@" + end + "Version", bom.StdInfo.VersionID);
            // an open date is the query's own "no date" (2000-1-1)
            parameters.Add("@" + end + "Date", bom.StdInfo.StartDate == DateTime.MinValue ? new DateTime(2000, 1, 1) : bom.StdInfo.StartDate);
            parameters.Add("@" + end + "Code", bom.SubInfo.SubCode ?? string.Empty);
        }
    }
}
