/*
 * Holds one evaluation row with a competitor code and name as a serializable EntityObject: each
 * setter writes its private field and the base indexer entry named after the property, and each
 * getter returns the field unchanged. The text cMark is stored beside the int bcMarkID, and
 * nothing here keeps the two consistent.
 */
using System;
namespace SelsaRo.U8.CRM.ViewDO.Oppt
{
	[System.Serializable]
	public class OpptEvaluationCompetViewData: SelsaRo.U8.CRM.Framework.Entity.EntityObject
	{
		private string mcCompetitorCode;
		private string mcCompetitorName;
		private string mcMark;
		 private string mOID;
		 private string mOppContactID;
		 private string mOppCompID;
		 /// <summary>
		 /// An int code stored separately from the cMark text; unset reads as 0.
		 /// </summary>
		 private int mbcMarkID;
		 private byte[] mufts;
        #region 属性
        public   string   cCompetitorCode
        {
			get { return mcCompetitorCode; }
			set {
				mcCompetitorCode = value;
				this["cCompetitorCode"]=value;
			}
        }
        public   string   cCompetitorName
        {
			get { return mcCompetitorName; }
			set {
				mcCompetitorName = value;
				this["cCompetitorName"]=value;
			}
        }
        public   string   cMark
        {
			get { return mcMark; }
			set {
				mcMark = value;
				this["cMark"]=value;
			}
        }
        public string OID
        {
			get { return mOID; }
			set {
				mOID = value;
				this["OID"]=value;
			}
        }
        public string OppContactID
        {
			get { return mOppContactID; }
			set {
				mOppContactID = value;
				this["OppContactID"]=value;
			}
        }
        public string OppCompID
        {
			get { return mOppCompID; }
			set {
				mOppCompID = value;
				this["OppCompID"]=value;
			}
        }
        public int bcMarkID
        {
			get { return mbcMarkID; }
			set {
				mbcMarkID = value;
				this["bcMarkID"]=value;
			}
        }
        /// <summary>
        /// Returns the held array itself, so edits to its elements bypass this setter.
        /// </summary>
        public byte[] ufts
        {
			get { return mufts; }
			set {
				mufts = value;
				this["ufts"]=value;
			}
        }
        #endregion
	}
}
