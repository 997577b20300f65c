/*
 * Saves and deletes data-fetch plans and their jobs through FetchJobAccess. Saving first builds a
 * VBScript that creates a COM fetch object and calls its Fetch method with the login's server,
 * account, year and the plan ID, stores that script on the plan, then checks the plan name for
 * duplicates before writing. Expected failures come back as false with a message in ShareString,
 * while editing a plan that no longer exists raises an exception. Each method creates its own
 * FetchJobAccess instead of caching one.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules
{
	public class FetchJobRules:RulesBase
	{
        public FetchJobRules(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
		{
		}
		
		public bool UpdateFetchJobData(FetchJobData data)
		{
			try
			{
                // Quoted values pass through EscapeScriptString so an embedded double quote cannot
                // end the VBScript string; YearID is inserted unquoted as a numeric literal, and
                // on error resume next lets the script continue past a failing line.
                string sVbscript = @"dim obj, strServer, strAccID, strYearID 
on error resume next 
strServer = """ + EscapeScriptString(this.GetLoginData().Server) + @""" 
strAccID = """ + EscapeScriptString(this.GetLoginData().AccountID) + @""" 
strYearID = " + this.GetLoginData().YearID + @" 
set obj = CreateObject(""U8BGFetchExe.FetchCalc"") 
obj.Fetch strServer,strAccID,strYearID,""" + EscapeScriptString(data.PlanID) + @""" 
set obj = nothing";
                data.Script = sVbscript;

				//1.验证抽取方案名称是否重复
				SELSARO.U8.Budget.Access.FetchJobAccess fetchJobAccess = new FetchJobAccess(this.GetLoginData(), this.Transaction);
				// Only an exact empty Stamp marks a new plan; a null Stamp is treated as an edit
				// and the plan is looked up by PlanID.
				if(data.Stamp == "")
				{					
					//是新增抽取方案
					if(fetchJobAccess.IsPlanNameExist(data.PlanName))
					{
						this.ShareString = "抽取方案的名称重复！";
						return false;
					}
				}
				else
				{
					//是修改抽取方案
                    SELSARO.U8.Budget.BO.FetchJobData tempData = fetchJobAccess.GetFetchPlanDataByPlanID(data.PlanID);
                    if (tempData == null)
                    {
                        throw new Exception("该抽取方案已经被删除，您无法进行修改操作，请退出修改界面!");
                    }
					// The duplicate check runs only when the name changed, so saving an edit under
					// its own name is not reported as a duplicate.
					if(data.PlanName != tempData.PlanName)
					{
						if(fetchJobAccess.IsPlanNameExist(data.PlanName))
						{
							this.ShareString = "抽取方案的名称重复！";
							return false;
						}
					}
				}
				//2.保存
				if(fetchJobAccess.UpdateFetchJobData(data))
				{
					return true;
				}
				else
				{
					// Passes the access layer's failure message on to the caller.
					this.ShareString = fetchJobAccess.ShareString;
					return false;
				}
			}
			catch(Exception err)
			{
				throw err;
			}
		}

        /// <summary>
        /// 转义脚本字符串中的双引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        private static string EscapeScriptString(string value)
        {
            if (value == null) return null;
            // VBScript writes a quote inside a string literal as two quotes, so A"B becomes A""B;
            // a null stays null and concatenates as empty text.
            return value.Replace("\"", "\"\"");
        }
		

        /// <summary>
        /// 根据作业名称删除抽取作业
        /// </summary>
        /// <param name="JobName">作业名称</param>
        /// <returns>成功，返回true；失败，返回false。</returns>
		public bool DeleteFetchJobByJobName(string JobName)
		{
            // A new access object per call, built with the current login data and transaction.
            SELSARO.U8.Budget.Access.FetchJobAccess fetchjob = new SELSARO.U8.Budget.Access.FetchJobAccess(GetLoginData(), Transaction);
			if(fetchjob.DeleteJobs(JobName))
			{
				return true;
			}
			else
			{
                this.ShareString = fetchjob.ShareString;
				return false;
			}
		}

        /// <summary>
        /// 删除抽取方案
        /// </summary>
        /// <param name="jobData">抽取方案数据</param>
		public void DeleteFetchPlan(FetchJobData jobData)
		{
            SELSARO.U8.Budget.Access.FetchJobAccess fetchjob = new SELSARO.U8.Budget.Access.FetchJobAccess(GetLoginData(), Transaction);
			fetchjob.DeleteFetchPlan(jobData);
		}

        /// <summary>
        /// 修改作业启用状态
        /// </summary>
        /// <param name="jobName">作业名称</param>
        /// <param name="isStartUp">是否启用</param>
        /// <returns>结果</returns>
		public bool UpdateJobState(string jobName, bool isStartUp)
		{
            SELSARO.U8.Budget.Access.FetchJobAccess fetchjob = new SELSARO.U8.Budget.Access.FetchJobAccess(GetLoginData(), Transaction);
			return fetchjob.UpdateJobState(jobName, isStartUp);
		}
    }
}
