using System;
using System.Collections;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Persist;
using SelsaRo.U8.CRM.ViewDO.Common;
using SelsaRo.U8.CRM.ViewDO.Contact;
using SelsaRo.U8.CRM.ViewDO.Customer;

namespace SelsaRo.U8.CRM.BF.Query
{
    /// <summary>Customers and lead customers: the lookups, a lead customer with its contacts, and the customers to hand out.</summary>
    public class CustomerQuery : BFBase
    {
        private const string CustomerContact = "SELECT c.*, ct.OID AS ContactOID, ct.cContactCode, ct.cContactName, ct.cMemo AS cContactMemo, ct.dModifyDate AS dContactModifyDate " +
            "FROM Customer c LEFT JOIN Crm_Contact ct ON ct.cCusCode = c.cCusCode ";

        /// <summary>The contact with this code (within the customer, when given) with its customer.</summary>
        internal static CustomerContactRefViewData CustomerAndContact(ViewPersist db, string contactCode, string cusCode)
        {
            return (CustomerContactRefViewData)db.SelectOne(typeof(CustomerContactRefViewData),
                CustomerContact + "WHERE ct.cContactCode = @p0 AND (ISNULL(@p1, '') = '' OR c.cCusCode = @p1)", contactCode, cusCode);
        }

        /// <summary>The customer with this code and its major contact (the first when it has none marked).</summary>
        internal static CustomerContactRefViewData CustomerAndMajorContact(ViewPersist db, string cusCode)
        {
            return (CustomerContactRefViewData)db.SelectOne(typeof(CustomerContactRefViewData),
                "SELECT TOP 1 " + CustomerContact.Substring(7) + "WHERE c.cCusCode = @p0 ORDER BY ct.bMajor DESC, ct.cContactCode", cusCode);
        }

        /// <summary>The customer's contact with this code (or its major contact when the code is not there).</summary>
        public CustomerContactRefViewData GetMatchCustomerAndContact(string cusCode, string contactCode)
        {
            return Try(() => CustomerAndContact(Db, contactCode, cusCode) ?? CustomerAndMajorContact(Db, cusCode));
        }

        /// <summary>The base code of this type with this code (Crm_BaseCode).</summary>
        public BaseCodeRefViewData GetMatchBaseCode(string type, string code)
        {
            return Try(() => BaseCode(Db, type, code));
        }

        internal static BaseCodeRefViewData BaseCode(ViewPersist db, string type, string code)
        {
            return (BaseCodeRefViewData)db.SelectOne(typeof(BaseCodeRefViewData), "SELECT * FROM Crm_BaseCode WHERE cType = @p0 AND cCode = @p1", type, code);
        }

        /// <summary>The lead customer of the condition's OID (or code), with its contacts; null when there is none.</summary>
        public LeadCustomerViewData QueryLeadCustByCondition(LeadCustomerHeaderViewData condition)
        {
            return Try(() => LeadCustomer(Db, condition));
        }

        internal static LeadCustomerViewData LeadCustomer(ViewPersist db, LeadCustomerHeaderViewData condition)
        {
            LeadCustomerHeaderViewData header = (LeadCustomerHeaderViewData)db.SelectOne(typeof(LeadCustomerHeaderViewData),
                "SELECT * FROM crm_leadcustomer WHERE OID = @p0 OR cLeadCusCode = @p1", condition.OID ?? "", condition.cLeadCusCode ?? "");
            if (header == null)
            {
                return null;
            }
            LeadCustomerViewData view = new LeadCustomerViewData();
            view.Header = header;
            view.Contacts.AddRange(db.Select(typeof(ContactViewData),
                "SELECT OID, LeadCusCode AS cCusCode, cLeadCusContactCode AS cContactCode, cLeadCusContactName AS cContactName, bcSexID, bcDutyID, cOfficePhone, cHomePhone " +
                "FROM Crm_LeadCusContact WHERE LeadCusCode = @p0", header.cLeadCusCode));
            return view;
        }

        /// <summary>
        /// The customers of the condition's department, person and class (CustomeViewData), those
        /// handed out to a person and those not.
        /// </summary>
        public ArrayList QueryBothDisAndUndis(CustomeViewData condition)
        {
            return Try(() => Db.Select(typeof(CustomeViewData),
                "SELECT * FROM Customer WHERE (ISNULL(@p0, '') = '' OR cCusDepart = @p0) AND (ISNULL(@p1, '') = '' OR cCusPPerson = @p1) " +
                "AND (ISNULL(@p2, '') = '' OR cCCCode LIKE @p2 + '%') ORDER BY cCusCode",
                condition.cCusDepart, condition.cCusPPerson, condition.cCCCode));
        }
    }
}
