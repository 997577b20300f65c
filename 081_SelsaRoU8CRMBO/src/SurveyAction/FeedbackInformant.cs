/*
 * Informant of a feedback, as an abstract base with concrete kinds for anonymous people, contacts,
 * customers, employees and lead customers. Each row links a feedback to an informant and is stored
 * with a type string that SurveyActionInformantFactory derives from the object. AddSave inserts;
 * ModifySave removes rows of five type codes for the feedback and then inserts again.
 * CheckInformantValid decides whether an informant may give feedback to an activity: the anonymous
 * kind always agrees, while the other four share one lookup.
 */
using System;
using SelsaRo.U8.CRM.DataAccess;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Persist;
using SelsaRo.U8.CRM.Persist.SurveyAction;
using System.Collections;
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;

namespace SelsaRo.U8.CRM.BO.SurveyAction
{
	/// <summary>
	/// 文件名称: FeedbackInformant.cs 
	/// 描述: 反馈信息录入 
	/// </summary>
	public abstract class FeedbackInformant:BOBase
	{
        /// <summary>
        /// Error group for the BizException thrown by CheckInformantExit.
        /// </summary>
        private const string ERR_KEY = "SurveyAcitve";

        /// <summary>
        /// Set by Feedback.Complete to the header key before AddSave or ModifySave is called.
        /// </summary>
        [Field("SurveyFeedbackID")]
        public string feedbackID;
        //反馈信息ID
        [Field("informantOID")]
        public string feedbackInformantID; //本号

        [Field("ufts")]
        public byte[] ufts;//时间戳
        private SurveyActionPersist _persist;
        /// <summary>
        /// Created lazily from context.calledContext on first read; the setter replaces it.
        /// </summary>
        public SurveyActionPersist Persist
        {
            get
            {
                if (this._persist == null)
                {
                    this._persist = new SurveyActionPersist(this.context.calledContext);
                }
                return this._persist;
            }
            set
            {
                this._persist = value;
            }
        }
        //@@Begin Method
        /// <summary>
        /// 校验反馈信息是否有效
        /// </summary>
        /// <param name="actionOID">活动ID</param>
        /// <param name="feedbackInformantID">反馈信息ID</param>
        /// <returns></returns>
        public abstract bool CheckInformantValid(string actionOID,string feedbackInformantID);
       

        //@@Begin-AddSave
        public void AddSave()
        {
            string feedBackType;
            //增加反馈信息录入
            feedBackType=SurveyActionInformantFactory.GetFeedBackInformantType(this);
            // The type string tells the insert which informant kind this row is.
            this.Persist.InsertFeedbackInformant(this,feedBackType);            

        }
        //@@End-AddSave

        //@@Begin-ModifySave
		
		//根据主键更新反馈信息
		//根据反馈ID，删除反馈信息，再重新插入新的反馈信息

        public void ModifySave()
        {
            //更新反馈信息的步骤是
            //1.先根据SurveyfeebackID将信息反馈中谁录入的反馈删掉
            //2.然后再插入反馈信息


            this.Persist.DeleteFeedbackInformantByFK(this.feedbackID, "leadcus");

            // Rows for the feedback are removed under all five codes, so a feedback whose
            // informant kind changed keeps no row of its earlier kind.
            this.Persist.DeleteFeedbackInformantByFK(this.feedbackID, "employee");

            this.Persist.DeleteFeedbackInformantByFK(this.feedbackID, "cus");
            this.Persist.DeleteFeedbackInformantByFK(this.feedbackID, "contact");
            this.Persist.DeleteFeedbackInformantByFK(this.feedbackID, "anonymity");
            // Runs after every delete, so the row written here is not removed by them.
            this.AddSave();
        }

        //@@End-ModifySave
        //@@Begin-CheckInformantExit
        /// <summary>
        /// 检查调查反馈中是否有反馈信息对象的信息
        /// </summary>
        public void CheckInformantExit()
        {
            // A feedback without a key has nothing stored yet, so the check is skipped.
            if (this.feedbackID == null || this.feedbackID.Equals(""))
            {
                return;
            }
            
            System.Collections.ArrayList al =  this.Persist.QuerySurveyActionInformantListByFeedback(feedbackID);
            // A stored feedback with no informant row is rejected with a BizException.
            if (al == null || al.Count <= 0)
            {
                throw new BizException(ERR_KEY, "U8.CRM.BO.SurveyAcitve.feedbackinformant.00011");
            }
        }
        //@@End-CheckInformantExit
        //@@End //填写一些与该类相关的其他方法。
        //constructor
        protected FeedbackInformant() { }
	}

