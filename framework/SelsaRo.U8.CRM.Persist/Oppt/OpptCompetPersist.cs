/*
 * Persists an opportunity's competitors through EntityPersist over Crm_OppCompetitor, where
 * LoadAllByID lists the rows whose OppID is the given opportunity.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.DO.Oppt;

namespace SelsaRo.U8.CRM.Persist.Oppt
{
    /// <summary>The persistence of an opportunity's competitors (Crm_OppCompetitor).</summary>
    public class OpptCompetPersist : EntityPersist<OpptCompetData>
    {
        public OpptCompetPersist(CalledContext context)
            : base(context, "Crm_OppCompetitor", "OppID")
        {
        }
    }
}
