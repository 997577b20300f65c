/*
 * Persists customer care plans through EntityPersist over Crm_CusCare; the parent column is OID,
 * so LoadAllByID given an OID finds only that one plan's row.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.DO.CustCare;

namespace SelsaRo.U8.CRM.Persist.CustCare
{
    /// <summary>The persistence of customer care plans (Crm_CusCare).</summary>
    public class CustCarePersist : EntityPersist<CustCareBasicData>
    {
        public CustCarePersist(CalledContext context)
            : base(context, "Crm_CusCare", "OID")
        {
        }
    }
}
