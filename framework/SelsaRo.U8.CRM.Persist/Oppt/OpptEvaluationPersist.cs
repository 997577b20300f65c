/*
 * Persists opportunity evaluations through EntityPersist over Crm_OppEvaluation; each row belongs
 * to an opportunity by OppID, which LoadAllByID filters on.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.DO.Oppt;

namespace SelsaRo.U8.CRM.Persist.Oppt
{
    /// <summary>The persistence of the evaluations of an opportunity (Crm_OppEvaluation).</summary>
    public class OpptEvaluationPersist : EntityPersist<OpptEvaluationData>
    {
        public OpptEvaluationPersist(CalledContext context)
            : base(context, "Crm_OppEvaluation", "OppID")
        {
        }
    }
}
