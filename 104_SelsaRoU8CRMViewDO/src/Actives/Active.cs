/*
 * A DataSet for an activity with one table, Crm_Act_List, whose columns ViewSchema derives from
 * the public properties of ActiveHeaderViewData.
 */
using System;
using System.Data;
using SelsaRo.U8.CRM.ViewDO.Common;

namespace SelsaRo.U8.CRM.ViewDO.Actives
{
    /// <summary>
    /// 活动单据的表结构：表头 Crm_Act_List（ActiveHeaderViewData）。
    /// </summary>
    [Serializable]
    public class Active : DataSet
    {
        public Active()
        {
            DataSetName = "Active";
            Tables.Add(ViewSchema.TableOf(typeof(ActiveHeaderViewData), "Crm_Act_List"));
        }
    }
}
