/*
 * Manages scheduled fetch plans: reading plans and their item codes, updating and deleting jobs,
 * and batch deleting or switching plans on and off. Reads use a new FetchJobAccess per call, while
 * writes go through one FetchJobRules object built in the constructor. Single-item writes report
 * failure by returning false and copying the rules' ShareString into the facade's ShareString.
 * Batch methods collect one error line per failed plan into the returned text.
 */
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using System.Collections;
using SELSARO.U8.Budget.BO;
using System.Xml;
using System;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 定时作业外观类
    /// </summary>
    public class FetchJobFacade : FacadeBase
    {
        private Rules.FetchJobRules mFetchJobRules;

        public FetchJobFacade(LoginData objLogin)
            : base(objLogin)
        {
            // Built once here, so every write on this facade shares the same rules object and its
            // ShareString.
            mFetchJobRules = new Rules.FetchJobRules(objLogin, null);
        }

        /// <summary>
        /// 获取所有抽取计划
        /// </summary>
        /// <returns></returns>
        public Budget.BO.FetchJobDataCollection GetAllFetchJobData()
        {
            FetchJobAccess objFB = new FetchJobAccess(GetLoginData(), null);
            return objFB.GetAllFetchPlans();
        }

        public Budget.BO.FetchJobData GetFetchPlanDataByPlanID(string planID)
        {
            FetchJobAccess objFB = new FetchJobAccess(GetLoginData(), null);
            return objFB.GetFetchPlanDataByPlanID(planID);
        }

        public string GetItemsXmlDataByPlanID(string planID)
        {
            FetchJobAccess objFB = new FetchJobAccess(GetLoginData(), null);
            FetchJobData objFD = objFB.GetFetchPlanDataByPlanID(planID);

            // For item codes 101 and 102 the result is <ItemCodes><ItemCode Code="101" /><ItemCode
            // Code="102" /></ItemCodes>; an empty list leaves only the empty root element.
            XmlDocument objXmlDoc = new XmlDocument();
            objXmlDoc.LoadXml("<ItemCodes></ItemCodes>");
            XmlElement objRoot = objXmlDoc.DocumentElement;

            ArrayList objItems = objFD.ItemCodes;

            for (int i = 0; i < objItems.Count; i++)
            {
                XmlNode objTempNode = objXmlDoc.CreateElement("ItemCode");
                XmlAttribute objTempAttr = objXmlDoc.CreateAttribute("Code");
                objTempAttr.Value = SystemFramework.Utility.DataTypeConvert.ConvertToString(objItems[i]);
                objTempNode.Attributes.Append(objTempAttr);

                objRoot.AppendChild(objTempNode);
                objTempNode = null;
            }

            return objXmlDoc.InnerXml;
        }

        /// <summary>
        /// 定时抽取计划实体
        /// </summary>
        /// <param name="fetchJobData"></param>
        /// <returns></returns>
        public bool UpdateFetchJobData(FetchJobData fetchJobData)
        {
            try
            {
                // On false, the reason from the rules is copied to ShareString for the caller;
                // exceptions still leave this method.
                if (mFetchJobRules.UpdateFetchJobData(fetchJobData))
                {
                    return true;
                }
                else
                {
                    ShareString = mFetchJobRules.ShareString;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public bool DeleteFetchJobByJobName(string JobName)
        {
            try
            {
                // Unlike the update above, this method catches exceptions too, puts their message
                // in ShareString and returns false.
                if (mFetchJobRules.DeleteFetchJobByJobName(JobName))
                    return true;
                else
                    ShareString = mFetchJobRules.ShareString;
                return false;
            }
            catch (Exception e)
            {
                ShareString = e.Message;
                return false;
            }
        }

        public string BatchDeleteFetchPlan(string planIDAndStamp)
        {
            try
            {
                // Input is entries joined by "&", each a plan id and a stamp separated by an
                // apostrophe, so "P1'S1&P2'S2" names plans P1 and P2.
                string[] IDAndstamps = planIDAndStamp.Split("&".ToCharArray());
                string message = "";
                string PlanID;
                string Stamp;
                for (int j = 0; j < IDAndstamps.Length; j++)
                {
                    PlanID = IDAndstamps[j].Split("'".ToCharArray())[0];
                    // An entry without an apostrophe fails here and is handled by the outer catch,
                    // which returns "Err:" plus the message and skips every later entry.
                    Stamp = IDAndstamps[j].Split("'".ToCharArray())[1];
                    FetchJobData fetchJobData = new FetchJobData(GetLoginData().AccountID, GetLoginData().YearID);
                    FetchJobAccess access = new FetchJobAccess(GetLoginData(), null);
                    fetchJobData = access.GetFetchPlanDataByPlanID(PlanID);
                    try
                    {
                        // The stored stamp must equal the one the caller sent; otherwise the plan
                        // is not deleted and System.Err.Update is recorded for it.
                        if (fetchJobData.Stamp != Stamp) throw new AppException("System.Err.Update");
                        mFetchJobRules.DeleteFetchPlan(fetchJobData);
                    }
                    catch (System.Exception e)
                    {
                        // Each failed plan adds one line with its name and error while the other
                        // plans are still processed, so an empty result means every plan was
                        // deleted.
                        string tempString = fetchJobData.PlanName + "方案没有删除成功，错误信息为：" + e.Message;
                        message += tempString + "\n";
                    }
                }
                return message;
            }
            catch (System.Exception ex)
            {
                return "Err:" + ex.Message;
            }
        }

        public string BatchUpdateJobState(string planIDAndStamp, string startUp)
        {
            try
            {
                string[] IDAndstamps = planIDAndStamp.Split("&".ToCharArray());
                string message = "";
                string PlanID;
                string Stamp;
                // startUp becomes the target state, and the matching state name is used in every
                // message.
                bool isStart = SystemFramework.Utility.DataTypeConvert.ConvertToBoolean(startUp);
                string stateName = isStart ? "启用" : "停用";
                for (int j = 0; j < IDAndstamps.Length; j++)
                {
                    PlanID = IDAndstamps[j].Split("'".ToCharArray())[0];
                    Stamp = IDAndstamps[j].Split("'".ToCharArray())[1];
                    FetchJobData fetchJobData = new FetchJobData(GetLoginData().AccountID, GetLoginData().YearID);
                    FetchJobAccess access = new FetchJobAccess(GetLoginData(), null);
                    fetchJobData = access.GetFetchPlanDataByPlanID(PlanID);
                    try
                    {
                        if (fetchJobData.Stamp != Stamp) throw new AppException("System.Err.Update");
                        // A plan already in the target state is reported as an error instead of
                        // being switched again, and a false result from the rules is reported the
                        // same way.
                        if (fetchJobData.IsStart == isStart) throw new AppException("状态已为" + stateName + "。", 0);
                        if (!mFetchJobRules.UpdateJobState(fetchJobData.JobName, isStart)) throw new AppException("作业操作失败！", 0);
                    }
                    catch (System.Exception e)
                    {
                        string tempString = fetchJobData.PlanName + "方案没有" + stateName + "成功，错误信息为：" + e.Message;
                        message += tempString + "\n";
                    }
                }
                // As in the delete batch, an empty string means every listed plan changed state.
                return message;
            }
            catch (System.Exception ex)
            {
                return "Err:" + ex.Message;
            }
        }
    }
}
