/*
 * Reads customer leads for the lead screen and the lookups it uses, on top of CustLeadBF. Header
 * holds the shared SELECT with the customer names and the lead source's code and name. One reuses
 * it with TOP 1 to step through leads by cLeadCode, and Load adds the row version and the product
 * lines. Customer and base-code lookups go through CustomerQuery's static methods, using this
 * query's Db.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.BF.CustLead;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewDO.Common;
using SelsaRo.U8.CRM.ViewDO.Customer;
using SelsaRo.U8.CRM.ViewDO.CustLead;

namespace SelsaRo.U8.CRM.BF.Query
{
    /// <summary>Customer leads: a lead and its neighbours by code, with its products; and the lookups of the lead screen.</summary>
    public class CustLeadQuery : CustLeadBF
    {
        private const string Header = "SELECT l.*, c.cCusName, c.cCusAbbName, b.cCode AS bcLeadSourceCode, b.cName AS bcLeadSourceName FROM Crm_Lead l " +
            "LEFT JOIN Customer c ON c.cCusCode = l.cCusCode LEFT JOIN Crm_BaseCode b ON b.ID = l.bcLeadSourceID ";

        /// <summary>
        /// Internal so that other code can complete a header it has read; a null header gives null.
        /// </summary>
        internal CustLeadViewData Load(CustLeadHeadViewData header)
        {
            if (header == null)
            {
                return null;
            }
            byte[] ufts = Db.SelectValue("SELECT ufts FROM Crm_Lead WHERE OID = @p0", header.OID) as byte[];
            // Unlike the opportunity voucher, the row version stays as raw bytes here.
            header.ufts = ufts;
            CustLeadViewData view = new CustLeadViewData();
            view.Header = header;
            view.Items.AddRange(Db.Select(typeof(CustLeadItemViewData),
                "SELECT s.*, i.cInvName FROM crm_lead_s s LEFT JOIN Inventory i ON i.cInvCode = s.cInvCode WHERE s.LeadID = @p0", header.OID));
            return view;
        }

        private CustLeadViewData One(string where, string order, params object[] values)
        {
            // Same TOP 1 splice as the other navigators: "SELECT " is cut off and replaced by
            // "SELECT TOP 1 ".
            return Load((CustLeadHeadViewData)Db.SelectOne(typeof(CustLeadHeadViewData), "SELECT TOP 1 " + Header.Substring(7) + where + " ORDER BY l.cLeadCode " + order, values));
        }

        public CustLeadViewData QueryByOID(string oid)
        {
            return Try(() => Load((CustLeadHeadViewData)Db.SelectOne(typeof(CustLeadHeadViewData), Header + "WHERE l.OID = @p0", oid)));
        }

        public CustLeadViewData GetFirstVoucher()
        {
            return Try(() => One("", "ASC"));
        }

        public CustLeadViewData GetLatestVoucher()
        {
            return Try(() => One("", "DESC"));
        }

        public CustLeadViewData GetNextVoucher(string oid)
        {
            // The next lead is the one with the smallest cLeadCode above the current one; an
            // unknown OID matches no row.
            return Try(() => One("WHERE l.cLeadCode > (SELECT cLeadCode FROM Crm_Lead WHERE OID = @p0)", "ASC", oid));
        }

        public CustLeadViewData GetPreVoucher(string oid)
        {
            return Try(() => One("WHERE l.cLeadCode < (SELECT cLeadCode FROM Crm_Lead WHERE OID = @p0)", "DESC", oid));
        }

        public BaseCodeRefViewData GetMatchBaseCode(string type, string code)
        {
            return Try(() => CustomerQuery.BaseCode(Db, type, code));
        }

        public CustomerContactRefViewData GetMatchCustomerAndContactByContact(string contactCode, string cusCode)
        {
            return Try(() => CustomerQuery.CustomerAndContact(Db, contactCode, cusCode));
        }

        /// <summary>The customer (not sealed by the date) with its major contact.</summary>
        public CustomerContactRefViewData GetMatchCustomerAndContactByCust(string cusCode, string date)
        {
            return Try(() =>
            {
                CustomerContactRefViewData found = CustomerQuery.CustomerAndMajorContact(Db, cusCode);
                // An end date of DateTime.MinValue is taken as unset; otherwise the customer
                // counts only if its end date is strictly after the given date.
                return found != null && (found.dEndDate == DateTime.MinValue || found.dEndDate > Communal.ToDateTime(date)) ? found : null;
            });
        }

        /// <summary>
        /// Both tables' OIDs are aliased, as LeadCusOID and LeadContactOID, so they stay
        /// distinguishable next to l.* and c.*.
        /// </summary>
        private const string LeadContact = "SELECT l.OID AS LeadCusOID, l.*, c.OID AS LeadContactOID, c.* FROM crm_leadcustomer l LEFT JOIN Crm_LeadCusContact c ON c.LeadCusCode = l.cLeadCusCode ";

        public LeadCustomerContactRefViewData GetMatchLeadCustomerAndContactByContact(string contactCode, string leadCusCode)
        {
            // A null or empty lead customer code switches the customer filter off, so the contact
            // code is then matched across all lead customers.
            return Try(() => (LeadCustomerContactRefViewData)Db.SelectOne(typeof(LeadCustomerContactRefViewData),
                LeadContact + "WHERE c.cLeadCusContactCode = @p0 AND (ISNULL(@p1, '') = '' OR l.cLeadCusCode = @p1)", contactCode, leadCusCode));
        }

        public LeadCustomerContactRefViewData GetMatchLeadCustomerAndContactByCust(string leadCusCode)
        {
            // Gives the lead customer with its lowest-coded contact; the LEFT JOIN still returns a
            // lead customer that has no contacts.
            return Try(() => (LeadCustomerContactRefViewData)Db.SelectOne(typeof(LeadCustomerContactRefViewData),
                "SELECT TOP 1 " + LeadContact.Substring(7) + "WHERE l.cLeadCusCode = @p0 ORDER BY c.cLeadCusContactCode", leadCusCode));
        }
    }
}
