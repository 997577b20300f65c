/*
 * Persists customer complaints through EntityPersist over Crm_CusComplaint, with cCusCode as the
 * parent column, so LoadAllByID lists a customer's complaints by its code.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.DO.Complaint;

namespace SelsaRo.U8.CRM.Persist.Complaint
{
    /// <summary>The persistence of customer complaints (Crm_CusComplaint).</summary>
    public class ComplaintPersist : EntityPersist<ComplaintBasicData>
    {
        public ComplaintPersist(CalledContext context)
            : base(context, "Crm_CusComplaint", "cCusCode")
        {
        }
    }
}
