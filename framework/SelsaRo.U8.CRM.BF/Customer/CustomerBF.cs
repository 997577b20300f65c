/*
 * Converts lead customer views (header, contacts, removed contacts) into LeadCustomerData and sets
 * it as a fresh CustomerBO's LeadCustomer before saving or deleting. Customer lists for handing
 * out are set on its Customers instead. Turning a lead customer into a customer fills three BO
 * properties, LeadCustomer, Lead and CustFromLeadCust, before SaveCustFromLeadCust runs. Lead
 * customer queries go to CustomerQuery, and the duplicate checks count other crm_leadcustomer rows
 * with the same value.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.BF.Query;
using SelsaRo.U8.CRM.BO.Customer;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO.Contact;
using SelsaRo.U8.CRM.DO.CustLead;
using SelsaRo.U8.CRM.DO.Customer;
using SelsaRo.U8.CRM.ViewDO.Contact;
using SelsaRo.U8.CRM.ViewDO.Customer;

namespace SelsaRo.U8.CRM.BF.Customer
{
    /// <summary>Lead customers (new, saved, removed, made customers) and handing customers out to a person.</summary>
    public class CustomerBF : BFBase
    {
        internal static LeadCustomerViewData ToView(LeadCustomerData data)
        {
            // A null lead customer gives a null view.
            if (data == null)
            {
                return null;
            }
            LeadCustomerViewData view = new LeadCustomerViewData();
            view.Header = To<LeadCustomerHeaderViewData>(data.Header);
            view.Contacts.AddRange(ToList<ContactViewData>(data.Contacts));
            return view;
        }

        internal static LeadCustomerData ToData(LeadCustomerViewData view)
        {
            // view and its header are used without a null check. Contacts and removed contacts are
            // both converted to LeadCustContactData.
            LeadCustomerData data = new LeadCustomerData();
            data.Header = To<LeadCustomerHeaderData>(view.Header);
            data.Contacts = ToList<LeadCustContactData>(view.Contacts);
            data.RemovedList = ToList<LeadCustContactData>(view.RemovedList);
            return data;
        }

        private CustomerBO LeadBO(LeadCustomerViewData view)
        {
            CustomerBO bo = Bo<CustomerBO>();
            bo.LeadCustomer = ToData(view);
            return bo;
        }

        public LeadCustomerViewData GetDefaultViewData()
        {
            return Try(() => ToView(Bo<CustomerBO>().GetDefaultViewData()));
        }

        public LeadCustomerViewData InsertLeadCustomer(LeadCustomerViewData view)
        {
            // Insert and update share SaveLeadCust, and its returned data is converted back.
            return Try(() => ToView(LeadBO(view).SaveLeadCust()));
        }

        public LeadCustomerViewData UpdateLeadCustomer(LeadCustomerViewData view)
        {
            return Try(() => ToView(LeadBO(view).SaveLeadCust()));
        }

        public void DeleteLeadCustomer(LeadCustomerViewData view)
        {
            Try(() => LeadBO(view).DeleteLeadCust());
        }

        public LeadCustomerViewData QueryLeadCustByCondition(LeadCustomerHeaderViewData condition)
        {
            // CustomerQuery builds the query from the condition header using this BF's Db.
            return Try(() => CustomerQuery.LeadCustomer(Db, condition));
        }

        /// <summary>Makes the lead customer (leadCusCode) the customer cusCode: its contacts move to the customer.</summary>
        public void SaveCustFromLeadCust(LeadCustomerViewData view, string leadCusCode, string cusCode)
        {
            Try(() =>
            {
                // LeadBO sets LeadCustomer; Lead and CustFromLeadCust must also be set before
                // SaveCustFromLeadCust runs.
                CustomerBO bo = LeadBO(view);
                bo.Lead = new CustLeadHeadData();
                // Lead carries only the lead's OID from the view header and the target customer
                // code; its other fields stay as a new CustLeadHeadData has them.
                bo.Lead.OID = view.Header.OID;
                bo.Lead.cCusCode = cusCode;
                bo.CustFromLeadCust = new CustdocData();
                // The view's contacts are converted a second time, now as ContactData, for the
                // customer side.
                bo.CustFromLeadCust.Contacts = ToList<ContactData>(view.Contacts);
                bo.SaveCustFromLeadCust();
            });
        }

        private CustomerBO Customers(ArrayList customers)
        {
            CustomerBO bo = Bo<CustomerBO>();
            // The screen's customer list is converted to CustomerData on a fresh BO for each call.
            bo.Customers = ToList<CustomerData>(customers);
            return bo;
        }

        /// <summary>Hands the customers (CustomeViewData, with the person set) out; gives the names of those the user may not touch, else "".</summary>
        public string DistributeCust(ArrayList customers)
        {
            return Try(() => Customers(customers).DistributeCust());
        }

        public void UnDistributeCust(ArrayList customers)
        {
            Try(() => Customers(customers).UnDistributeCust());
        }

        /// <summary>Refuses (in the warnings) a lead customer code another lead customer (not oid) has.</summary>
        public void ValidLeadCustCodeDuplicate(string oid, string code)
        {
            // Each check has its own message key; the error name is built from the column, for
            // example cLeadCusCodeDuplicate.
            Try(() => Unique("cLeadCusCode", oid, code, "U8.CRM.BO.customerbo.00327"));
        }

        /// <summary>Refuses (in the warnings) a lead customer name another lead customer (not oid) has.</summary>
        public void ValidLeadCustNameDuplicate(string oid, string name)
        {
            Try(() => Unique("cLeadCusName", oid, name, "U8.CRM.BO.customerbo.00328"));
        }

        private void Unique(string column, string oid, string value, string message)
        {
            // Same rule as for leads. A null oid compares with '', so a new lead customer clashes
            // with any stored row of that value, while a stored one ignores its own OID.
            if (Convert.ToInt32(Db.SelectValue("SELECT COUNT(*) FROM crm_leadcustomer WHERE " + column + " = @p0 AND OID <> ISNULL(@p1, '')", value, oid)) > 0)
            {
                throw new BizException(column + "Duplicate", message, value);
            }
        }
    }
}
