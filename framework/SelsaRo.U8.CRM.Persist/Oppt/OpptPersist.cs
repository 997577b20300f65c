using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.DO.Oppt;

namespace SelsaRo.U8.CRM.Persist.Oppt
{
    /// <summary>The opportunity header (Crm_Opportunity) and, on removal, its dependents.</summary>
    public class OpptPersist : EntityPersist<OpptHeaderData>
    {
        /// <summary>The tables that hang on an opportunity by OppID, removed with it.</summary>
        private static readonly string[] Dependents = { "Crm_OppInventory", "Crm_OppTeam", "Crm_OppContact", "Crm_OppCompetitor", "Crm_OppCourse", "Crm_OppEvaluation" };

        public OpptPersist(CalledContext context)
            : base(context, "Crm_Opportunity", "OID")
        {
        }

        /// <summary>Removes the opportunity, its details, team, contacts, competitors, course, evaluation and documents, in one transaction.</summary>
        public void RemoveAll(string oid)
        {
            InTransaction(() =>
            {
                foreach (string dependent in Dependents)
                {
                    Delete(dependent, "OppID", oid);
                }
                Execute("DELETE FROM Crm_Document WHERE SourceID = @p0 AND bcSourceType = @p1", oid, (int)SelsaRo.U8.CRM.DO.Document.SourceType.Opportunity);
                Delete("Crm_Opportunity", "OID", oid);
            });
        }

        /// <summary>Sets the opportunity's state (a Crm_BaseCode ID).</summary>
        public void UpdateStatus(string oid, int state)
        {
            Execute("UPDATE Crm_Opportunity SET bcOppState = @p0 WHERE OID = @p1", state, oid);
        }

        /// <summary>Whether a course step of the opportunity is referred to by a voucher (a course row another table points at).</summary>
        public bool ValidateCourseReferenced(string oid)
        {
            foreach (DataRow course in Query("SELECT OID FROM Crm_OppCourse WHERE OppID = @p0", oid).Rows)
            {
                if (ValidateReferenced("Crm_OppCourse", "OID", course[0], false).Count > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
