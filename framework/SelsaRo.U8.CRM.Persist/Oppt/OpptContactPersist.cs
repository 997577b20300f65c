using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.DO.Oppt;

namespace SelsaRo.U8.CRM.Persist.Oppt
{
    /// <summary>An opportunity's contacts (Crm_OppContact).</summary>
    public class OpptContactPersist : EntityPersist<OpptContactData>
    {
        public OpptContactPersist(CalledContext context)
            : base(context, "Crm_OppContact", "OppID")
        {
        }

        /// <summary>Makes the contact the one the opportunity shows: the only displayed contact, and the header's contact.</summary>
        public void ChangeOppContact(OpptContactData contact)
        {
            InTransaction(() =>
            {
                Execute("UPDATE Crm_OppContact SET bDisplay = CASE WHEN OID = @p1 THEN 1 ELSE 0 END WHERE OppID = @p0", contact.OppID, contact.OID);
                Execute("UPDATE Crm_Opportunity SET ContactID = @p0 WHERE OID = @p1", contact.ContactID, contact.OppID);
            });
        }
    }
}
