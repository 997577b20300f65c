/*
 * Holds one row of the list ActiveViewData keeps in Items: an OID, an int Autoid, the strings
 * caom_ActiveOID, caom_ObjectType and caom_ObjectOID, and ufts bytes. Each setter stores its field
 * and writes the same-named indexer entry on EntityObject; each getter reads the field.
 */
using System;
using System.Xml.Serialization;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.Actives{
	[Serializable]
	public class ActiveItemViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
	{
        #region 成员变量
        private string m_OID;
        private int mAutoid;
		private string mcaom_ActiveOID;
		private string mcaom_ObjectType;
		private string mcaom_ObjectOID;
        /// <summary>
        /// With no access modifier the field is private, the C# default for class members.
        /// </summary>
        byte[] mufts;
		#endregion

		#region 属性
		/// <summary>
		/// "OID"属性 
		/// </summary>
        public string OID
        {
            get { return this.m_OID; }
            set
            {
                this.m_OID = value;
                this["OID"] = value;
            }
		}
		
		/// <summary>
		/// "AutoID"属性 
		/// </summary>
        public int Autoid
		{			
			get {return mAutoid;} 
            set
            {
                mAutoid = value;
                // The indexer key is spelled Autoid, matching the property rather than the AutoID
                // in the summary.
                this["Autoid"] = value;
            }
		}
		
		/// <summary>
		/// "caom_ActiveOID"属性 
		/// </summary>
        public string caom_ActiveOID
		{			
			get {return mcaom_ActiveOID;} 
            set
            {
                // The three caom_ strings are stored independently; nothing here validates them or
                // keeps them consistent with each other.
                mcaom_ActiveOID = value;
                this["caom_ActiveOID"] = value;
            }
		}
		
		/// <summary>
		/// "caom_ObjectType"属性 
		/// </summary>
        public string caom_ObjectType
		{			
			get {return mcaom_ObjectType;} 
            set
            {
                mcaom_ObjectType = value;
                this["caom_ObjectType"] = value;
            }
		}
		
		/// <summary>
		/// "caom_ObjectOID"属性 
		/// </summary>
        public string caom_ObjectOID
		{			
			get {return mcaom_ObjectOID;} 
            set
            {
                mcaom_ObjectOID = value;
                this["caom_ObjectOID"] = value;
            }
		}

        /// <summary>
        /// "ufts"属性 
        /// </summary>
        public byte[] ufts
        {
            get { return mufts; }
            set
            {
                // Stores the array reference it is given; the getter returns that same array.
                mufts = value;
                this["ufts"] = value;
            }
        }
		#endregion
	}
}
