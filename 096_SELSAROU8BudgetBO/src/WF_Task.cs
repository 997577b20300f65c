/*
 * Holds one workflow task: an id, a name, an object id, a start flag and start time, a stamp, and
 * two key collections. Every member is a plain accessor with no logic.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
	public class WF_Task
	{
		public WF_Task()
		{
		}
		private string mTaskID;
		private string mTaskName;
		private string mObjID;
		private bool mIsStart;
		/// <summary>
		/// StartTime defaults to DateTime.MinValue and is not linked to IsStart; each is set
		/// independently.
		/// </summary>
		private DateTime mStartTime;
		private string mStamp;

		public string TaskID
		{
			set{mTaskID = value;}
			get{return mTaskID;}
		}
		public string TaskName
		{
			set{mTaskName = value;}
			get{return mTaskName;}
		}
		public string ObjID
		{
			set{mObjID = value;}
			get{return mObjID;}
		}
		public bool IsStart
		{
			set{mIsStart = value;}
			get{return mIsStart;}
		}
		public DateTime StartTime
		{
			set{mStartTime = value;}
			get{return mStartTime;}
		}
		public string Stamp
		{
			set{mStamp = value;}
			get{return mStamp;}
		}

        /// <summary>
        /// Unlike the lazily built collections in the alert classes, TaskKeys and EntityKeys stay
        /// null until assigned, so callers must set them before iterating.
        /// </summary>
        private WF_TaskKeyCollection mTaskKeys;
        public WF_TaskKeyCollection TaskKeys
        {
            get
            {
                return mTaskKeys;
            }
            set
            {
                mTaskKeys = value;
            }
        }

        private WF_ActivityKeyCollection mEntityKeys;
        public WF_ActivityKeyCollection EntityKeys
        {
            get
            {
                return mEntityKeys;
            }
            set
            {
                mEntityKeys = value;
            }
        }

	}
}
