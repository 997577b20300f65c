/*
 * View data for designing and answering questionnaires. OptionCollectionViewData and
 * QuestionCollectionViewData are ArrayLists with helpers to add, remove and move entries. Removal
 * puts an entry that has an OID into a side list, so stored entries can be told apart from ones
 * never saved. QuestionnaireViewData ties a summary, the question collection and a document record
 * together, and each question pairs a subject with its own option collection. The Clone methods
 * build copies down to each option and subject, and StatusConstantViewData names the status
 * numbers 0 to 3.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.Framework.Entity;
namespace SelsaRo.U8.CRM.ViewData.SurveyQuestionary
{
    [Serializable]
    public class OptionCollectionViewData : System.Collections.ArrayList, ICloneable
    {
        /// <summary>
        /// Public, so code can add to it directly as well as through RemoveOptionAt.
        /// getRemoveOption returns this same list.
        /// </summary>
        public ArrayList RemovedOptions = new ArrayList();

        public void AddOption()
        {
            // Index 0 goes through the append branch below, so AddOption adds the new option at
            // the end.
            AddOptionAt(0);
        }
        public void AddOptionAt(int targetIndex)
        {
            OptionViewData option = new OptionViewData();
            // Only a positive index inserts, while 0 or a negative index appends. An index above
            // Count makes ArrayList.Insert throw ArgumentOutOfRangeException.
            if (targetIndex > 0)
                Insert(targetIndex, option);
            else
                Add(option);
           
        }

        public void RemoveOptionAt(int curIndex)
        {
            OptionViewData optionDO = new OptionViewData();
            optionDO = (OptionViewData)this[curIndex];
            // Only a null OID counts as never saved, so an option whose OID is an empty string
            // still goes to RemovedOptions.
            if (optionDO.OID == null)
                RemoveAt(curIndex);
            else
            {
                RemovedOptions.Add(this[curIndex]);
                RemoveAt(curIndex);
            }

        }

        public void MoveCurOptionUp(int curIndex)
        {
            // Insert puts a second reference to the item one place up, which pushes the original
            // to curIndex + 1, where it is then removed. A, B, C with curIndex 1 becomes B, A, C.
            // With curIndex 0, Insert gets -1 and throws ArgumentOutOfRangeException.
            Insert(curIndex - 1, this[curIndex]);
            RemoveAt(curIndex + 1);
        }
        public void MoveCurOptionDown(int curIndex)
        {
            // The copy goes two places ahead because the original still sits before it, and then
            // the original is removed. A, B, C with curIndex 0 becomes B, A, C. For the last item
            // the index is past Count and Insert throws.
            Insert(curIndex + 2, this[curIndex]);
            RemoveAt(curIndex);
        }

        #region ICloneable 成员
        public ArrayList getRemoveOption()
        {
 
            return RemovedOptions;
        }

        public object Clone()
        {
            OptionCollectionViewData oCollectionDO = new OptionCollectionViewData();
            OptionViewData oDO = null;
            // Both the options and the removed options are copied through OptionViewData.Clone
            // into a new collection, so editing the copy leaves this one unchanged.
            foreach (OptionViewData subOptionDO in this)
            {
                oDO = (OptionViewData)subOptionDO.Clone();
                oCollectionDO.Add(oDO);
            }
            foreach (OptionViewData subOptionDo in this.RemovedOptions)
            {
                oDO = (OptionViewData)subOptionDo.Clone();
                oCollectionDO.RemovedOptions.Add(oDO);
            }
            return  oCollectionDO;
        }

        #endregion
    }
    [Serializable]
    public class QuestionCollectionViewData : System.Collections.ArrayList
    {
        /// <summary>
        /// Private, unlike RemovedOptions, and reached only through getRemovedQuestion. This class
        /// has no Clone.
        /// </summary>
        private ArrayList RemovedQuestions = new ArrayList();
        public void AddQuestion()
        {
            // -1 is the marker for append; any other value is passed to Insert.
            AddQuestionAt(-1);
        }
        public void AddQuestionAt(int targetIndex)
        {
            QuestionViewData questionDO = new QuestionViewData();
            // A new question always has a subject and an empty option collection, which
            // RemoveQuestionAt relies on when it reads Subject.OID.
            questionDO.Subject = new QuestionSubjectViewData();
            questionDO.Options = new OptionCollectionViewData();
            if (targetIndex == -1)
                Add(questionDO);
            else
                Insert(targetIndex, questionDO);
        }


        public void RemoveQuestionAt(int curIndex)
        {
            QuestionViewData questionDO = new QuestionViewData();
            questionDO = (QuestionViewData)this[curIndex];
            // Whether a question was saved is judged by the subject's OID. A question with a null
            // Subject throws NullReferenceException here.
            if (questionDO.Subject.OID == null)
                RemoveAt(curIndex);
            else
            {
                RemovedQuestions.Add(this[curIndex]);
                RemoveAt(curIndex);
            }
            
        }

        /// <summary>
        /// Uses the same insert-then-remove moves as for options, with the same limits at the first
        /// and last position.
        /// </summary>
        public void MoveQuestionUp(int curIndex)
        {
            Insert(curIndex - 1, this[curIndex]);
            RemoveAt(curIndex + 1);
        }
        public void MoveQuestionDown(int curIndex)
        {
            Insert(curIndex + 2, this[curIndex]);
            RemoveAt(curIndex);
        }

        public ArrayList getRemovedQuestion()
        {
            return RemovedQuestions;
        }
    }

    [Serializable]
    public class QuestionnaireDocViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
    {
        /// <summary>
        /// The Field attribute names here differ from the member names: cQuesDocCode is tagged OID
        /// and cQuesCode is tagged QuestionnaireID.
        /// </summary>
        [SelsaRo.U8.CRM.Framework.Entity.Field("OID")]
        public string cQuesDocCode;

        [SelsaRo.U8.CRM.Framework.Entity.Field("QuestionnaireID")]
        public string cQuesCode;

        [FieldAttribute("DocBody")]
        public byte[] cQuestDocBody;

        [Field("ts")]
        public byte[] ufts;
    }
    [Serializable]
    public class QuestionnaireSummaryViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
    {
        public string OID;
        public string SerialNum;
        public string Title;
        public string Subject;
        public string HeaderMemo;
        public string TailMemo;
        public string Sueryer;
        /// <summary>
        /// Used starts at 0 and Status at 1, the value of StatusConstantViewData.NEW.
        /// </summary>
        public int Used = 0;
        public int Typeset;
        public string Designer;
        public string DesignerName;
        public DateTime CreateDate;
        public DateTime ChangeDate;
        public byte[] Ufts;
        public int Status = 1;
    }
    [Serializable]
    public class QuestionnaireViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
    {
        public QuestionnaireSummaryViewData Summary;
        public QuestionCollectionViewData Questions;
        /// <summary>
        /// Summary, Questions and questionDoc start null, and nothing in this class creates them.
        /// </summary>
        public QuestionnaireDocViewData questionDoc;
    }
    [Serializable]
    public class QuestionSubjectViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject, ICloneable
    {
        public string OID;
        public string Name;
        public int Type;
        public int Mark;
        public string surveyfeedbackid;
        public string questionid;
        public string EssayQuestionAnswerOID;
        public int Answered = 0;
        public string Answer;
        public byte[] Ufts;
        public int Status = 1;
        #region ICloneable 成员

        public object Clone()
        {
            QuestionSubjectViewData oSubjectDO = new QuestionSubjectViewData();
            // Every field is copied. Strings go through Clone, which for a string returns the same
            // instance, and Ufts gets a new array with the same bytes.
            oSubjectDO.Answer = (string)(this.Answer == null ? null : this.Answer.Clone()); 
            oSubjectDO.Answered = this.Answered;
            oSubjectDO.EssayQuestionAnswerOID = (string)(this.EssayQuestionAnswerOID == null ? null : this.EssayQuestionAnswerOID.Clone()); 
            oSubjectDO.Mark = this.Mark;
            oSubjectDO.Name = (string)(this.Name == null ? null : this.Name.Clone()); 
            oSubjectDO.OID = (string)(this.OID == null ? null : this.OID.Clone()); 
            oSubjectDO.Status = this.Status;
            oSubjectDO.Type = this.Type;
            oSubjectDO.Ufts = (byte[])(this.Ufts == null ? null : this.Ufts.Clone()); 
            oSubjectDO.surveyfeedbackid = (string)(this.surveyfeedbackid == null ? null : this.surveyfeedbackid.Clone()); 
            oSubjectDO.questionid = (string)(this.questionid == null ? null : this.questionid.Clone()); 
            return oSubjectDO;
        }

        #endregion
    }
    /// <summary>
    /// Clone copies every field, cloning strings and the byte array.
    /// </summary>
    [Serializable]
    public class OptionViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject, ICloneable
    {
        public string OID;
        public string Answer;
        public int IsMemo;
        public string QuestionOptionID;
        public string FeedBack_S_OID;
        public string IsMemoAnswer;
        public int Mark;
        public int Tag;//添加选择题tag ,0不是，1是
        public byte[] Ufts;
        public int Status = 1;
        #region ICloneable 成员

        public object Clone()
        {
            OptionViewData oOptionDO = new OptionViewData();
            oOptionDO.OID = (string)(this.OID == null ? null : this.OID.Clone()); 
            oOptionDO.Status = this.Status;
            oOptionDO.Answer = (string)(this.Answer == null ? null : this.Answer.Clone()); 
            oOptionDO.IsMemo = this.IsMemo;
            oOptionDO.FeedBack_S_OID = (string)(this.FeedBack_S_OID == null ? null : this.FeedBack_S_OID.Clone()); 
            oOptionDO.IsMemoAnswer = (string)(this.IsMemoAnswer == null ? null : this.IsMemoAnswer.Clone()); 
            oOptionDO.Mark = this.Mark;
            oOptionDO.Tag = this.Tag;
            oOptionDO.Ufts = (byte[])(this.Ufts == null ? null : this.Ufts.Clone()); 
            oOptionDO.QuestionOptionID = (string)(this.QuestionOptionID == null ? null : this.QuestionOptionID.Clone()); 
            return oOptionDO;
        }

        #endregion
    }
    [Serializable]
    public class QuestionViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject, ICloneable
    {
        public QuestionSubjectViewData Subject;
        public OptionCollectionViewData Options;
        #region ICloneable 成员

        public object Clone()
        {
            QuestionViewData oQuestionDO = new QuestionViewData();
            // Nulls stay null. Otherwise Options and Subject are cloned, so the copy shares no
            // option or subject objects with this question.
            oQuestionDO.Options = (OptionCollectionViewData)(this.Options == null ? null : this.Options.Clone()); 
            oQuestionDO.Subject = (QuestionSubjectViewData)(this.Subject == null ? null : this.Subject.Clone()); 
            return oQuestionDO;
        }

        #endregion
    }

    [Serializable]
    public sealed  class StatusConstantViewData
    {
        /// <summary>
        /// Values for the Status fields; the classes above default Status to NEW.
        /// </summary>
        public const int UNCHANGE = 0;
        public const int NEW = 1;
        public const int UPDATE = 2;
        public const int DEL = 3;
    }
}
