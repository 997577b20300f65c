// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// Fetch jobs and plans in BG_FetchJob. They are removed by job name or plan id and saved from
	/// either of two FetchJobData types.
	/// </summary>
	public class FetchJobAccess : AccessBase
	{
		public FetchJobAccess(LoginData login)
			: base(login)
		{
		}

		public FetchJobAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public string ShareString { get; set; }

		public bool DeleteJobs(string JobName)
		{
			Remove("cJobName", JobName);
			// Returns true whatever Remove did, so a failure shows only as an exception.
			return true;
		}

		public bool IsPlanNameExist(string PlanName)
		{
			return Count("cPlanName", PlanName) > 0;
		}

		public bool UpdateFetchJobData(SELSARO.U8.Budget.BO.FetchJobData data)
		{
			Save(data);
			return true;
		}

		public bool UpdateFetchJobData(SELSARO.U8.Budget.Common.Data.FetchJobData data)
		{
			Save(data);
			return true;
		}

		/// <summary>
		/// 作业启用或停用
		/// </summary>
		public bool UpdateJobState(string jobName, bool isStartUp)
		{
			// Returns false when no job has this name.
			return Execute("update BG_FetchJob set bIsStart=@p1 where cJobName=@p0", jobName, isStartUp) > 0;
		}

		public SELSARO.U8.Budget.BO.FetchJobData GetFetchPlanDataByPlanID(string mfunctionID)
		{
			return ToEntity<SELSARO.U8.Budget.BO.FetchJobData>(Find("cPlanID", mfunctionID));
		}

		public void DeleteFetchPlan(SELSARO.U8.Budget.BO.FetchJobData jobData)
		{
			Remove("cPlanID", jobData.PlanID);
		}

		public FetchJobDataCollection GetAllFetchPlans()
		{
			return ToCollection<FetchJobDataCollection>(Query("select * from BG_FetchJob order by cPlanName"));
		}
	}
}
