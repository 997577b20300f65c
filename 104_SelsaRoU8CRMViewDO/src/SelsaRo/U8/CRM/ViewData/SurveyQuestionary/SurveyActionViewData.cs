/*
 * Holds a survey action: its basic record, the list of surveyed objects and the objects removed
 * from that list. RemoveObject takes an object out of Objects and keeps it in a private list,
 * which GetRemovedObjects hands back. Each surveyed object is itself a QuestionnaireViewData, so
 * it carries a questionnaire summary, questions and document along with its own fields.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewData.SurveyQuestionary
{
    #region 调研数据实体类
    [Serializable]
    public class SurveyActionViewData : EntityObject
    {
        public SurveyBasicViewData Basic;
        public ArrayList Objects;
        private ArrayList RemovedObjects;

        #region 操作方法
        /// <summary>
        /// 获取被移除的调研对象
        /// </summary>
        /// <returns></returns>
        public ArrayList GetRemovedObjects()
        {
            // With nothing removed yet, each call returns a new empty list, so items added to it
            // are not kept.
            if (RemovedObjects != null)
                return RemovedObjects;
            else
                return new ArrayList();
        }

        /// <summary>
        /// 移除当前调研对象
        /// </summary>
        /// <param name="objectViewDO">当前调研对象</param>
        public void RemoveObject(SurveyObjectViewData objectViewDO)
        {
            // A null Objects list or a null argument does nothing.
            if (Objects == null || objectViewDO == null)
                return;

            // Unlike the sales lists, the object goes to RemovedObjects whether or not it has an
            // OID, and even when it was not in Objects.
            Objects.Remove(objectViewDO);
            if (RemovedObjects == null)
                RemovedObjects = new ArrayList();
            RemovedObjects.Add(objectViewDO);
        }
        #endregion
    }
    #endregion

    #region 调研基础数据
    [Serializable]
    public class SurveyBasicViewData
    {
        public string OID;                      //寄主OID
        public int Seq;                         //序号
        public string QuestionaryID;            //问卷调研ID
        public string Code;                     //编码
        public string Explain;                  //备注
        public string Questionnaire;            //问卷ID
        public int QuestionaryTypeSet;          //调研类型
        public string Principal;                //负责人
        public string PrincipalName;            //负责人
        /// <summary>
        /// Dates are held as strings here, not as DateTime.
        /// </summary>
        public string StartDate;                //开始日期
        public string EndDate;                  //完成日期
        public int IsActivity;                  //启用
        public string Memo;
        public string CreateDate;               //建档日期
        public string ChaningDate;              //修改日期
        public string Creator;                  //建档人
        public string Revisor;                  //修改人
        public byte[] Ufts;
    }
    #endregion

    #region 调研对象
    [Serializable]
    public class SurveyObjectViewData : QuestionnaireViewData
    {
        /// <summary>
        /// Declares its own OID and Ufts alongside the inherited Summary, so the object's key is
        /// separate from the summary's OID.
        /// </summary>
        public string OID;
        public int Seq;
        public string TypeCode;
        public string TypeName;
        public int Type;
        public string InformantOID;
        public string Code;
        public string Name;
        public int IsCallBack = 0;
        public decimal Detail = 0;
        public int Mark;
        public string CreateDate;
        public string ChaningDate;
        public string Creator;
        public string Revisor;
        public string Email;
        public string Explain;
        public byte[] Ufts;
        /// <summary>
        /// Status 1 matches StatusConstantViewData.NEW, and IsCallBack and Detail start at 0.
        /// </summary>
        public int Status = 1;
    }
    #endregion
}
