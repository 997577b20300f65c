/*
 * Builds a DataSet named OpptSchema with two tables made by ViewSchema.TableOf from the header and
 * detail view-data types. The header table is added first, so Tables[0] is Crm_Opp_Title and
 * Tables[1] is Crm_Opp_Body.
 */
using System;
using System.Data;
using SelsaRo.U8.CRM.ViewDO.Common;

namespace SelsaRo.U8.CRM.ViewDO.Oppt
{
    /// <summary>
    /// 销售机会单据的表结构：表头 Crm_Opp_Title（OpptHeaderViewData）与表体 Crm_Opp_Body（OpptDetailViewData）。
    /// </summary>
    [Serializable]
    public class OpptSchema : DataSet
    {
        public OpptSchema()
        {
            DataSetName = "OpptSchema";
            Tables.Add(ViewSchema.TableOf(typeof(OpptHeaderViewData), "Crm_Opp_Title"));
            Tables.Add(ViewSchema.TableOf(typeof(OpptDetailViewData), "Crm_Opp_Body"));
        }
    }
}
