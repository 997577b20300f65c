/*
 * Creates informant and feedback objects from the type strings "contact", "cus", "employee",
 * "leadcus" and, for feedback only, "anonymity", and maps objects back to those strings. The
 * factory gives each object it creates the context set through initLogin, so initLogin must be
 * called first. The create and type-lookup methods are meant as inverses, except that both lookups
 * fall back to "cus".
 */
using System;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.CRM.Persist.SurveyAction;
using SelsaRo.U8.Framework.LoginContext;
//调查对象实体以及相关


namespace SelsaRo.U8.CRM.BO.SurveyAction
{
	/// <summary>
	/// 调查对象反馈状态
	/// </summary>
	[Serializable]
    public sealed class SurveyActionInformantType
	{
        /// <summary>
        /// A newly created survey informant is given the no-feedback value, 0.
        /// </summary>
        public const int SURVEY_STATUS_INFORMANT_FEEDBACK =1;
        public const int SURVEY_STATUS_INFORMANT_NOFEEDBACK =0;
	}

    #region 问卷调查人工厂
    /// <summary>
    /// 问卷调查人生成工厂
    /// </summary>
    public  class SurveyActionInformantFactory : BOBase
    {
        static SurveyActionInformantFactory()
        {; }

        /// <summary>
        /// Must be called before any Create method, because every created object is built with this
        /// context.
        /// </summary>
        public void initLogin(CalledContext context)
        {
            this.context.calledContext = context; 
        }

        /// <summary>
        /// 生成一个新的SurveyActionInformant实例,调查对象
        /// </summary>
        /// <returns></returns>
        public  SurveyActionInformant CreateActionInformant(String questionType)
        {
            SurveyActionInformant insObj = null;
            // Matching is exact and case-sensitive, and each check is independent, so only the one
            // matching branch creates an object.
            if ("contact" == questionType)		//联系人作为调查对象
            {
                insObj = new InformantOfContact(this.context.calledContext);
            }

            if ("cus" == questionType)		//客户作为调查对象
            {
                insObj = new InformantOfCus(this.context.calledContext);
            }

            if ("employee" == questionType)		//员工作为调查对象
            {
                insObj = new InformantOfEmployee(this.context.calledContext);
            }
            if ("leadcus" == questionType)		//线索客户作为调查对象
            {
                insObj = new InformantOfLeadCus(this.context.calledContext);
            }
            // Every new informant starts as not having given feedback.
            insObj.IsFeedback = SurveyActionInformantType.SURVEY_STATUS_INFORMANT_NOFEEDBACK;
            return insObj;
        }
        /// <summary>
        /// 生成一个新的FeedBackInformant实例,反馈对象
        /// </summary>
        /// <returns></returns>
        public  FeedbackInformant CreateFeedbackInformant(String questionType)
        {
            // Feedback objects are not given a feedback flag, and a type string that matches
            // nothing returns null.
            FeedbackInformant insObj = null;
            if ("contact" == questionType)		//联系人作为调查对象
            {
                insObj = new FeedbackFromContact(this.context.calledContext);
            }

            if ("cus" == questionType)		//客户作为调查对象
            {
                insObj = new FeedbackFromCus(this.context.calledContext);
            }

            if ("employee" == questionType)		//员工作为调查对象
            {
                insObj = new FeedbackFromEmployee(this.context.calledContext);
            }
            if ("leadcus" == questionType)		//线索客户作为调查对象
            {
                insObj = new FeedbackFromLeadCus(this.context.calledContext);
            }
            if ("anonymity" == questionType)		//匿名反馈
            {
                insObj = new FeedbackFromAnonymous(this.context.calledContext);
            }
            return insObj;
        }
        /// <summary>
        /// 根据反馈对象得到反馈对象的类别
        /// </summary>
        /// <param name="informant"></param>
        /// <returns></returns>
        public static String GetFeedBackInformantType(FeedbackInformant informant)
        {
            // The match is on the exact runtime type, so a subclass of these types falls through
            // to the "cus" default.
            if (informant.GetType().Equals(typeof(FeedbackFromContact)))
                return "contact";
            if (informant.GetType().Equals(typeof(FeedbackFromCus)))
                return "cus";
            if (informant.GetType().Equals(typeof(FeedbackFromEmployee)))
                return "employee";
            if (informant.GetType().Equals(typeof(FeedbackFromLeadCus)))
                return "leadcus";
            if (informant.GetType().Equals(typeof(FeedbackFromAnonymous)))
                return "anonymity";
            // Any unrecognised feedback type is reported as "cus".
            return "cus";
        }

        /// <summary>
        /// 根据调查对象得到调查对象的类别
        /// </summary>
        /// <param name="informant"></param>
        /// <returns></returns>
        public static String GetActionInformantType(SurveyActionInformant informant)
        {
            if (informant.GetType().Equals(typeof(InformantOfContact)))
                return "contact";

            if (informant.GetType().Equals(typeof(InformantOfCus)))
                return "cus";

            if (informant.GetType().Equals(typeof(InformantOfEmployee)))
                return "employee";

            if (informant.GetType().Equals(typeof(InformantOfLeadCus)))
                return "leadcus";
            // An unrecognised informant type is also reported as "cus".
            return "cus";
        }
    }
    #endregion
}
