/*
 * Holds one person's access details as a flat record: a role and a memo, read and write flags for
 * five areas named Cust, Inv, User, Dept and Person, and user, person and department identifiers
 * with an email and a phone. Every setter writes its private field and then the base EntityObject
 * indexer entry of the same name; every getter returns the field. No rule here links the flags or
 * the identifiers to each other.
 */
using System;
using System.Xml.Serialization;
using SelsaRo.U8.CRM.Framework.Entity;
namespace SelsaRo.U8.CRM.ViewDO.Common
{
	/// <summary>
	/// PersonAuthDetailViewData 					
	/// </summary>
    [Serializable]
    public class PersonAuthDetailViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject { 
		#region 成员变量		
            private string mcRole;              
            private string mcMemo;              
            /// <summary>
            /// Each area has an R flag and a W flag, both false until set. They are independent:
            /// setting a W flag to true does not set the matching R flag, and clearing R leaves W
            /// as it was.
            /// </summary>
            private bool mbCustAuthR;              
            private bool mbCustAuthW;              
            private bool mbInvAuthR;              
            private bool mbInvAuthW;              
            /// <summary>
            /// The User pair is declared W before R. The order has no effect, since every flag is
            /// addressed by its own name.
            /// </summary>
            private bool mbUserAuthW;              
            private bool mbUserAuthR;              
            private bool mbDeptAuthR;              
            private bool mbDeptAuthW;              
            private bool mbPersonAuthR;              
            private bool mbPersonAuthW;              
            /// <summary>
            /// The identity strings read null until set. cUserID and cUserName, cPersonCode and
            /// cPersonName, and cDepCode and cDepName are separate values, and none is looked up
            /// from another.
            /// </summary>
            private string mcUserName;              
            private string mcUserID;              
            private string mcPersonCode;              
            private string mcPersonName;              
            private string mcDepCode;              
            private string mcDepName;              
            /// <summary>
            /// Email and phone are stored as plain text with no format check.
            /// </summary>
            private string mcPersonEmail;              
            private string mcPersonPhone;              
		#endregion	
		#region 属性
		/// <summary>
		/// "cRole"属性 
		/// </summary>
        public string cRole
        {
            get { return mcRole; }
            set
            {
                mcRole = value;
                // Role is free text; no R or W flag is derived from it.
                this["cRole"] = value;
            }
        }
		
		/// <summary>
		/// "cMemo"属性 
		/// </summary>
        public string cMemo
        {
            get { return mcMemo; }
            set
            {
                mcMemo = value;
                this["cMemo"] = value;
            }
        }
		
		/// <summary>
		/// "bCustAuthR"属性 
		/// </summary>
        public bool bCustAuthR
        {
            get { return mbCustAuthR; }
            set
            {
                // Reads false until set, so a false flag cannot be told apart from one that was
                // never loaded.
                mbCustAuthR = value;
                this["bCustAuthR"] = value;
            }
        }
		
		/// <summary>
		/// "bCustAuthW"属性 
		/// </summary>
        public bool bCustAuthW
        {
            get { return mbCustAuthW; }
            set
            {
                // Setting write to true does not imply read; bCustAuthR keeps its own value.
                mbCustAuthW = value;
                this["bCustAuthW"] = value;
            }
        }
		
		/// <summary>
		/// "bInvAuthR"属性 
		/// </summary>
        public bool bInvAuthR
        {
            get { return mbInvAuthR; }
            set
            {
                mbInvAuthR = value;
                this["bInvAuthR"] = value;
            }
        }
		
		/// <summary>
		/// "bInvAuthW"属性 
		/// </summary>
        public bool bInvAuthW
        {
            get { return mbInvAuthW; }
            set
            {
                // Independent of bInvAuthR, as with every pair.
                mbInvAuthW = value;
                this["bInvAuthW"] = value;
            }
        }
		
