using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.DO.CustCare;

namespace SelsaRo.U8.CRM.Persist.CustCare
{
    /// <summary>The records of a customer care plan (Crm_CusCareRecord).</summary>
    public class CustCareRecordPersist : EntityPersist<CustCareRecordData>
    {
        public CustCareRecordPersist(CalledContext context)
            : base(context, "Crm_CusCareRecord", "CusCareID")
        {
        }

        /// <summary>Clears the plan's records, before the plan's current records are saved again.</summary>
        public void Refresh(string cusCareId)
        {
            Delete(table, parentColumn, cusCareId);
        }
    }
}
