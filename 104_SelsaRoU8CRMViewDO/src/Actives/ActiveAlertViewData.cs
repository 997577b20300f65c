/*
 * Holds one alert row for an activity. Each of its five properties keeps its value in a private
 * field, and every set also writes the same value to the base EntityObject indexer under the
 * property's name. Every get reads only the field.
 */
using System;
using System.Xml.Serialization;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.Actives
{
	[Serializable]
	public class ActiveAlertViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
	{
        #region 成员变量
        private string m_OID;
        private int mAutoid;
		private string mActID;
        /// <summary>
        /// Reads DateTime.MinValue until set, because a DateTime field cannot be null.
        /// </summary>
        private System.DateTime mdAlterTime;
        private bool mbAlert;

		#endregion

		#region 属性

		/// <summary>
		/// "OID"属性 
		/// </summary>
        public string OID
        {
            get { return this.m_OID; }
            set {
                this.m_OID = value;
                // The indexer key repeats the property name as a literal string, so a renamed
                // property keeps writing under the old key unless this string changes with it.
                this["OID"] = value;
            }
		}
		
		/// <summary>
		/// "Autoid"属性 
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
		/// "ActID"属性 
		/// </summary>
        public string ActID
		{			
			get {return mActID;} 
            set
            {
                mActID = value;
                this["ActID"] = value;
            }
		}
		
		/// <summary>
		/// "dAlterTime"属性 
		/// </summary>
        public System.DateTime  dAlterTime
		{			
			get {return mdAlterTime;} 
            set
            {
                mdAlterTime = value;
                this["dAlterTime"] = value;
            }
		}
		
		/// <summary>
		/// "bAlert"属性 
		/// </summary>
        public bool bAlert
		{			
			get {return mbAlert;} 
            set
            {
                mbAlert = value;
                this["bAlert"] = value;
            }
		}
		

		#endregion
	}
}
