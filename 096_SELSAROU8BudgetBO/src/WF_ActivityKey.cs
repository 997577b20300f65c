/*
 * Serializable record for one key of a workflow task, with a view, required and dynamic-creation
 * flags, a stamp and an index, identified by a composite PKID.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
	[Serializable()]
	public class WF_ActivityKey
	{

		public WF_ActivityKey()
		{
		}

		private string mTaskID;
		private string mKey;
		private string mView="";
		private bool mIsMustKey;
		private bool mIsDynamicCreate;
		private string mStamp;
		private int mIndex = 0;
		public int Index
		{
			get{return mIndex;}
			set{mIndex = value;}
		}

		/// <summary>
		/// PKID joins TaskID and Key with "#". Example: task "T1" and key "K" give "T1#K", and an
		/// unset TaskID gives "#K", because a null string concatenates as empty.
		/// </summary>
		public string PKID
		{
			get{return mTaskID + "#" + mKey;}
		}
		public string TaskID
		{
			get{return mTaskID;}
			set{mTaskID = value;}
		}
		public string Key
		{
			get{return mKey;}
			set{mKey = value;}
		}
		public string View
		{
			get{return mView;}
			set{mView = value;}
		}
		public bool IsMustKey
		{
			get{return mIsMustKey;}
			set{mIsMustKey = value;}
		}
		public bool IsDynamicCreate
		{
			get{return mIsDynamicCreate;}
			set{mIsDynamicCreate = value;}
		}
		public string Stamp
		{
			get{return mStamp;}
			set{mStamp = value;}
		}
	}
}
