/*
 * Models a survey questionnaire: header fields whose Field attributes name their columns, plus an
 * in-memory ordered list of SurveyQuestion objects. Callers create questions with MakeNewQuestion,
 * place them with AddQuestion, set Status, then call Complete. Complete writes the header through
 * the lazily created SurveyQuestionaryPersist and then completes each question with this
 * questionnaire's OID. Publish, NoPublish and TypeSet change only in-memory flags after their
 * checks, while deleteQuesionnaire deletes the stored answer options, questions and header
 * directly. The called context given to the constructor feeds both the persistence object and the
 * question factory.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO;
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.CRM.Persist.SurveyQuestionary;

namespace SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet
{
    /// <summary>
    /// 调查问卷
    /// </summary>
    public class Questionnaire : BOBase
    {       
        /// <summary>
        /// Error key paired with a message resource code in every BizException this class raises
        /// from a key.
        /// </summary>
        private const string ERR_KEY = "SurveyAcitve";
        /// <summary>
        /// 问卷主键
        /// </summary>
        public int AutoID;
        /// <summary>
        /// 编号
        /// </summary>
        [Field("cQuestionaryCode")]
        public string questionaryCode;
        /// <summary>
        /// 标题
        /// </summary>
        [Field("cQuestionaryName")]
        public string Title;
        /// <summary>
        /// 主题
        /// </summary>
        [Field("cQuestionarySubject")]
        public string Subject;
        /// <summary>
        /// 页首描述
        /// </summary>
        [Field("cHeaderMemo")]
        public string HeaderMemo;
        /// <summary>
        /// 页尾描述
        /// </summary>
        [Field("cTailMemo")]
        public string TailMemo;
        /// <summary>
        /// 调查员
        /// </summary>
        [Field("cInquirer")]
        public string Sueryer;
        /// <summary>
        /// 状态
        /// </summary>
        [Field("bcStatus")]
        public int Used;
        /// <summary>
        /// 排版
        /// </summary>
        [Field("bcTypesetStatus")]
        public int Typeset;
        /// <summary>
        /// 设计人
        /// </summary>
        [Field("cCreator")]
        public string Designer;
        /// <summary>
        /// 设计日期
        /// </summary>
        [Field("dCreateDate")]
        public DateTime CreateDate;
        /// <summary>
        /// 修改日期
        /// </summary>
        [Field("dModifyDate")]
        public DateTime ChangeDate;
        /// <summary>
        /// 修改人
        /// </summary>
        [Field("cRevisor")]
        public string Revisor;
        /// <summary>
        /// 版本号
        /// </summary>
        [Field("ufts")]
        public byte[] ufts;
        /// <summary>
        /// Backing field for Persist; it stays null until first use unless a caller assigns one
        /// through the setter.
        /// </summary>
        private SurveyQuestionaryPersist _persist;
        /// <summary>
        /// Created on first read from the stored called context, so the constructor must have set
        /// that context before any persistence call.
        /// </summary>
        public SurveyQuestionaryPersist Persist
        {
            get
            {
                if (null == _persist)
                {
                    _persist = new SurveyQuestionaryPersist(context.calledContext);
                }
                return _persist;
            }
            set { _persist = value; }
        }       
        /// <summary>
        /// Chooses what Complete writes: 1 inserts the header, 2 updates it, 3 deletes it. Any
        /// other value writes no header but still completes the questions. It starts at 1.
        /// </summary>
        public int Status;
        /// <summary>
        /// List order is the question position used by AddQuestion and FindQuestionIndex, and
        /// Complete walks the questions in this order.
        /// </summary>
        public ArrayList alSurveyQuestion;

        /// <summary>
        /// Sets up a new questionnaire: Status 1 so Complete inserts, unpublished (Used 0), not
        /// typeset. Inquirer, revisor and designer come from the login info, and both dates come
        /// from the login operation date.
        /// </summary>
        public Questionnaire(SelsaRo.U8.Framework.LoginContext.CalledContext context)
        {
            alSurveyQuestion = new System.Collections.ArrayList();
            this.context.calledContext = context;
            Status = 1;
            Sueryer = LoginInfo.AccName;
            Revisor = LoginInfo.UserName;
            Designer = LoginInfo.PersonCode;
            Used = 0;
            Typeset = 0;
            ChangeDate = Communal.ToDateTime(LoginInfo.operDate);
            CreateDate = Communal.ToDateTime(LoginInfo.operDate);
        }

       
        /// <summary>
        /// 根据问题类型创建调查问题
        /// </summary>
        /// <param name="questionType"></param>
        /// <returns></returns>
        public SurveyQuestion MakeNewQuestion(int questionType,int position)
        {
            SurveyQuestionFactory fc = new SurveyQuestionFactory();
            fc.initLogin(context.calledContext);
            // The question is only created here; AddQuestion puts it in the list.
            SurveyQuestion surveyQuestion = fc.CreateQuestion(questionType);
            // Position is zero-based and QuestionSeq one-based, so position 0 gives sequence 1.
            surveyQuestion.QuestionSeq = position + 1;          
            return surveyQuestion; 
             
        }
        /// <summary>
        /// 添加新调查问题
        /// </summary>
        /// <param name="question"></param>
        public void AddQuestion(SurveyQuestion question,int position)
        {
            // When the question is already in the list, it is removed from its own slot first.
            if (alSurveyQuestion.IndexOf(question) >= 0)
            {
                alSurveyQuestion.Remove(question);
            }
            // Because the remove comes first, position indexes the shortened list. Moving A to 2
            // in [A,B,C,D] gives [B,C] then [B,C,A,D]. Position must lie between 0 and the list
            // count, or ArrayList.Insert throws. QuestionSeq is not updated here.
            alSurveyQuestion.Insert(position, question);
           
        }
        /// <summary>
        /// Insert and update both reject a code or title already used by another row before
        /// writing. The update also refreshes ChangeDate to the login operation date.
        /// </summary>
        public void Complete()
        {
            if (Status == 1)// 新建
            {
                MessageErrors vMEs = ValidCodeDuplicate();
                if (vMEs.Count > 0)
                {
                    throw new BizException(vMEs);
                }
                Persist.InsertQuestionaryHeader(this);
            }
            else if (Status == 2) //修改
            {
                MessageErrors vMEs = ValidCodeDuplicate();
                if (vMEs.Count > 0)
                {
                    throw new BizException(vMEs);
                }
                ChangeDate = Communal.ToDateTime(LoginInfo.operDate);
                Persist.UpdateQuestionaryHeader(this);
            }
            else if (Status == 3) //删除
            {
                // Only the header row is deleted here; the loop below still calls Complete on
                // every question in the list.
                Persist.DeleteQuestionaryHeader(this.OID);
            }

            //完成问卷中调查问题的执行
            SurveyQuestion[] questions = GetQuestionList();           
            for (int i = 0; i < questions.Length; i++)
            {              
                
                // The header step runs first, so each question receives whatever OID this object
                // holds after that step.
                questions[i].QuestionaryID = this.OID;
                questions[i].Complete();
            }
        }
        /// <summary>
        /// 查找某个Question的索引
        /// </summary>
        /// <param name="question"></param>
        /// <returns></returns>
        public int FindQuestionIndex(SurveyQuestion question)
        {
            for (int i = 0; i < alSurveyQuestion.Count; i++)
            {
                // Matches on the question itself.
                if (alSurveyQuestion[i].Equals(question))
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// 发布问卷
        /// </summary>
        public void Publish()
        {
            if (this.Used == 1)
            {
                throw new BizException(ERR_KEY, "U8.CRM.BO.SurveyAcitve.questionnaire.00040"/*问卷已经发布*/);
            }
            MessageErrors vMEs = Validate();
            if (vMEs.Count > 0)
            {
                throw new BizException(vMEs);
            }
            Used = 1;
        }
        /// <summary>
        /// 取消发布问卷
        /// </summary>
        public void NoPublish()
        {          
            if (Used == 0)
            {
                throw new BizException(ERR_KEY, "U8.CRM.BO.SurveyAcitve.questionnaire.00041"/*问卷取消发布*/);
            }
            int index = Persist.QueryActionNumberByQuestionID(this.OID);
            if ( index> 0)
            {
                throw new BizException(ERR_KEY, "U8.CRM.BO.SurveyAcitve.questionnaire.00042"/*问卷发布范围已有调查动作，不能取消发布*/);
            }
            Used = 0;
        }
        /// <summary>
        /// 排版
        /// </summary>
        public void TypeSet()
        {
            if (Typeset == 1)
            {
                throw new BizException(ERR_KEY, "U8.CRM.BO.SurveyAcitve.questionnaire.00043"/*问卷已经排版*/);
            }
            Typeset = 1;
        }
        /// <summary>
        /// 修改问卷的状态
        /// </summary>
        /// <param name="status"></param>
        public void UpdateStatus(int status)
        {
            this.Status = status;
        }
        /// <summary>
        /// 删除当前问卷
        /// </summary>
        /// <returns>是否删除成功</returns>
        public bool deleteQuesionnaire()
        {
            try
            {
                if (Used == 1)
                {
                    throw new BizException(ERR_KEY, "U8.CRM.BO.SurveyAcitve.questionnaire.00044"/*问卷已经发布，不能删除*/);
                }
                int index = Persist.QueryActionNumberByQuestionID(this.OID);
                if (index > 0)
                {
                    throw new BizException(ERR_KEY, "U8.CRM.BO.SurveyAcitve.questionnaire.00045"/*问卷发布范围已有调查动作，不能删除*/);
                }

                //按照问题删除答案
                ArrayList subjectList = Persist.QueryQuestionListByFK(OID, typeof(QuestionSubjectViewData));
                for (int i = 0; i < subjectList.Count; i++)
                {
                    QuestionSubjectViewData subject = (QuestionSubjectViewData)subjectList[i];
                    Persist.DeleteSurveyAnswerOptionByFK(subject.OID);
                }

                //删除问题
                Persist.DeleteSurveyQuestionByFK(OID); 

                //删除问卷头表
                Persist.DeleteQuestionaryHeader(this.OID);

                return true;
            }
            catch (BizException biz)
            {
                if (log.IsDebugEnabled)
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplate.Questionnaire的deleteQuesionnaire()方法 ");
                throw biz;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplate.Questionnaire的deleteQuesionnaire()方法  ");
                throw new BizException(ex);
            }
        }
        /// <summary>
        /// 获得调查问题数组
        /// </summary>
        /// <returns></returns>
        public SurveyQuestion[] GetQuestionList()
        {             
            SurveyQuestion[] surveyQuestions = new SurveyQuestion[alSurveyQuestion.Count];
            alSurveyQuestion.CopyTo(surveyQuestions);
           
            return surveyQuestions;
        }
        /// <summary>
        /// remove整个调查问题数组
        /// </summary>
        /// <returns></returns>
        public bool RemoveQuestionList()
        {
            alSurveyQuestion = new System.Collections.ArrayList();
            return true;

        }
    
        /// <summary>
        /// 验证是否存在
        /// </summary>
        /// <returns></returns>
        private MessageErrors ValidExist()
        {
            return null;
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <returns>返回验证结果(无错误问题为空)</returns>
        private MessageErrors Validate()
        {
            try
            {
                MessageErrors error = new MessageErrors();

                MessageError vME = null;   
                              
                SurveyQuestion[] questions = GetQuestionList();           
                if (questions == null || questions.Length <= 0 )
                {
                    vME = new MessageError("U8.CRM.BO.SurveyAcitve.questionnaire.00048");
                    error.AddError("questionIsNull", vME); 
                    return error;
                }
               
                return error;
            }
            catch (BizException biz)
            {
                if (log.IsDebugEnabled)
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet.Questionnaire的Validate()方法 ");
                throw biz;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet.Questionnaire的Validate()方法  ");
                throw new BizException(ex);
            }
        }
        /// <summary>
        /// 检查编号和名称是否有重复，组织错误输出
        /// </summary>
        /// <returns></returns>
        public MessageErrors ValidCodeDuplicate()
        {
            MessageErrors error = new MessageErrors();
            MessageError vME = null;
            try
            {
                string filter = "";
                if (OID != null)
                {
                    filter = " [OID] <>  N'" + OID.ToString().Replace("'", "''") + "'";
                }
                if (Persist.ValidateExsit("Crm_SurveyQuestionary", "cQuestionaryCode", questionaryCode, filter))
                {
                    object[] a = new object[]{questionaryCode};
                    vME = new MessageError("U8.CRM.BO.SurveyAcitve.questionnaire.00051", a);/*编码为[{0}]的问卷已经存在*/
                    error.AddError("CodeisDuplicate", vME);
                }
                filter = "";
                if (OID != null)
                {
                    filter = " [OID] <>  N'" + OID.ToString().Replace("'", "''") + "'";
                }
                if (Persist.ValidateExsit("Crm_SurveyQuestionary", "cQuestionaryName", Title, filter))
                {
                    object[] a = new object[]{Title};
                    vME = new MessageError("U8.CRM.BO.SurveyAcitve.questionnaire.00053", a);
                    error.AddError("NameisDuplicate", vME);
                }
                             
            }             
            catch (BizException biz)
            {
                if (log.IsDebugEnabled)
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplate.Questionnaire的ValidCodeDuplicate()方法 ");
                throw biz;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplate.Questionnaire的ValidCodeDuplicate()方法  ");
                throw new BizException(ex);
            }
            return error;
        }

        public void Print(SurveyPrintDevice device)
        {
        }
    }
}