		/// <summary>
		/// "bUserAuthW"属性 
		/// </summary>
        public bool bUserAuthW
        {
            get { return mbUserAuthW; }
            set
            {
                mbUserAuthW = value;
                this["bUserAuthW"] = value;
            }
        }
		
		/// <summary>
		/// "bUserAuthR"属性 
		/// </summary>
        public bool bUserAuthR
        {
            get { return mbUserAuthR; }
            set
            {
                mbUserAuthR = value;
                this["bUserAuthR"] = value;
            }
        }
		
		/// <summary>
		/// "bDeptAuthR"属性 
		/// </summary>
        public bool bDeptAuthR
        {
            get { return mbDeptAuthR; }
            set
            {
                mbDeptAuthR = value;
                this["bDeptAuthR"] = value;
            }
        }
		
		/// <summary>
		/// "bDeptAuthW"属性 
		/// </summary>
        public bool bDeptAuthW
        {
            get { return mbDeptAuthW; }
            set
            {
                mbDeptAuthW = value;
                this["bDeptAuthW"] = value;
            }
        }
		
		/// <summary>
		/// "bPersonAuthR"属性 
		/// </summary>
        public bool bPersonAuthR
        {
            get { return mbPersonAuthR; }
            set
            {
                mbPersonAuthR = value;
                this["bPersonAuthR"] = value;
            }
        }
		
		/// <summary>
		/// "bPersonAuthW"属性 
		/// </summary>
        public bool bPersonAuthW
        {
            get { return mbPersonAuthW; }
            set
            {
                // The last of the flag pairs. Like the others, its setter updates only this flag
                // and its own indexer entry.
                mbPersonAuthW = value;
                this["bPersonAuthW"] = value;
            }
        }
		
		/// <summary>
		/// "cUserName"属性 
		/// </summary>
        public string cUserName
        {
            get { return mcUserName; }
            set
            {
                mcUserName = value;
                this["cUserName"] = value;
            }
        }
		
		/// <summary>
		/// "cUserID"属性 
		/// </summary>
        public string cUserID
        {
            get { return mcUserID; }
            set
            {
                // No check ties this ID to cUserName; a mismatched pair is stored as given.
                mcUserID = value;
                this["cUserID"] = value;
            }
        }
		
		/// <summary>
		/// "cPersonCode"属性 
		/// </summary>
        public string cPersonCode
        {
            get { return mcPersonCode; }
            set
            {
                // The person code is kept apart from cUserID; this class does not map one to the
                // other.
                mcPersonCode = value;
                this["cPersonCode"] = value;
            }
        }
		
		/// <summary>
		/// "cPersonName"属性 
		/// </summary>
        public string cPersonName
        {
            get { return mcPersonName; }
            set
            {
                mcPersonName = value;
                this["cPersonName"] = value;
            }
        }
		
		/// <summary>
		/// "cDepCode"属性 
		/// </summary>
        public string cDepCode
        {
            get { return mcDepCode; }
            set
            {
                // The department code and cDepName are set separately and may disagree.
                mcDepCode = value;
                this["cDepCode"] = value;
            }
        }
		
		/// <summary>
		/// "cDepName"属性 
		/// </summary>
        public string cDepName
        {
            get { return mcDepName; }
            set
            {
                mcDepName = value;
                this["cDepName"] = value;
            }
        }
		
		/// <summary>
		/// "cPersonEmail"属性 
		/// </summary>
        public string cPersonEmail
        {
            get { return mcPersonEmail; }
            set
            {
                // Any string is stored, including null or one without an at-sign.
                mcPersonEmail = value;
                this["cPersonEmail"] = value;
            }
        }
		
		/// <summary>
		/// "cPersonPhone"属性 
		/// </summary>
        public string cPersonPhone
        {
            get { return mcPersonPhone; }
            set
            {
                // Kept as a string, so leading zeros and separators survive as entered.
                mcPersonPhone = value;
                this["cPersonPhone"] = value;
            }
        }
		
		#endregion
	}
}
