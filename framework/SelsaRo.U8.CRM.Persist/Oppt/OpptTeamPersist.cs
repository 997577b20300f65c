/*
 * Stores an opportunity's team rows and moves its principal. ChangePrincipal clears the principal
 * flag on the team's other rows, then writes the member and department onto the opportunity
 * header, inside InTransaction.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.DO.Oppt;

namespace SelsaRo.U8.CRM.Persist.Oppt
{
    /// <summary>An opportunity's team (Crm_OppTeam).</summary>
    public class OpptTeamPersist : EntityPersist<OpptTeamData>
    {
        public OpptTeamPersist(CalledContext context)
            : base(context, "Crm_OppTeam", "OppID")
        {
        }

        /// <summary>Makes the member the opportunity's only principal and its principal on the header.</summary>
        public void ChangePrincipal(OpptTeamData team)
        {
            InTransaction(() =>
            {
                // Only the other rows are cleared. The given member's own bPrincipal is left as it
                // stands.
                Execute("UPDATE Crm_OppTeam SET bPrincipal = 0 WHERE OppID = @p0 AND OID <> @p1", team.OppID, team.OID);
                // ISNULL keeps the header's existing department when the member's cDepCode is
                // null.
                Execute("UPDATE Crm_Opportunity SET cOppPrincipal = @p0, cDepCode = ISNULL(@p1, cDepCode) WHERE OID = @p2", team.cTeamMember, team.cDepCode, team.OppID);
            });
        }
    }
}
