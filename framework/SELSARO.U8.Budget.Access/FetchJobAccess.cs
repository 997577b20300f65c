// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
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

		public bool UpdateJobState(string jobName, bool isStartUp)
		{
			return Count("cJobName", jobName, "bIsStartUp", isStartUp) > 0;
		}

		public SELSARO.U8.Budget.BO.FetchJobData GetFetchPlanDataByPlanID(string mfunctionID)
		{
			return ToEntity<SELSARO.U8.Budget.BO.FetchJobData>(Find("cMfunctionID", mfunctionID));
		}

		public void DeleteFetchPlan(SELSARO.U8.Budget.BO.FetchJobData jobData)
		{
			Save(jobData);
		}

		public FetchJobDataCollection GetAllFetchPlans()
		{
			return ToCollection<FetchJobDataCollection>(Query("select * from BG_FetchJob order by cPlanName"));
		}
	}
}
