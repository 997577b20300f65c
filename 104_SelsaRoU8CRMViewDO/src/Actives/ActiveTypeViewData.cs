/*
 * Holds one activity type record with an OID, an Autoid, a type code and name, a memo and ufts
 * bytes, the same members as ActiveTypeRefViewData. Each setter writes its field and then the
 * same-named EntityObject indexer entry; each getter reads the field.
 */
using System;
using System.Xml.Serialization;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.Actives
{
	/// <summary>
	/// 活动类型类			
	/// </summary>
	[Serializable]
    public class ActiveTypeViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
	{
        #region 成员变量
        private string mOID;
        /// <summary>
        /// Autoid reads 0 and the strings read null until set.
        /// </summary>
        private int mAutoid;
		private string mcActTypeCode;
		private string mcActTypeName;
		private string mcActMemo;
        private byte[] mufts;
		#endregion

		#region 属性

		/// <summary>
		/// "OID"属性 
		/// </summary>
        public string OID
		{			
			get {return mOID;} 
            set
            {
                mOID = value;
                this["OID"] = value;
            }
		}
		
		/// <summary>
		/// "AUTOID"属性 
		/// </summary>
        public int Autoid
		{			
			get {return mAutoid;} 
            set
            {
                mAutoid = value;
                this["Autoid"] = value;
            }
		}
		
		/// <summary>
		/// "cActTypeCode"属性 
		/// </summary>
        public string cActTypeCode
		{			
			get {return mcActTypeCode;} 
            set
            {
                mcActTypeCode = value;
                this["cActTypeCode"] = value;
            }
		}
		
		/// <summary>
		/// "cActTypeName"属性 
		/// </summary>
        public string cActTypeName
		{			
			get {return mcActTypeName;} 
            set
            {
                mcActTypeName = value;
                this["cActTypeName"] = value;
            }
		}
		
		/// <summary>
		/// "cActMemo"属性 
		/// </summary>
        public string cActMemo
		{			
			get {return mcActMemo;} 
            set
            {
                // The memo accepts any text, null included, with no length limit here.
                mcActMemo = value;
                this["cActMemo"] = value;
            }
		}
		
		#endregion

		/// <summary>
		/// "ufts"属性 
		/// </summary>
        public byte[] ufts
		{			
			// ufts is declared after the 属性 region closes, but its getter and setter work like the
			// others.
			get {return mufts;} 
            set
            {
                mufts = value;
                this["ufts"] = value;
            }
		}
	}
}