    /// <summary>
    /// 文件名称: FeedbackFromAnonymous.cs 
    /// 描述:  匿名人员 
    /// </summary>
    public class FeedbackFromAnonymous : FeedbackInformant
    {
        /// <summary>
        /// Stores the caller context that the lazy Persist reads.
        /// </summary>
        public FeedbackFromAnonymous(SelsaRo.U8.Framework.LoginContext.CalledContext context)
        {
            this.context.calledContext = context;
        }
        /// <summary>
        /// Returns true without any query, whatever the activity.
        /// </summary>
        public override bool CheckInformantValid(string actionOID, string feedbackInformantID)
        {
            return true;
        }

    }
    /// <summary>
    /// 文件名称: FeedbackFromContact.cs 
    /// 描述:  联系人 
    /// </summary>
    public class FeedbackFromContact : FeedbackInformant
    {
        /// <summary>
        /// Stores the caller context that the lazy Persist reads.
        /// </summary>
        public FeedbackFromContact(SelsaRo.U8.Framework.LoginContext.CalledContext context)
        {
            this.context.calledContext = context;
        }
        public override bool CheckInformantValid(string actionOID, string feedbackInformantID)
        {
            //根据活动的ID和反馈信息ID去查反馈信息如果有查到，则未被其他人录入过
            try
            {
                // Looks up existing feedback rows of this activity for this object's
                // feedbackInformantID and contact type.
                System.Collections.ArrayList al = this.Persist.QuerySurveyFeedBackInformant(actionOID,
                   this.feedbackInformantID,
                    SurveyActionInformantFactory.GetFeedBackInformantType(this));
                if (al == null || al.Count <= 0)
                {
                    // No earlier row means this informant has not yet given feedback to the
                    // activity, so the entry is allowed.
                    return true;
                }
                if (this.feedbackID == null || this.feedbackID.Equals(""))
                {
                    // Rows exist but this feedback has no key yet, so it would be a second entry
                    // for the same informant.
                    return false;
                }
                //如果相同则没有变化
                al = this.Persist.QuerySurveyActionInformantListByFeedback(feedbackID);
                if (al != null && al.Count > 0)
                {
                    // For a stored feedback the first informant row stored for it decides. If that
                    // row names the same informant, this is a re-save of that feedback and is
                    // allowed; otherwise the earlier row belongs to another feedback. With stored
                    // InformantOID A, current informant A gives true and B gives false.
                    SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyObjectViewData obj = 
                        (SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyObjectViewData)al[0];
                    string informantID=obj.InformantOID;
                    if (informantID.Equals(this.feedbackInformantID))
                    {
                        return true;
                    }
                    return false;
                }
                // A stored feedback with no informant row is allowed.
                return true;
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyAction.FeedbackInformant的CheckInformantValid()方法 ");
                }
                throw ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyAction.FeedbackInformant的CheckInformantValid()方法  ");
                }
                // Any exception other than BizException is wrapped in a BizException; BizException
                // itself is rethrown above.
                throw new BizException(ex);
            }
        }

    }
    /// <summary>
    /// 文件名称: FeedbackFromCus.cs 
    /// 描述:  客户 
    /// </summary>
    public class FeedbackFromCus : FeedbackInformant
    {
        /// <summary>
        /// Stores the caller context that the lazy Persist reads.
        /// </summary>
        public FeedbackFromCus(SelsaRo.U8.Framework.LoginContext.CalledContext context)
        {
            this.context.calledContext = context;
        }

        //@@Method CheckInformantValid
        public override bool CheckInformantValid(string actionOID, string feedbackInformantID)
        {
            //根据活动的ID和反馈信息ID去查反馈信息如果有查到，则未被其他人录入过
            try
            {

                // Same lookup and decision as FeedbackFromContact.CheckInformantValid, with the
                // type string derived from this customer object.
                System.Collections.ArrayList al = this.Persist.QuerySurveyFeedBackInformant(actionOID,
                   this.feedbackInformantID,
                    SurveyActionInformantFactory.GetFeedBackInformantType(this));
                if (al == null || al.Count <= 0)
                {
                    return true;
                }
                if (this.feedbackID == null || this.feedbackID.Equals(""))
                {
                    return false;
                }

                //如果相同则没有变化
                 al = this.Persist.QuerySurveyActionInformantListByFeedback(feedbackID);
                if (al != null && al.Count > 0)
                {
                    SurveyObjectViewData obj = (SurveyObjectViewData)al[0];
                    string informantID = obj.InformantOID;
                    if (informantID.Equals(this.feedbackInformantID))
                    {
                        return true;
                    }
                    return false;
                }
                return true;
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyAction.FeedbackInformant的CheckInformantValid()方法 ");
                }
                throw ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyAction.FeedbackInformant的CheckInformantValid()方法  ");
                }
                throw new BizException(ex);
            }
        }

    }
    /// <summary>
    /// 文件名称: FeedbackFromEmployee.cs 
    /// 描述:  个人 
    /// </summary>
    public class FeedbackFromEmployee : FeedbackInformant
    {
        /// <summary>
        /// Stores the caller context that the lazy Persist reads.
        /// </summary>
        public FeedbackFromEmployee(SelsaRo.U8.Framework.LoginContext.CalledContext context)
        {
            this.context.calledContext = context;
        }
        public override bool CheckInformantValid(string actionOID, string feedbackInformantID)
        {
            //根据活动的ID和反馈信息ID去查反馈信息如果有查到，则未被其他人录入过
            try
            {
                // Same lookup and decision as FeedbackFromContact.CheckInformantValid, with the
                // type string derived from this employee object.
                System.Collections.ArrayList al = this.Persist.QuerySurveyFeedBackInformant(actionOID,
                   this.feedbackInformantID,
                    SurveyActionInformantFactory.GetFeedBackInformantType(this));
                if (al == null || al.Count <= 0)
                {
                    return true;
                }
                if (this.feedbackID == null || this.feedbackID.Equals(""))
                {
                    return false;
                }

                //如果相同则没有变化
                al = this.Persist.QuerySurveyActionInformantListByFeedback(feedbackID);
                if (al != null && al.Count > 0)
                {
                    SurveyObjectViewData obj = (SurveyObjectViewData)al[0];
                    string informantID = obj.InformantOID;
                    if (informantID.Equals(this.feedbackInformantID))
                    {
                        return true;
                    }
                    return false;
                }
                return true;
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyAction.FeedbackInformant的CheckInformantValid()方法 ");
                }
                throw ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyAction.FeedbackInformant的CheckInformantValid()方法  ");
                }
                throw new BizException(ex);
            }
        }
    }
    /// <summary>
    /// 文件名称: FeedbackFromLeadCus.cs 
    /// 描述:  线索客户 
    /// </summary>
    public class FeedbackFromLeadCus : FeedbackInformant
    {
        /// <summary>
        /// Stores the caller context that the lazy Persist reads.
        /// </summary>
        public FeedbackFromLeadCus(SelsaRo.U8.Framework.LoginContext.CalledContext context)
        {
            this.context.calledContext = context;
        }
        public override bool CheckInformantValid(string actionOID, string feedbackInformantID)
        {
            //根据活动的ID和反馈信息ID去查反馈信息如果有查到，则未被其他人录入过
            try
            {
                // Same lookup and decision as FeedbackFromContact.CheckInformantValid, with the
                // type string derived from this lead customer object.
                System.Collections.ArrayList al = this.Persist.QuerySurveyFeedBackInformant(actionOID,
                   this.feedbackInformantID,
                    SurveyActionInformantFactory.GetFeedBackInformantType(this));
                if (al == null || al.Count <= 0)
                {
                    return true;
                }
                if (this.feedbackID == null || this.feedbackID.Equals(""))
                {
                    return false;
                }

                //如果相同则没有变化
                al = this.Persist.QuerySurveyActionInformantListByFeedback(feedbackID);
                if (al != null && al.Count > 0)
                {
                    SurveyObjectViewData obj = (SurveyObjectViewData)al[0];
                    string informantID = obj.InformantOID;
                    if (informantID.Equals(this.feedbackInformantID))
                    {
                        return true;
                    }
                    return false;
                }
                return true;
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyAction.FeedbackInformant的CheckInformantValid()方法 ");
                }
                throw ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyAction.FeedbackInformant的CheckInformantValid()方法  ");
                }
                throw new BizException(ex);
            }
        }
    }
}
