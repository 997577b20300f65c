/*
 * Holds one row of the account-set information named in its summary: KEYWORD, GRADECLSNAME and
 * CODINGRULE as strings, and LGRADE, LGRADELEN and iSerial as ints. Each setter stores its field
 * and writes the base EntityObject indexer under the property's exact name; getters read the
 * field.
 */
using System;
using System.Xml.Serialization;
using SelsaRo.U8.CRM.Framework.Entity;
namespace SelsaRo.U8.CRM.ViewDO.Common
{	
	/// <summary>
	/// 账套信息类            
	/// </summary>		
    [Serializable]
    public class AccountInfoViewData : EntityObject
	{
        #region 成员变量
        private string mKEYWORD;
        private string mGRADECLSNAME;
        /// <summary>
        /// The three int fields read 0 until set, so a 0 read back cannot show whether a value was
        /// ever loaded.
        /// </summary>
        private int mLGRADE;
        private int mLGRADELEN;
        private string mCODINGRULE;
        private int miSerial;
        #endregion
		#region 属性
        /// <summary>
		/// "KEYWORD"属性 
		/// </summary>
        public string KEYWORD
        {
            get { return mKEYWORD; }
            set
            {
                // Null is accepted and forwarded to the indexer as given.
                mKEYWORD = value;
                this["KEYWORD"] = value;
            }
		}		
		/// <summary>
		/// "GRADECLSNAME"属性 
		/// </summary>
        public string GRADECLSNAME
        {
            get { return mGRADECLSNAME; }
            set
            {
                mGRADECLSNAME = value;
                this["GRADECLSNAME"] = value;
            }
		}		
		/// <summary>
		/// "LGRADE"属性 
		/// </summary>
        public int LGRADE
        {
            get { return mLGRADE; }
            set
            {
                mLGRADE = value;
                this["LGRADE"] = value;
            }
		}		
		/// <summary>
		/// "LGRADELEN"属性 
		/// </summary>
        public int LGRADELEN
        {
            get { return mLGRADELEN; }
            set
            {
                mLGRADELEN = value;
                this["LGRADELEN"] = value;
            }
		}		
		/// <summary>
		/// "CODINGRULE"属性 
		/// </summary>
        public string CODINGRULE
        {
            get { return mCODINGRULE; }
            set
            {
                // CODINGRULE is kept as a plain string; nothing here checks it against LGRADE or
                // LGRADELEN.
                mCODINGRULE = value;
                this["CODINGRULE"] = value;
            }
		}
        /// <summary>
        /// "iSerial"属性 
        /// </summary>
        public int iSerial
        {
            get { return miSerial; }
            set
            {
                miSerial = value;
                this["iSerial"] = value;
            }
        }
		#endregion
	}
}
