/*
 * Holds one WF_Activity record: its key, a task id, a process index and name, a stamp, and
 * collections of actors, conditions and defines.
 */
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// WF_Activity 的摘要说明。
	/// </summary>
	public class WF_Activity
	{
		private string mActPKID;
		private string mTaskID;
		/// <summary>
		/// ProIndex starts at 0 until it is set.
		/// </summary>
		private int mProIndex;
		private string mProName;
		private string mStamp;
		/// <summary>
		/// The constructor creates none of the three collections. Actors, Conditions and Defines
		/// stay null until they are assigned, so callers must set them before use.
		/// </summary>
		private WF_ActivityActorCollection mActors;
		private WF_ActivityConditionCollection mConditions;
		private WF_ActivityDefineCollection mDefines;

		public WF_Activity()
		{
		}



		public string ActPKID
		{
			set
			{
				mActPKID=value;
			}
			get
			{
				return mActPKID;
			}
		}

		public string TaskID
		{
			set
			{
				mTaskID=value;
			}
			get
			{
				return mTaskID;
			}

		}

		public int ProIndex
		{
			set
			{
				mProIndex=value;
			}
			get
			{
				return mProIndex;
			}

		}

		public string ProName
		{
			set
			{
				mProName=value;
			}
			get
			{
				return mProName;
			}

		}

		public string Stamp
		{
			set
			{
				mStamp=value;
			}
			get
			{
				return mStamp;
			}

		}

		public WF_ActivityActorCollection Actors
		{
			set
			{
				mActors=value;
			}
			get
			{
				return mActors;
			}

		}

		public WF_ActivityConditionCollection Conditions
		{
			set
			{
				mConditions=value;
			}
			get
			{
				return mConditions;
			}

		}

		public WF_ActivityDefineCollection Defines
		{
			set
			{
				mDefines=value;
			}
			get
			{
				return mDefines;
			}

		}
	}
}
