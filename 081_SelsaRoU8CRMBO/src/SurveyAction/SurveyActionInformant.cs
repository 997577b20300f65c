/*
 * Links an informant to a survey activity and records whether it has given feedback, with concrete
 * kinds for contacts, customers, employees and lead customers. Every database call passes the
 * activity ID, the informant ID and a type string that SurveyActionInformantFactory derives from
 * the object. AddSave inserts only when CheckExit finds no row for that combination, so a repeated
 * save adds nothing. UpdateSave goes through the same path, and DelSave removes the row matching
 * the same key.
 */
using System;
using System.Data;
using SelsaRo.U8.CRM.DataAccess;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Persist;
using SelsaRo.U8.CRM.Persist.SurveyAction;



namespace SelsaRo.U8.CRM.BO.SurveyAction
{
    /// <summary>
    /// 文件名称: SurveyActionInformant.cs 
    /// 描述: 活动反馈对象 
    /// </summary>
    public abstract class SurveyActionInformant:BOBase
    {

        [Field("surveyActionInformantID")]
        public string surveyActionInformantID;//活动实例对象的标识，之前：根据OID

        /// <summary>
        /// Compared with EnumInformantFeedBack.Feedback by isFeedBack.
        /// </summary>
        [Field("bIsFeedback")]
        public int IsFeedback;	//是否反馈

        [Field("SurveyActiveID")]
        public string surveyActionID;	//调查活动实例的标识之前:根据SurveyActionOID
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
        /// 新增方法
        /// </summary>
        /// <remarks>
        /// 若活动实例中不存在此反馈信息，则新增；
        /// </remarks>
        /// 
        /// 

        public void AddSave()
        {
            string dtype=SurveyActionInformantFactory.GetActionInformantType(this);
            // The existence check runs first, so a second save for the same activity, informant
            // and type adds no row.
            if (!CheckExit())
            {
                this.Persist.InsertSurveyActionInformant(this,dtype);
            }
        }
        //@@End-AddSave

        /// <summary>
        /// 修改
        /// </summary>
        //@@Begin-UpdateSave
        public void UpdateSave()
        {
            // Writes only when the link is missing; an existing row, including its IsFeedback
            // value, is left as it is.
            this.AddSave();
        }
        //@@End-UpdateSave

        /// <summary>
        /// 删除
        /// </summary>
        //@@Begin-DelSave
        public void DelSave()
        {
            string dtype = SurveyActionInformantFactory.GetActionInformantType(this);
            // Deletes by activity, informant and type, the same three values CheckExit counts by.
            this.Persist.DeleteSurveyActionInformantByOID(this.surveyActionID,
                this.surveyActionInformantID,dtype );
        }
        //@@End-DelSave

        /// <summary>
        /// 更新状态
        /// </summary>
        /// <param name="iFeedBackType"></param>
        //@@Begin-UpdateStatus
        public void UpdateStatus(int iFeedBackType)
        {

            string dtype = SurveyActionInformantFactory.GetActionInformantType(this);


        }
        //@@End-UpdateStatus

        //@@Begin-isFeedback
        public bool isFeedBack()
        {
            // True only when IsFeedback equals EnumInformantFeedBack.Feedback; any other value
            // gives false.
            if (this.IsFeedback == (int)EnumInformantFeedBack.Feedback)
            {
                return true;
            }
            return false;
        }
        //@@End-isFeedback

        /// <summary>
        /// 检查活动反馈对象是否存在
        /// </summary>
        /// <returns>存在true,否则false</returns>
        //@@Begin-CheckExit
        public bool CheckExit()
        {

            try
            {

                // Counts rows for the activity, informant and type; a count above zero means the
                // link exists.
                int number = Persist.QueryActionNumberByInformantOID(
                    this.surveyActionID,
                    this.surveyActionInformantID,
                    SurveyActionInformantFactory.GetActionInformantType(this));

                return (number > 0);
            }
            catch (BizException ex)
            {
                // BizException is rethrown as is; any other exception is wrapped in a
                // BizException.
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyAction.SurveyActionInformant的CheckExit()方法 ");
                }
                throw  ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyAction.SurveyActionInformant的CheckExit()方法  ");
                }
                throw new BizException(ex);
            }
        }
        //@@End-CheckExit



        //@@Begin-CheckAuth
        public bool CheckAuth()
        {
            // Always returns true.
            return true;
        }
        //@@End-CheckAuth
        //@@End //填写一些与该类相关的其他方法。
        //constructor
        protected SurveyActionInformant() { }

     }


    /// <summary>
    /// 文件名称:  InformantOfContact.cs
    /// 描述: 活动反馈对象 -- 联系人
    /// </summary>
    public class InformantOfContact : SurveyActionInformant
    {
        /// <summary>
        /// Stores the caller context that the lazy Persist reads.
        /// </summary>
        public InformantOfContact(SelsaRo.U8.Framework.LoginContext.CalledContext context)
        {
            this.context.calledContext = context;
        }
        /// <summary>
        /// Same signature as the base CheckAuth without override, so it hides the base method:
        /// calls through a SurveyActionInformant reference run the base version, and both return
        /// true.
        /// </summary>
        public bool CheckAuth()
        {

            return true;
        }
    }

    /// <summary>
    /// 文件名称:  InformantOfCus.cs
    /// 描述: 活动反馈对象 -- 客户
    /// </summary>
    public class InformantOfCus : SurveyActionInformant
    {
        /// <summary>
        /// Stores the caller context that the lazy Persist reads.
        /// </summary>
        public InformantOfCus(SelsaRo.U8.Framework.LoginContext.CalledContext context)
        {
            this.context.calledContext = context;
        }


        /// <summary>
        /// Hides the base CheckAuth in the same way as InformantOfContact; it also returns true.
        /// </summary>
        public bool CheckAuth()
        {
            return true;
        }
    }

    /// <summary>
    /// 文件名称:  InformantOfEmployee.cs
    /// 描述: 活动反馈对象 -- 个人
    /// </summary>
    public class InformantOfEmployee : SurveyActionInformant
    {
        public InformantOfEmployee(SelsaRo.U8.Framework.LoginContext.CalledContext context)
        {
            this.context.calledContext = context;
        }

        public bool CheckAuth()
        {
            return true;
        }
    }

    /// <summary>
    /// 文件名称:  InformantOfLeadCus.cs
    /// 描述: 活动反馈对象 -- 线索客户
    /// </summary>
    public class InformantOfLeadCus : SurveyActionInformant
    {
        public InformantOfLeadCus(SelsaRo.U8.Framework.LoginContext.CalledContext context)
        {
            this.context.calledContext = context;
        }
        public bool CheckAuth()
        {

            return true;
        }
    }
}
