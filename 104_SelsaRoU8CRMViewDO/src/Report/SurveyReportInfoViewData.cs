/*
 * Carries the inputs for a survey report query: an activity ID, an activity code, a questionnaire
 * ID and a flag asking for detailed statistics. Unlike most entities here, its setters only assign
 * the private fields and write nothing to the base indexer.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.CRM.Common;


namespace SelsaRo.U8.CRM.ViewDO.Report
{
    #region 类注释
    /// <summary>
    /// 报表查询报表实体类
    /// </summary>
    #endregion
    [Serializable()]
    public class SurveyReportInfoViewData : EntityObject
    {

        #region 私有属性
        /// <summary>
        /// 问卷调查活动ID
        /// </summary>
        private string mSurveyActiveID;
        /// <summary>
        /// 问卷调查问卷ID
        /// </summary>
        private string mSurveyQuestionaryID;
        /// <summary>
        /// 是否获取详细统计结果
        /// </summary>
        private bool mIsDetail;
        /// <summary>
        /// 问卷调查编码
        /// </summary>
        private string mSurveyActiveCode;

        #endregion

        #region 构造方法

        /// <summary>
        /// 报表查询报表实体类
        /// </summary>
        public SurveyReportInfoViewData()
        { 
        }

        #endregion

        #region 公共属性

        /// <summary>
        /// 获取问卷调查编码
        /// </summary>
        public string SurveyActiveCode
        {
            get { return this.mSurveyActiveCode; }
            // SurveyActiveCode is kept alongside SurveyActiveID; nothing here keeps the two
            // consistent with each other.
            set { this.mSurveyActiveCode = value; }
        }

        /// <summary>
        /// 获取问卷调查活动ID
        /// </summary>
        public string SurveyActiveID
        {
            get { return this.mSurveyActiveID; }
            set { this.mSurveyActiveID = value; }
        }

        /// <summary>
        /// 获取问卷调查问卷ID
        /// </summary>
        public string SurveyQuestionaryID
        {
            get { return this.mSurveyQuestionaryID; }
            // IDs are stored as given; null or empty values are not rejected here.
            set { this.mSurveyQuestionaryID = value; }
        }

        /// <summary>
        /// 获取是否获取详细统计结果
        /// </summary>
        public bool IsDetail
        {
            get { return this.mIsDetail; }
            // IsDetail is false on a new instance until a caller sets it.
            set { this.mIsDetail = value; }
        }

        #endregion
    }
}
