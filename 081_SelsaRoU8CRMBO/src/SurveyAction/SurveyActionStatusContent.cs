/*
 * Defines the status codes of a survey activity: 0 means in progress and 1 means finished, as
 * tested by SurveyAction.
 */
using System;


namespace SelsaRo.U8.CRM.BO.SurveyAction
{
	public sealed class SurveyActionStatusContent
	{

        /// <summary>
        /// 定义类型
        /// </summary>
        [Serializable]
        public sealed class SurveyActionType
        {
            public const int SURVEYACTION_UNFINISH = 0;	//处理中
            public const int SURVEYACTION_FINISH = 1;	//已完结
        }

    }
}
