using System;
using System.Collections;
using SelsaRo.U8.CRM.ViewDO.Contact;

namespace SelsaRo.U8.CRM.ViewDO.Customer
{
    /// <summary>
    /// 对应两个table:保存目标客户的主要信息和联系人信息
    /// </summary>
    [Serializable()]
    public class LeadCustomerViewData
    {
        private LeadCustomerHeaderViewData _header;
        private ArrayList _contacts;
        private ArrayList _removedlist;

        /// <summary>
        /// Getters create empty objects on first read, so callers never see null unless null is
        /// assigned.
        /// </summary>
        public LeadCustomerHeaderViewData Header
        {
            get 
            {
                if (_header == null)
                {
                    _header = new LeadCustomerHeaderViewData();
                }
                return _header; 
            }
            set { _header = value; }
        }

        public ArrayList Contacts
        {
            get
            {
                if (_contacts == null)
                {
                    _contacts = new ArrayList();
                }
                return _contacts;
            }
            set { _contacts = value; }
        }
        public ArrayList RemovedList
        {
            get
            {
                if (_removedlist == null)
                {
                    _removedlist = new ArrayList();
                }
                return _removedlist;
            }
            set { _removedlist = value; }
        }
        /// <summary>
        /// Only a contact with a non-blank OID is moved to RemovedList; a contact whose OID is null
        /// or whitespace is only removed from Contacts, since it has no stored row to delete.
        /// </summary>
        public void RemoveDetail(ContactViewData contact)
        {
            // Remove is a no-op if the contact is absent, but a saved contact is still added to
            // RemovedList, so repeated calls can list it twice.
            Contacts.Remove(contact);
            if (contact.OID == null || contact.OID.Trim().Length == 0)
            {
                return;
            }
            RemovedList.Add(contact);
        }
    }

}
