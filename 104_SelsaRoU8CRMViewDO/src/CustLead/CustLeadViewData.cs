/*
 * Holds a customer lead as plain view data: a head record with lead, customer, contact, source,
 * approval, opportunity and audit fields, detail rows with an inventory code and name, and a
 * container that joins one head with a list of rows. Each property setter stores the value in its
 * private field and also writes it into the EntityObject indexer under a key spelled exactly like
 * the property. Each getter reads only the private field. The container creates its head and its
 * removed-row list on first read. RemoveDetail takes rows out of Items and queues only the saved
 * ones, those with a non-blank OID, in RemovedList.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Schema;
using SelsaRo.U8.CRM.Framework.Entity;
namespace SelsaRo.U8.CRM.ViewDO.CustLead
{
    ///	<summary>
    ///Class CustLeadHeadViewData
    ///</summary>
    [Serializable]
    public class CustLeadHeadViewData : EntityObject
    {
        private String mOID;
		
		public String OID
		{
			get 
			{
				return this.mOID;
			}
			set 
			{
				this.mOID = value;
				// The indexer key must match the property name exactly; renaming the property
				// without renaming this string leaves the indexer entry under the old key while
				// the getter still works.
				this["OID"]=value;
			}
		}

        /// <summary>
        /// An Int32 field, so an unset AutoID reads as 0, not null, and nothing reaches the indexer
        /// until the setter is called.
        /// </summary>
        private Int32 mAutoID;
		
		public Int32 AutoID
		{
			get 
			{
				return this.mAutoID;
			}
			set 
			{
				this.mAutoID = value;
				this["AutoID"]=value;
			}
		}

        private String mcLeadCode;
		
		public String cLeadCode
		{
			get 
			{
				return this.mcLeadCode;
			}
			set 
			{
				this.mcLeadCode = value;
				this["cLeadCode"]=value;
			}
		}

        private String mcCusPhone;
		
		public String cCusPhone
		{
			get 
			{
				return this.mcCusPhone;
			}
			set 
			{
				this.mcCusPhone = value;
				this["cCusPhone"]=value;
			}
		}

        private String mcCusAddress;
		
		public String cCusAddress
		{
			get 
			{
				return this.mcCusAddress;
			}
			set 
			{
				this.mcCusAddress = value;
				this["cCusAddress"]=value;
			}
		}

        private String mctag;
		
		public String ctag
		{
			get 
			{
				return this.mctag;
			}
			set 
			{
				this.mctag = value;
				this["ctag"]=value;
			}
		}

        private String mcCusCode;
		
		public String cCusCode
		{
			get 
			{
				return this.mcCusCode;
			}
			set 
			{
				this.mcCusCode = value;
				this["cCusCode"]=value;
			}
		}

        private String mcCusName;
		
		public String cCusName
		{
			get 
			{
				return this.mcCusName;
			}
			set 
			{
				this.mcCusName = value;
				this["cCusName"]=value;
			}
		}

        private String mcCusAbbName;
		
		public String cCusAbbName
		{
			get 
			{
				return this.mcCusAbbName;
			}
			set 
			{
				this.mcCusAbbName = value;
				this["cCusAbbName"]=value;
			}
		}

        private String mLeadCusContactID;
		
		public String LeadCusContactID
		{
			get 
			{
				return this.mLeadCusContactID;
			}
			set 
			{
				this.mLeadCusContactID = value;
				this["LeadCusContactID"]=value;
			}
		}

        private String mcContactCode;
		
		public String cContactCode
		{
			get 
			{
				return this.mcContactCode;
			}
			set 
			{
				this.mcContactCode = value;
				this["cContactCode"]=value;
			}
		}

        private String mcContactName;
		
		public String cContactName
		{
			get 
			{
				return this.mcContactName;
			}
			set 
			{
				this.mcContactName = value;
				this["cContactName"]=value;
			}
		}

        private String mcLeadSubject;
		
		public String cLeadSubject
		{
			get 
			{
				return this.mcLeadSubject;
			}
			set 
			{
				this.mcLeadSubject = value;
				this["cLeadSubject"]=value;
			}
		}

        private String mcLeadContent;
		
		public String cLeadContent
		{
			get 
			{
				return this.mcLeadContent;
			}
			set 
			{
				this.mcLeadContent = value;
				this["cLeadContent"]=value;
			}
		}

        /// <summary>
        /// Like AutoID, an unset source id reads as 0; setting it does not fill the display-only
        /// code and name below, which must be set on their own.
        /// </summary>
        private Int32 mbcLeadSourceID;
		
		public Int32 bcLeadSourceID
		{
			get 
			{
				return this.mbcLeadSourceID;
			}
			set 
			{
				this.mbcLeadSourceID = value;
				this["bcLeadSourceID"]=value;
			}
		}

        private String mbcLeadSourceCode;
		
		/// <summary>
		/// 潜在客户来源编码,仅做显示
		/// </summary>
		public String bcLeadSourceCode
		{
			get 
			{
				return this.mbcLeadSourceCode;
			}
			set 
			{
				this.mbcLeadSourceCode = value;
				this["bcLeadSourceCode"]=value;
			}
		}

        private String mbcLeadSourceName;
		
		/// <summary>
		/// 潜在客户来源名称,仅做显示
		/// </summary>
		public String bcLeadSourceName
		{
			get 
			{
				return this.mbcLeadSourceName;
			}
			set 
			{
				this.mbcLeadSourceName = value;
				this["bcLeadSourceName"]=value;
			}
		}

        private String mSalesPromotionID;
		
		/// <summary>
		/// 与销售活动实体相关的外键[暂留]
		/// </summary>
		public String SalesPromotionID
		{
			get 
			{
				return this.mSalesPromotionID;
			}
			set 
			{
				this.mSalesPromotionID = value;
				this["SalesPromotionID"]=value;
			}
		}

        /// <summary>
        /// Defaults to false until set, so the getter cannot tell an unset flag from an explicit
        /// false.
        /// </summary>
        private Boolean mbLeadAffirm;
		
		/// <summary>
		/// 潜在客户已做审批（主要是为了流程处理：如果审批完成，则顺利流转；否者制单人提交审批中）
		/// </summary>
		public Boolean bLeadAffirm
		{
			get 
			{
				return this.mbLeadAffirm;
			}
			set 
			{
				this.mbLeadAffirm = value;
				this["bLeadAffirm"]=value;
			}
		}

        private String mcLeadAffirmant;
		
		/// <summary>
		/// 潜在客户确认人主键
		/// </summary>
		public String cLeadAffirmant
		{
			get 
			{
				return this.mcLeadAffirmant;
			}
			set 
			{
				this.mcLeadAffirmant = value;
				this["cLeadAffirmant"]=value;
			}
		}

        private String mcLeadAffirmantName;
		
		/// <summary>
		/// 临时变量：只是用于显示
		/// </summary>
		public String cLeadAffirmantName
		{
			get 
			{
				return this.mcLeadAffirmantName;
			}
			set 
			{
				this.mcLeadAffirmantName = value;
				this["cLeadAffirmantName"]=value;
			}
		}

        private String mcLeadResult;
		
		/// <summary>
		/// 潜在客户的结果
		/// </summary>
		public String cLeadResult
		{
			get 
			{
				return this.mcLeadResult;
			}
			set 
			{
				this.mcLeadResult = value;
				this["cLeadResult"]=value;
			}
		}

        private String miOppID;
		
		/// <summary>
		/// 根据打算向对象实体相关的主键
		/// </summary>
		public String iOppID
		{
			get 
			{
				return this.miOppID;
			}
			set 
			{
				this.miOppID = value;
				this["iOppID"]=value;
			}
		}

        private String mcOppCode;
		
		/// <summary>
		/// 根据打算向对象编码，仅是显示
		/// </summary>
		public String cOppCode
		{
			get 
			{
				return this.mcOppCode;
			}
			set 
			{
				this.mcOppCode = value;
				this["cOppCode"]=value;
			}
		}

        private String mcOppName;
		
		/// <summary>
		/// 根据打算向对象名称，仅是显示
		/// </summary>
		public String cOppName
		{
			get 
			{
				return this.mcOppName;
			}
			set 
			{
				this.mcOppName = value;
				this["cOppName"]=value;
			}
		}

        private String mcLeadMemo;
		
		/// <summary>
		/// 备注（描述）
		/// </summary>
		public String cLeadMemo
		{
			get 
			{
				return this.mcLeadMemo;
			}
			set 
			{
				this.mcLeadMemo = value;
				this["cLeadMemo"]=value;
			}
		}

        private String mcCreator;
		
		/// <summary>
		/// 跟踪人／修改人
		/// </summary>
		public String cCreator
		{
			get 
			{
				return this.mcCreator;
			}
			set 
			{
				this.mcCreator = value;
				this["cCreator"]=value;
			}
		}

        private String mcCreatorName;
		
		public String cCreatorName
		{
			get 
			{
				return this.mcCreatorName;
			}
			set 
			{
				this.mcCreatorName = value;
				this["cCreatorName"]=value;
			}
		}

        private String mcCharger;
		
		/// <summary>
		/// 负责人
		/// </summary>
		public String cCharger
		{
			get 
			{
				return this.mcCharger;
			}
			set 
			{
				this.mcCharger = value;
				this["cCharger"]=value;
			}
		}

        private String mcChargerName;
		
		public String cChargerName
		{
			get 
			{
				return this.mcChargerName;
			}
			set 
			{
				this.mcChargerName = value;
				this["cChargerName"]=value;
			}
		}

        /// <summary>
        /// An unset date reads as DateTime.MinValue because DateTime is a value type; the setter
        /// stores whatever value it is given, with no range or kind check.
        /// </summary>
        private DateTime mdCreatDate;
		
		/// <summary>
		/// 建档时间（修改时间）
		/// </summary>
		public DateTime dCreatDate
		{
			get 
			{
				return this.mdCreatDate;
			}
			set 
			{
				this.mdCreatDate = value;
				this["dCreatDate"]=value;
			}
		}

        private String mcRevisor;
		
		/// <summary>
		/// 修改人
		/// </summary>
		public String cRevisor
		{
			get 
			{
				return this.mcRevisor;
			}
			set 
			{
				this.mcRevisor = value;
				this["cRevisor"]=value;
			}
		}

        private String mcRevisorName;
		
		public String cRevisorName
		{
			get 
			{
				return this.mcRevisorName;
			}
			set 
			{
				this.mcRevisorName = value;
				this["cRevisorName"]=value;
			}
		}

        /// <summary>
        /// Set independently of dCreatDate; the class keeps no ordering rule between the two dates.
        /// </summary>
        private DateTime mdModifyDate;
		
		/// <summary>
		/// 修改时间（或是建档时间）
		/// </summary>
		public DateTime dModifyDate
		{
			get 
			{
				return this.mdModifyDate;
			}
			set 
			{
				this.mdModifyDate = value;
				this["dModifyDate"]=value;
			}
		}

        /// <summary>
        /// The array reference is stored as given, not copied, so changing the caller's array
        /// afterwards also changes what the getter returns.
        /// </summary>
        private Byte[] mufts;
		
		/// <summary>
		/// 时间戳
		/// </summary>
		public Byte[] ufts
		{
			get 
			{
				return this.mufts;
			}
			set 
			{
				this.mufts = value;
				this["ufts"]=value;
			}
		}
     
	}
    ///	<summary>
    ///Class CustLeadItemViewData
    ///</summary>
    [Serializable]
    public class CustLeadItemViewData : EntityObject
    {
        /// <summary>
        /// A null, empty or whitespace-only OID marks a row that RemoveDetail treats as never
        /// saved.
        /// </summary>
        private String mOID;
		
		public String OID
		{
			get 
			{
				return this.mOID;
			}
			set 
			{
				this.mOID = value;
				this["OID"]=value;
			}
		}

        private String mLeadID;
		
		public String LeadID
		{
			get 
			{
				return this.mLeadID;
			}
			set 
			{
				this.mLeadID = value;
				this["LeadID"]=value;
			}
		}

        private String mcInvCode;
		
		/// <summary>
		/// 日后做操作权限(辅助核算)
		/// </summary>
		public String cInvCode
		{
			get 
			{
				return this.mcInvCode;
			}
			set 
			{
				this.mcInvCode = value;
				this["cInvCode"]=value;
			}
		}

        private String mcInvName;
		
		/// <summary>
		/// 仅做显示之用
		/// </summary>
		public String cInvName
		{
			get 
			{
				return this.mcInvName;
			}
			set 
			{
				this.mcInvName = value;
				this["cInvName"]=value;
			}
		}

        /// <summary>
        /// Stored by reference like the head's ufts; the head and each row keep their own separate
        /// value.
        /// </summary>
        private Byte[] mufts;
		
		/// <summary>
		/// 时间戳
		/// </summary>
		public Byte[] ufts
		{
			get 
			{
				return this.mufts;
			}
			set 
			{
				this.mufts = value;
				this["ufts"]=value;
			}
		}		
	}


	/// <summary>
    /// 潜在客户实体VO对象类型（即通过此类型表示潜在客户的DO）
    /// </summary>
    [Serializable]
    public class CustLeadViewData : EntityObject
    {
        /// <summary>
        /// Null until Header is first read or assigned.
        /// </summary>
        private CustLeadHeadViewData _head;

        public CustLeadViewData()
        {
        }

        /// <summary>
        /// Reading Header never returns null: a missing head is created empty on demand, so
        /// assigning null just makes the next read produce a fresh head with none of the old
        /// values.
        /// </summary>
        public CustLeadHeadViewData Header
        {
            get
            {
                if (null == _head)
                    _head = new CustLeadHeadViewData();
                return _head;
            }
            set { _head = value; }
        }

        private ArrayList _items;

        /// <summary>
        /// Unlike Header and RemovedList, Items is not created on read and returns null until
        /// assigned, so callers must check it before adding or looping.
        /// </summary>
        public ArrayList Items
        {
            get { return _items; }
            // After a set, Items holds exactly the assigned value, null included.
            set
            {
                if (null == _items)
                    _items = new ArrayList();
                _items = value;
            }
        }

        private ArrayList _removedlist;

        /// <summary>
        /// Created empty on first read and kept afterwards; the setter may put in another list or
        /// null, and a null is replaced by a new empty list on the next read.
        /// </summary>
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
        /// Rows whose OID is null, empty or whitespace were never saved and have nothing to delete.
        /// They are taken out of Items but not added to RemovedList. A saved row
        /// is removed from Items by ArrayList.Remove (first Equals match) and queued in RemovedList
        /// for deletion. Calling this twice with the same row queues it twice. A null Item throws.
        /// </summary>
        public void RemoveDetail(CustLeadItemViewData Item)
        {
            // Items may still be null here. A saved row is queued in RemovedList even when it was
            // not found in Items.
            if (_items != null)
                _items.Remove(Item);
            // Example: OID " " trims to "", length 0, so the row only leaves Items; OID "A1" has
            // length 2 and goes on to be queued.
            if (Item.OID == null || Item.OID.Trim().Length == 0)
            {
                return;
            }
            // Only rows with a non-blank OID reach here; going through the RemovedList property
            // creates the list if needed, so Add never runs on null.
            RemovedList.Add(Item);
        }
    }
}
