/*
 * Serializable link between an object id and an auth id, with a stamp.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
	[Serializable()]
	public class WF_ObjectAuth
	{
		public WF_ObjectAuth()
		{
		}

		private string mObjID;
		private string mAuthID;
		private string mStamp;

		/// <summary>
		/// Example: ObjID "O1" and AuthID "A2" give the PKID "O1#A2".
		/// </summary>
		public string PKID
		{
			get{return mObjID + "#" + mAuthID;}
		}
		public string ObjID
		{
			get{return mObjID;}
			set{mObjID = value;}
		}
		public string AuthID
		{
			get{return mAuthID;}
			set{mAuthID = value;}
		}
		public string Stamp
		{
			get{return mStamp;}
			set{mStamp = value;}
		}
	}
}
