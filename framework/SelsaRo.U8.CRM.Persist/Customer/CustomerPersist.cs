using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.DO.Contact;
using SelsaRo.U8.CRM.DO.CustLead;
using SelsaRo.U8.CRM.DO.Customer;

namespace SelsaRo.U8.CRM.Persist.Customer
{
    /// <summary>
    /// Customers (Customer, by cCusCode), lead customers (crm_leadcustomer) and their contacts
    /// (Crm_LeadCusContact, by LeadCusCode), contacts (Crm_Contact) and the sales documents sent
    /// to them (Crm_SaleSend: cObjectCode, bcObjectType 3 lead, 4 contact).
    /// </summary>
    public class CustomerPersist : PersistBase
    {
        public CustomerPersist(CalledContext context)
            : base(context)
        {
        }

        /// <summary>The customer with this code; an object with no code when there is none.</summary>
        public CustomerData QueryCustomerByCustCode(string code)
        {
            return (CustomerData)Load(typeof(CustomerData), "Customer", "cCusCode", code) ?? new CustomerData();
        }

        /// <summary>Gives each customer the person and department set on it (cCusPPerson, cCusDepart), with the change stamp.</summary>
        public void DistributeCust(ArrayList customers)
        {
            InTransaction(() =>
            {
                foreach (CustomerData c in customers)
                {
                    Execute("UPDATE Customer SET cCusPPerson = @p0, cCusDepart = @p1, cModifyPerson = @p2, dModifyDate = @p3 WHERE cCusCode = @p4",
                        c.cCusPPerson, c.cCusDepart, c.cModifyPerson, c.dModifyDate, c.cCusCode);
                }
            });
        }

        /// <summary>Takes the customers back from their person.</summary>
        public void UnDistributeCust(ArrayList customers)
        {
            InTransaction(() =>
            {
                foreach (CustomerData c in customers)
                {
                    Execute("UPDATE Customer SET cCusPPerson = NULL, cModifyPerson = @p0, dModifyDate = @p1 WHERE cCusCode = @p2",
                        c.cModifyPerson, c.dModifyDate, c.cCusCode);
                }
            });
        }

        public void InsertLeadCust(LeadCustomerHeaderData header)
        {
            Insert(header, "crm_leadcustomer");
        }

        public void UpdateLeadCust(LeadCustomerHeaderData header)
        {
            Update(header, "crm_leadcustomer", "OID", header.OID);
        }

        public void DeleteLeadCust(string oid)
        {
            Delete("crm_leadcustomer", "OID", oid);
        }

        public void InsertLeadContact(LeadCustContactData contact)
        {
            Insert(contact, "Crm_LeadCusContact");
        }

        public void UpdateLeadContact(LeadCustContactData contact)
        {
            Update(contact, "Crm_LeadCusContact", "OID", contact.OID);
        }

        public void DeleteLeadContact(string oid)
        {
            Delete("Crm_LeadCusContact", "OID", oid);
        }

        /// <summary>Removes the contacts of a lead customer.</summary>
        public void DeleteLeadContactByFK(string leadCusCode)
        {
            Delete("Crm_LeadCusContact", "LeadCusCode", leadCusCode);
        }

        /// <summary>Moves a contact to its new code and customer.</summary>
        public void UpdateContactCode(ContactData contact)
        {
            Execute("UPDATE Crm_Contact SET cContactCode = @p0, cCusCode = @p1, bMajor = @p2 WHERE OID = @p3",
                contact.cContactCode, contact.cCusCode, contact.bMajor, contact.OID);
        }

        /// <summary>Stores a lead as turned into a customer.</summary>
        public void UpdateLeadRecord(CustLeadHeadData lead)
        {
            Execute("UPDATE Crm_Lead SET cCusCode = @p0, LeadCusContactID = @p1, ctag = @p2, cRevisor = @p3, dModifyDate = @p4 WHERE OID = @p5",
                lead.cCusCode, lead.LeadCusContactID, lead.ctag, lead.cRevisor, lead.dModifyDate, lead.OID);
        }

        /// <summary>Removes the sales documents sent to an object (3 a lead, 4 a contact).</summary>
        public void DeleteSaleSendRecord(string objectCode, int objectType)
        {
            Execute("DELETE FROM Crm_SaleSend WHERE cObjectCode = @p0 AND bcObjectType = @p1", objectCode, objectType);
        }

        /// <summary>Whether the user may see the lead customer: any, unless its users are restricted ("1=2": none; else its creator must be the user).</summary>
        public bool LeadCustomerAuthor(string leadCusCode, string userAuth)
        {
            if (userAuth == null || userAuth.Trim().Length == 0)
            {
                return true;
            }
            if (userAuth.Trim() == "1=2")
            {
                return false;
            }
            string user = new SelsaRo.U8.Framework.Login.BO.CreditIdentity().GetConfigFromMem(context.token).UserId;
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM crm_leadcustomer l JOIN UFSystem..UA_User u ON u.cUser_Name = l.cCreator " +
                "WHERE l.cLeadCusCode = @p0 AND u.cUser_Id = @p1", leadCusCode, user)) > 0;
        }
    }
}
