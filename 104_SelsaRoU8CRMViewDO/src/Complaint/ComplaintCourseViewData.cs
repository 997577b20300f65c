/*
 * Holds one course entry of a complaint, with state, mode, opinion, reminder flags and attachment
 * fields. Setters write their field and pass the same value to the inherited EntityObject indexer
 * under the property's name. Three name setters, for the distribution mode, the deal mode and the
 * verification, forward non-null values to cComplaintCourseModeName. That property keeps only the
 * first value it gets while still null, so the order in which those names are assigned decides the
 * course mode name.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.Complaint
{
	/// <summary>
	/// 实体视图:售后流程视图类。
	/// </summary>
	[System.Serializable]
	public class ComplaintCourseViewData : EntityObject
	{
		#region 类变量

		private string mcPersonEmail;
		private string mcPersonPhone;
		private string mcOperator;
		/// <summary>
		/// bEdit is a plain flag stored like the rest, and nothing in this class reads it.
		/// </summary>
		private bool mbEdit;
		private string mcComplaintPrincipalName;
		/// <summary>
		/// This field is filled by forwarding rather than from a source of its own, and null means
		/// it is not yet filled.
		/// </summary>
		private string mcComplaintCourseModeName;
		private string mcDepName;
		private string mcComplaintDistrModeName;
		private string mcComplaintDealModeName;
		private string mcSatisfyGradeName;
		private string mcCusComplaintVerifName;
		private string mcComplaintDealResultName;
		private string mcCourseStateName;
		private string mOID;
		private string mCusComplaintID;
		private int mbcCourseStateID;
		private string mdbCourseTime;
		private string mcCourseOpinion;
		private int mbcComplaintDistrModeID;
		private string mcDepCode;
		private string mcComplaintPrincipal;
		private string mdbRequiredDealTime;
		private bool mbMailAwoke;
		private bool mbMsgAwoke;
		private bool mbPortalAwoke;
		private int mbcComplaintDealModeID;
		private int mbcComplaintDealResultID;
		private int mbcCusComplaintVerifID;
		private bool mbCourseClosed;
		private int mbcSatisfyGradeID;
		private string mcCourseAttach;
		private string mcCourseMemo;
		private byte[] mufts;
		#endregion

		/// <summary>
		/// All fields start at their defaults and cComplaintCourseModeName is null, so the first
		/// name forwarded after construction wins.
		/// </summary>
		public ComplaintCourseViewData()
		{
		}

		#region 类属性

	


		public string cPersonEmail
		{
			get{ return mcPersonEmail;}
			set
			{ 
				mcPersonEmail = value;
				this["cPersonEmail"] = value;
			}
		}

	


		public string cPersonPhone
		{
			get{ return mcPersonPhone;}
			set
			{ 
				mcPersonPhone = value;
				this["cPersonPhone"] = value;
			}
		}

	


		public string cOperator
		{
			get{ return mcOperator;}
			set
			{ 
				mcOperator = value;
				this["cOperator"] = value;
			}
		}

	


		public bool bEdit
		{
			get{ return mbEdit;}
			set
			{ 
				mbEdit = value;
				this["bEdit"] = value;
			}
		}

	


		public string cComplaintPrincipalName
		{
			get{ return mcComplaintPrincipalName;}
			set
			{ 
				mcComplaintPrincipalName = value;
				this["cComplaintPrincipalName"] = value;
			}
		}

        public string cComplaintCourseModeName
        {
            get { return mcComplaintCourseModeName; }
            set
            {
                // Unlike cComplaintDetailName in the basic view, this property has no getter
                // fallback. It stays null until some setter supplies a value, and a null
                // assignment while it is empty leaves it open. For example, setting
                // cComplaintDealModeName = "Deal" and then cComplaintDistrModeName = "Distr" gives
                // "Deal".
                if (this.mcComplaintCourseModeName == null)
                {
                    mcComplaintCourseModeName = value;
                    this["cComplaintCourseModeName"] = value;
                }
            }
        }

	


		public string cDepName
		{
			get{ return mcDepName;}
			set
			{ 
				mcDepName = value;
				this["cDepName"] = value;
			}
		}

	


		public string cComplaintDistrModeName
		{
            get { return mcComplaintDistrModeName; }
            set
            {
                mcComplaintDistrModeName = value;
                this["cComplaintDistrModeName"] = value;
                // Null is stored in this property but is not forwarded, so clearing it never
                // clears cComplaintCourseModeName.
                if (value != null)
                {
                    // The value goes through the property so the write-once check applies. The
                    // mode name keeps its first value even if this name changes later.
                    this.cComplaintCourseModeName = value;
                }
            }
		}

	


		public string cComplaintDealModeName
		{
            get { return mcComplaintDealModeName; }
            set
            {
                mcComplaintDealModeName = value;
                this["cComplaintDealModeName"] = value;
                if (value != null)
                {
                    this.cComplaintCourseModeName = value;
                }
            }
		}

	


		public string cSatisfyGradeName
		{
			get{ return mcSatisfyGradeName;}
			set
			{ 
				mcSatisfyGradeName = value;
				this["cSatisfyGradeName"] = value;
			}
		}

	


		public string cCusComplaintVerifName
		{
            get { return mcCusComplaintVerifName; }
            set
            {
                mcCusComplaintVerifName = value;
                this["cCusComplaintVerifName"] = value;
                // Forwards the same way as the two mode names above, so the verification name
                // competes with them for cComplaintCourseModeName.
                if (value != null)
                {
                    this.cComplaintCourseModeName = value;
                }
            }
		}

	


		/// <summary>
		/// The deal result name is not forwarded and never affects cComplaintCourseModeName.
		/// </summary>
		public string cComplaintDealResultName
		{
			get{ return mcComplaintDealResultName;}
			set
			{ 
				mcComplaintDealResultName = value;
				this["cComplaintDealResultName"] = value;
			}
		}

	


		public string cCourseStateName
		{
			get{ return mcCourseStateName;}
			set
			{ 
				mcCourseStateName = value;
				this["cCourseStateName"] = value;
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

	


		public string CusComplaintID
		{
			get{ return mCusComplaintID;}
			set
			{ 
				mCusComplaintID = value;
				// CusComplaintID is a plain string, and nothing here checks it against any OID.
				this["CusComplaintID"] = value;
			}
		}

	


		/// <summary>
		/// IDs read 0 until assigned, and setting an ID does not update the matching name property.
		/// </summary>
		public int bcCourseStateID
		{
			get{ return mbcCourseStateID;}
			set
			{ 
				mbcCourseStateID = value;
				this["bcCourseStateID"] = value;
			}
		}

	


		/// <summary>
		/// Times are strings, so assignment does no parsing or range check.
		/// </summary>
		public string dbCourseTime
		{
			get{ return mdbCourseTime;}
			set
			{ 
				mdbCourseTime = value;
				this["dbCourseTime"] = value;
			}
		}

	


		public string cCourseOpinion
		{
			get{ return mcCourseOpinion;}
			set
			{ 
				mcCourseOpinion = value;
				this["cCourseOpinion"] = value;
			}
		}

	


		public int bcComplaintDistrModeID
		{
			get{ return mbcComplaintDistrModeID;}
			set
			{ 
				mbcComplaintDistrModeID = value;
				this["bcComplaintDistrModeID"] = value;
			}
		}

	


		public string cDepCode
		{
			get{ return mcDepCode;}
			set
			{ 
				mcDepCode = value;
				this["cDepCode"] = value;
			}
		}

	


		public string cComplaintPrincipal
		{
			get{ return mcComplaintPrincipal;}
			set
			{ 
				mcComplaintPrincipal = value;
				this["cComplaintPrincipal"] = value;
			}
		}

	


		public string dbRequiredDealTime
		{
			get{ return mdbRequiredDealTime;}
			set
			{ 
				mdbRequiredDealTime = value;
				this["dbRequiredDealTime"] = value;
			}
		}

	


		/// <summary>
		/// The three Awoke flags are independent booleans that start false.
		/// </summary>
		public bool bMailAwoke
		{
			get{ return mbMailAwoke;}
			set
			{ 
				mbMailAwoke = value;
				this["bMailAwoke"] = value;
			}
		}

	


		public bool bMsgAwoke
		{
			get{ return mbMsgAwoke;}
			set
			{ 
				mbMsgAwoke = value;
				this["bMsgAwoke"] = value;
			}
		}

	


		public bool bPortalAwoke
		{
			get{ return mbPortalAwoke;}
			set
			{ 
				mbPortalAwoke = value;
				this["bPortalAwoke"] = value;
			}
		}

	


		public int bcComplaintDealModeID
		{
			get{ return mbcComplaintDealModeID;}
			set
			{ 
				mbcComplaintDealModeID = value;
				this["bcComplaintDealModeID"] = value;
			}
		}

	


		public int bcComplaintDealResultID
		{
			get{ return mbcComplaintDealResultID;}
			set
			{ 
				mbcComplaintDealResultID = value;
				this["bcComplaintDealResultID"] = value;
			}
		}

	


		public int bcCusComplaintVerifID
		{
			get{ return mbcCusComplaintVerifID;}
			set
			{ 
				mbcCusComplaintVerifID = value;
				this["bcCusComplaintVerifID"] = value;
			}
		}

	


		public bool bCourseClosed
		{
			get{ return mbCourseClosed;}
			set
			{ 
				mbCourseClosed = value;
				this["bCourseClosed"] = value;
			}
		}

	


		public int bcSatisfyGradeID
		{
			get{ return mbcSatisfyGradeID;}
			set
			{ 
				mbcSatisfyGradeID = value;
				this["bcSatisfyGradeID"] = value;
			}
		}

	


		public string cCourseAttach
		{
			get{ return mcCourseAttach;}
			set
			{ 
				mcCourseAttach = value;
				this["cCourseAttach"] = value;
			}
		}

	


		public string cCourseMemo
		{
			get{ return mcCourseMemo;}
			set
			{ 
				mcCourseMemo = value;
				this["cCourseMemo"] = value;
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

	
		#endregion
	}
}
