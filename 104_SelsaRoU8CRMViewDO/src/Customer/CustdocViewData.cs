using System;
using System.Collections;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Schema;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.Customer
{
	/// <summary>
	/// Customer record with its contacts. Contacts removed after saving are queued in RemovedList
	/// for later deletion.
	/// </summary>
	[Serializable]
	public class CustdocViewData: EntityObject
	{
		
		private CustomeViewData _header;
		public CustomeViewData Header
		{
			get
			{
				if (null == _header)
					_header = new CustomeViewData();
				return _header;
			}
			set{
				_header = value;
			}
		}
		
		/// <summary>
		/// 客户对应的联系人集合TypeOf(ContactViewData)
		/// </summary>
		private ArrayList _contacts;
		/// <summary>
		/// Created on first read, so Contacts is never null unless null is assigned.
		/// </summary>
		public ArrayList Contacts{
			get{ 
				if (null == _contacts) 
					_contacts = new ArrayList();	
				return _contacts; 
			}
			set{ 
				_contacts = value; 
			}
		}
		
		private ArrayList _removedlist;
		public ArrayList RemovedList{
			get{
				if(_removedlist==null)
				{
					_removedlist = new ArrayList();
				}
				return _removedlist;
			}
			set
			{
				_removedlist= value;
			}
		}

		/// <summary>
		/// Same rule as for lead items: a contact with a blank OID is only taken out of Contacts, and
		/// a saved contact moves from Contacts to RemovedList.
		/// </summary>
		public void RemoveDetail(SelsaRo.U8.CRM.ViewDO.Contact.ContactViewData contact)
		{
			Contacts.Remove(contact);
			if(contact.OID == null || contact.OID.Trim().Length == 0) 
			{
				return;
			}
			RemovedList.Add(contact);
		}

		
	}
}
