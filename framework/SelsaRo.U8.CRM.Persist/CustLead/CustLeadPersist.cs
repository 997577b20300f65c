/*
 * Writes customer lead headers to Crm_Lead and their product lines to crm_lead_s, joined by
 * LeadID, using the base helpers. Item lists are inserted inside one InTransaction call, and
 * deleting a lead removes its lines before the header inside another.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.DO.CustLead;

namespace SelsaRo.U8.CRM.Persist.CustLead
{
    /// <summary>Customer leads (Crm_Lead) and the products they ask for (crm_lead_s, by LeadID).</summary>
    public class CustLeadPersist : PersistBase
    {
        public CustLeadPersist(CalledContext context)
            : base(context)
        {
        }

        public void InsertCustLeadHead(CustLeadHeadData header)
        {
            Insert(header, "Crm_Lead");
        }

        public void UpdateCustLeadHeader(CustLeadHeadData header)
        {
            Update(header, "Crm_Lead", "OID", header.OID);
        }

        public void InsertCustLeadItem(CustLeadItemData item)
        {
            Insert(item, "crm_lead_s");
        }

        public void InsertCustLeadItems(ArrayList items)
        {
            // Each element must be a CustLeadItemData or the foreach cast throws; an empty list
            // inserts nothing.
            InTransaction(() => { foreach (CustLeadItemData item in items) InsertCustLeadItem(item); });
        }

        public void DeleteCustLeadItemByFk(string leadId)
        {
            Delete("crm_lead_s", "LeadID", leadId);
        }

        /// <summary>Removes the lead with its products.</summary>
        public void DeleteCustLead(CustLeadData lead)
        {
            InTransaction(() =>
            {
                // Lines go before the header so none is left pointing at a removed lead;
                // lead.Header must not be null.
                DeleteCustLeadItemByFk(lead.Header.OID);
                Delete("Crm_Lead", "OID", lead.Header.OID);
            });
        }
    }
}
