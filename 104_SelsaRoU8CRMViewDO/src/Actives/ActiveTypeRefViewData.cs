/*
 * Describes one activity type for reference lists: an OID, an int Autoid, a type code and name, a
 * memo and ufts bytes. Its members match ActiveTypeViewData one for one, and both follow the same
 * pattern: each setter stores the field, then writes the indexer entry named after the property.
 */
using System;
using System.Xml.Serialization;
using SelsaRo.U8.CRM.Framework.Entity;


namespace SelsaRo.U8.CRM.ViewDO.Actives
{
    /// <summary>
    /// 活动类型参照类           
    /// </summary>
    [Serializable]
    public class ActiveTypeRefViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
    {
        #region 成员变量
        private string mOID; // OID			
        /// <summary>
        /// Autoid reads 0 until set and is independent of OID; neither is derived from the other.
        /// </summary>
        private int mAutoid; // AUTOID			
        private string mcActTypeCode; // 活动类型编码			
        private string mcActTypeName; // 活动类型名称			
        private string mcActMemo; // 备注			
        /// <summary>
        /// A byte array that is stored and returned as is; this class never reads its contents.
        /// </summary>
        private byte[] mufts;

        #endregion

        #region 

        /// <summary>
        /// "OID"属性 
        /// </summary>
        public string OID
        {
            get { return mOID; }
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
            get { return mAutoid; }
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
            get { return mcActTypeCode; }
            set
            {
                mcActTypeCode = value;
                // No check ties the code to cActTypeName; each is stored as given, null included.
                this["cActTypeCode"] = value;
            }
        }

        /// <summary>
        /// "cActTypeName"属性 
        /// </summary>
        public string cActTypeName
        {
            get { return mcActTypeName; }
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
            get { return mcActMemo; }
            set
            {
                mcActMemo = value;
                this["cActMemo"] = value;
            }
        }

        /// <summary>
        /// "ufts"属性 
        /// </summary>
        public byte[] ufts
        {
            get { return mufts; }
            // The getter returns the stored array itself, so a caller that changes its elements
            // changes this object's value too.
            set
            {
                mufts = value;
                this["ufts"] = value;
            }
        }
        #endregion
    }
}
