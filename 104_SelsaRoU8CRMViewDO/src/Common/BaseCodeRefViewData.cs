/*
 * Holds one entry of a base code reference list: an int ID, a type string, a code and a name, and
 * two bool flags, bEdit and bSelect. Each setter stores its field and writes the same-named
 * indexer entry on EntityObject; each getter reads the field.
 */
using System;
using System.Xml.Serialization;
using SelsaRo.U8.CRM.Framework.Entity;
namespace SelsaRo.U8.CRM.ViewDO.Common
{	
	/// <summary>
	/// 联查（基础编码参照）类							
	/// </summary>	
    [Serializable]
    public class BaseCodeRefViewData : EntityObject
	{
        #region 成员变量    	                     
            /// <summary>
            /// ID reads 0 and the strings read null until set.
            /// </summary>
            private int mID;                     
            private string mcType;                      
            private string mcCode;                             
            private string mcName;                             
            /// <summary>
            /// Both flags read false until set and are independent of each other: bSelect can be
            /// true while bEdit is false.
            /// </summary>
            private bool mbEdit;                             
            private bool mbSelect;   
        #endregion		
		#region 属性		
		/// <summary>
		/// "ID"属性 
		/// </summary>
        public int ID
        {
            get { return mID; }
            set
            {
                mID = value;
                this["ID"] = value;
            }
		}		
		/// <summary>
		/// "cType"属性 
		/// </summary>
        public string cType
        {
            get { return mcType; }
            set
            {
                mcType = value;
                this["cType"] = value;
            }
		}		
		/// <summary>
		/// "cCode"属性 
		/// </summary>
        public string cCode
        {
            get { return mcCode; }
            set
            {
                // Code and name are separate values. Setting cCode does not look up cName, and
                // cType is not checked against either.
                mcCode = value;
                this["cCode"] = value;
            }
		}		
		/// <summary>
		/// "cName"属性 
		/// </summary>
        public string cName
        {
            get { return mcName; }
            set
            {
                mcName = value;
                this["cName"] = value;
            }
		}		
		/// <summary>
		/// "bEdit"属性 
		/// </summary>
        public bool bEdit
        {
            get { return mbEdit; }
            set
            {
                mbEdit = value;
                this["bEdit"] = value;
            }
		}		
		/// <summary>
		/// "bSelect"属性 
		/// </summary>
        public bool bSelect
        {
            get { return mbSelect; }
            set
            {
                mbSelect = value;
                this["bSelect"] = value;
            }
		}

		#endregion
	}
}
