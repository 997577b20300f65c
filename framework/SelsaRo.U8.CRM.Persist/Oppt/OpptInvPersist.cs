/*
 * Persists an opportunity's product lines as OpptDetailData rows in Crm_OppInventory, listed per
 * opportunity by OppID through EntityPersist.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.DO.Oppt;

namespace SelsaRo.U8.CRM.Persist.Oppt
{
    /// <summary>The products an opportunity intends to sell (Crm_OppInventory).</summary>
    public class OpptInvPersist : EntityPersist<OpptDetailData>
    {
        public OpptInvPersist(CalledContext context)
            : base(context, "Crm_OppInventory", "OppID")
        {
        }
    }
}
