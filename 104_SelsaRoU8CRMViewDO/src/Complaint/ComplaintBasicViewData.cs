/*
 * Holds the header of one complaint record: codes, IDs, display names, dates kept as strings, and
 * flags. Most setters write their field and pass the same value to the inherited EntityObject
 * indexer under the property's name. The three detail-name setters (Person, Inv and Dept) also
 * forward any non-null value to cComplaintDetailName. That setter accepts a value only while its
 * field is null, and its getter falls back to cComplaintDetail, so the order of these calls
 * decides which name the record shows.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.Complaint
{
	/// <summary>
	/// 实体视图:售后申请视图类。
	/// </summary>
	[System.Serializable]
	public class ComplaintBasicViewData : EntityObject
	{
		#region 类变量

		

		private string mcDetailPersonName;
		private string mcDetailInvName;
		private string mcDetailDeptName;
		/// <summary>
		/// Null here means the slot is still open. Once it is non-null, no property can change it
		/// again.
		/// </summary>
		private string mcComplaintDetailName;
		private string mcComplaintStateName;
		private string mcComplaintImportName;
		private string mcComplaintModeName;
		private string mcComplaintObjectName;
		private string mcSupervisorName;
		private string mcComplaintObjectCode;
		private string mcReasonName;
		private string mcContactName;
		private string mcCusName;
		private string mOID;
		private string mcComplaintCode;
		/// <summary>
		/// Dates in this class are strings, so assignment does no parsing or range check, and an
		/// empty string is stored as it is.
		/// </summary>
		private string mdComplaintDate;
		private string mcCusCode;
		private string mcComplaintContent;
		private int mbcComplaintModeID;
		private string mdComplaintDeadline;
		private int mbcComplaintImportID;
		private string mcCusAddress;
		private string mcCusPhone;
		private string mcCusEMail;
		private string mContactID;
		private int mbcComplaintStateID;
		private string mcSupervisor;
		private string mcCreator;
		private string mdCreatDate;
		private int mbcComplaintObjectID;
		private string mcReasonCode;
		private string mcComplaintDetail;
		private string mcComplaintFactDesc;
		private string mcComplaintAttach;
		private bool mbIsValid;
		private bool mbClosed;
		private byte[] mufts;
		private string mcRevisor;
		private string mdModifyDate;
		#endregion


		/// <summary>
		/// Constructs the object with all fields at their defaults. No forwarding setter runs, so
		/// cComplaintDetailName stays null until it is set or read.
		/// </summary>
		public ComplaintBasicViewData()
		{
		}

		#region 类属性

	


		

		public string cDetailPersonName
		{
			get{ return mcDetailPersonName;}
			set
			{ 
				mcDetailPersonName = value;
				this["cDetailPersonName"] = value;
                // A null value is stored in the field and the indexer but is not forwarded, so it
                // never clears cComplaintDetailName. For example, setting this to "P" and later
                // setting cDetailInvName to "I" leaves cComplaintDetailName at "P", while
                // cDetailInvName itself reads "I".
                if (value != null)
                {
                    // The value goes through the property rather than the field, so the write-once
                    // check of cComplaintDetailName applies.
                    this.cComplaintDetailName = value;
                }
			}
		}

	


		public string cDetailInvName
		{
			get{ return mcDetailInvName;}
			set
			{ 
				mcDetailInvName = value;
				this["cDetailInvName"] = value;
                if (value != null)
                {
                    this.cComplaintDetailName = value;
                }
			}
		}

	


		public string cDetailDeptName
		{
			get{ return mcDetailDeptName;}
			set
			{ 
				mcDetailDeptName = value;
				this["cDetailDeptName"] = value;
                if (value != null)
                {
                    this.cComplaintDetailName = value;
                }
			}
		}
       
		public string cComplaintDetailName
		{
			get
			{

                // The fallback copies cComplaintDetail into the field without writing the indexer,
                // and after that the setter ignores new values. For example, with cComplaintDetail
                // set to "X" and nothing else set, reading returns "X", and a later
                // cDetailDeptName = "D" leaves it at "X". If cComplaintDetail is also null, the
                // field stays null and a later setter still takes effect.
                if (this.mcComplaintDetailName == null)
                {
                    this.mcComplaintDetailName = this.mcComplaintDetail;
                }
                return mcComplaintDetailName;
			}
			set
			{
                // Only the first assignment made while the field is null takes effect. Later ones
                // are dropped without notice and never reach the indexer. Assigning null while the
                // field is empty writes null to the indexer and leaves the slot open.
                if (this.mcComplaintDetailName == null)
				{ 
					mcComplaintDetailName = value;
					this["cComplaintDetailName"] = value;
                }
			}
		}

		public string cComplaintStateName
		{
			get{ return mcComplaintStateName;}
			set
			{ 
				mcComplaintStateName = value;
				this["cComplaintStateName"] = value;
			}
		}

	


		public string cComplaintImportName
		{
			get{ return mcComplaintImportName;}
			set
			{ 
				mcComplaintImportName = value;
				this["cComplaintImportName"] = value;
			}
		}

	


		public string cComplaintModeName
		{
			get{ return mcComplaintModeName;}
			set
			{ 
				mcComplaintModeName = value;
				this["cComplaintModeName"] = value;
			}
		}

	


		public string cComplaintObjectName
		{
			get{ return mcComplaintObjectName;}
			set
			{ 
				mcComplaintObjectName = value;
				this["cComplaintObjectName"] = value;
			}
		}

	


		public string cSupervisorName
		{
			get{ return mcSupervisorName;}
			set
			{ 
				mcSupervisorName = value;
				this["cSupervisorName"] = value;
			}
		}

	


		public string cComplaintObjectCode
		{
			get{ return mcComplaintObjectCode;}
			set
			{ 
				mcComplaintObjectCode = value;
				this["cComplaintObjectCode"] = value;
			}
		}

	


		public string cReasonName
		{
			get{ return mcReasonName;}
			set
			{ 
				mcReasonName = value;
				this["cReasonName"] = value;
			}
		}

	


		public string cContactName
		{
			get{ return mcContactName;}
			set
			{ 
				mcContactName = value;
				this["cContactName"] = value;
			}
		}

	


		public string cCusName
		{
			get{ return mcCusName;}
			set
			{ 
				mcCusName = value;
				this["cCusName"] = value;
			}
		}

	


		public string OID
		{
			get{ return mOID;}
			set
			{ 
				mOID = value;
				this["OID"] = value;
			}
		}

	


		/// <summary>
		/// Setting the code fills none of the name fields, so names and codes are set
		/// independently.
		/// </summary>
		public string cComplaintCode
		{
			get{ return mcComplaintCode;}
			set
			{ 
				mcComplaintCode = value;
				this["cComplaintCode"] = value;
			}
		}

	


		public string dComplaintDate
		{
			get{ return mdComplaintDate;}
			set
			{ 
				mdComplaintDate = value;
				this["dComplaintDate"] = value;
			}
		}

	


		public string cCusCode
		{
			get{ return mcCusCode;}
			set
			{ 
				mcCusCode = value;
				this["cCusCode"] = value;
			}
		}

	


		public string cComplaintContent
		{
			get{ return mcComplaintContent;}
			set
			{ 
				mcComplaintContent = value;
				this["cComplaintContent"] = value;
			}
		}

	


		/// <summary>
		/// ID fields are ints that read 0 until assigned.
		/// </summary>
		public int bcComplaintModeID
		{
			get{ return mbcComplaintModeID;}
			set
			{ 
				mbcComplaintModeID = value;
				this["bcComplaintModeID"] = value;
			}
		}

	


		public string dComplaintDeadline
		{
			get{ return mdComplaintDeadline;}
			set
			{ 
				mdComplaintDeadline = value;
				this["dComplaintDeadline"] = value;
			}
		}

	


		public int bcComplaintImportID
		{
			get{ return mbcComplaintImportID;}
			set
			{ 
				mbcComplaintImportID = value;
				this["bcComplaintImportID"] = value;
			}
		}

	


		public string cCusAddress
		{
			get{ return mcCusAddress;}
			set
			{ 
				mcCusAddress = value;
				this["cCusAddress"] = value;
			}
		}

	


		public string cCusPhone
		{
			get{ return mcCusPhone;}
			set
			{ 
				mcCusPhone = value;
				this["cCusPhone"] = value;
			}
		}

	


		public string cCusEMail
		{
			get{ return mcCusEMail;}
			set
			{ 
				mcCusEMail = value;
				this["cCusEMail"] = value;
			}
		}

	


		public string ContactID
		{
			get{ return mContactID;}
			set
			{ 
				mContactID = value;
				this["ContactID"] = value;
			}
		}

	


		public int bcComplaintStateID
		{
			get{ return mbcComplaintStateID;}
			set
			{ 
				mbcComplaintStateID = value;
				this["bcComplaintStateID"] = value;
			}
		}

	


		public string cSupervisor
		{
			get{ return mcSupervisor;}
			set
			{ 
				mcSupervisor = value;
				this["cSupervisor"] = value;
			}
		}

	


		public string cCreator
		{
			get{ return mcCreator;}
			set
			{ 
				mcCreator = value;
				this["cCreator"] = value;
			}
		}

	


		public string dCreatDate
		{
			get{ return mdCreatDate;}
			set
			{ 
				mdCreatDate = value;
				this["dCreatDate"] = value;
			}
		}

	


		public int bcComplaintObjectID
		{
			get{ return mbcComplaintObjectID;}
			set
			{ 
				mbcComplaintObjectID = value;
				this["bcComplaintObjectID"] = value;
			}
		}

	


		public string cReasonCode
		{
			get{ return mcReasonCode;}
			set
			{ 
				mcReasonCode = value;
				this["cReasonCode"] = value;
			}
		}

	


		/// <summary>
		/// Changing cComplaintDetail after cComplaintDetailName has been read or set does not
		/// change the name already held.
		/// </summary>
		public string cComplaintDetail
		{
			get{ return mcComplaintDetail;}
			set
			{ 
				mcComplaintDetail = value;
				this["cComplaintDetail"] = value;
			}
		}

	


		public string cComplaintFactDesc
		{
			get{ return mcComplaintFactDesc;}
			set
			{ 
				mcComplaintFactDesc = value;
				this["cComplaintFactDesc"] = value;
			}
		}

	


		public string cComplaintAttach
		{
			get{ return mcComplaintAttach;}
			set
			{ 
				mcComplaintAttach = value;
				this["cComplaintAttach"] = value;
			}
		}

	


		/// <summary>
		/// bIsValid and bClosed both start false until they are set.
		/// </summary>
		public bool bIsValid
		{
			get{ return mbIsValid;}
			set
			{ 
				mbIsValid = value;
				this["bIsValid"] = value;
			}
		}

	


		public bool bClosed
		{
			get{ return mbClosed;}
			set
			{ 
				mbClosed = value;
				this["bClosed"] = value;
			}
		}

	


		/// <summary>
		/// The field keeps the caller's array by reference.
		/// </summary>
		public byte[] ufts
		{
			get{ return mufts;}
			set
			{ 
				mufts = value;
				this["ufts"] = value;
			}
		}

	


		public string cRevisor
		{
			get{ return mcRevisor;}
			set
			{ 
				mcRevisor = value;
				this["cRevisor"] = value;
			}
		}

	


		public string dModifyDate
		{
			get{ return mdModifyDate;}
			set
			{ 
				mdModifyDate = value;
				this["dModifyDate"] = value;
			}
		}

	
		#endregion
	}
}
