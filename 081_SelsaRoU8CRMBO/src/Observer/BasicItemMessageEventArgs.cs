/*
 * Event arguments handed to observers: the base class holds an error collection that handlers fill
 * instead of throwing, and each subclass pairs one business object with the action being done to
 * it. An observer reads Source and Action, records any rejection in MessageErrors, and the caller
 * checks HasErrors to decide whether to go on. ComplaintObserver.SendMessage does this between its
 * pre-check step and its post-change step. Source and Action are fixed by the constructor and
 * exposed read-only, while the error collection stays open to every observer that receives the
 * same instance.
 */
using System;
using SelsaRo.U8.CRM.BO.Actives;
using SelsaRo.U8.CRM.BO.Complaint;
using SelsaRo.U8.CRM.BO.CustLead;
using SelsaRo.U8.CRM.BO.Document;
using SelsaRo.U8.CRM.BO.Oppt;

namespace SelsaRo.U8.CRM.BO.Observer
{
    /// <summary>
    /// 消息包类信息
    /// </summary>
    public class MessageEventArgs
    {
        /// <summary>
        /// Created once per instance and never replaced, so every observer handed the same args
        /// object adds to one shared list.
        /// </summary>
        SelsaRo.U8.CRM.Common.MessageErrors messageErrors = new SelsaRo.U8.CRM.Common.MessageErrors();

        public MessageEventArgs()
        {}

        /// <summary>
        /// True as soon as any observer has added an error. ComplaintObserver.SendMessage reads it
        /// to stop an Add or Change before the complaint state is recalculated.
        /// </summary>
        public bool HasErrors
        {
            get { return messageErrors.Count > 0; }
        }

        /// <summary>
        /// Returns the collection itself, so handlers add errors to it directly rather than through
        /// this class.
        /// </summary>
        public SelsaRo.U8.CRM.Common.MessageErrors MessageErrors
        {
            get { return messageErrors; }
        }
    }

    /// <summary>
    /// 活动消息包
    /// </summary>
    public class ActivityMessageEventArgs : MessageEventArgs
    {
        private ActivityMessageAction action;
        private ActiveBO source;

        /// <summary>
        /// Neither argument is checked; a null source is stored as given and returned by Source.
        /// </summary>
        public ActivityMessageEventArgs(ActiveBO source, ActivityMessageAction action)
        {
            this.source = source;
            this.action = action;
        }

        public ActivityMessageAction Action
        {
            get { return action; }
        }

        public ActiveBO Source
        {
            get { return source; }
        }
    }

    /// <summary>
    /// 抱怨消息事件包
    /// </summary>
    public class ComplaintCourseMessageEventArgs:MessageEventArgs
    {
        /// <summary>
        /// ComplaintObserver.SendMessage chooses its checks from Action. It reads the course
        /// record, its complaint ID, its course type and its context through Source.
        /// </summary>
        ComplaintCourseMessageAction action;
        ComplaintCourseBO source;
        /// <summary>
        /// Unlike the base class, this type has no parameterless constructor, so a course object
        /// and an action must be supplied together.
        /// </summary>
        public ComplaintCourseMessageEventArgs(ComplaintCourseBO source, ComplaintCourseMessageAction action)
        {
            this.source = source;
            this.action = action;
        }

        public ComplaintCourseMessageAction Action
        {
            get { return action; }
        }
        
        public ComplaintCourseBO Source
        {
            get { return source; }
        }
    }

    /// <summary>
    /// 线索消息响应对象
    /// </summary>
    public class CustLeadMessageEventArgs : MessageEventArgs
    {
        CustLeadMessageAction action;
        CustLeadBO source;

        public CustLeadMessageEventArgs(CustLeadBO source, CustLeadMessageAction action)
        {
            this.source = source;
            this.action = action;
        }

        public CustLeadMessageAction Action
        {
            get { return action; }
        }

        public CustLeadBO Source
        {
            get { return source; }
        }

    }

    /// <summary>
    /// 单据信息
    /// </summary>
    public class DocumentMessageEventArgs : MessageEventArgs
    {
        DocumentMessageAction action;
        DocumentBO source;

        public DocumentMessageEventArgs(DocumentBO source, DocumentMessageAction action)
        {
            this.source = source;
            this.action = action;
        }

        public DocumentMessageAction Action
        {
            get { return action; }
        }

        public DocumentBO Source
        {
            get { return source; }
        }

    }


    /// <summary>
    /// 竞争对手消息包
    /// </summary>
    public class OpptCompetMessageEventArgs : MessageEventArgs
    {
        OpptCompetMessageAction action;
        OpptCompetBO source;

        public OpptCompetMessageEventArgs(OpptCompetBO source, OpptCompetMessageAction action)
        {
            this.source = source;
            this.action = action;
        }

        public OpptCompetMessageAction Action
        {
            get { return action; }
        }

        public OpptCompetBO Source
        {
            get { return source; }
        }
    }

    /// <summary>
    /// 商机竞争对手联系人
    /// </summary>
    public class OpptContactMessageEventArgs : MessageEventArgs
    {
        OpptContactMessageAction action;
        OpptContactBO source;

        public OpptContactMessageEventArgs(OpptContactBO source, OpptContactMessageAction action)
        {
            this.source = source;
            this.action = action;
        }

        public OpptContactMessageAction Action
        {
            get { return action; }
        }

        public OpptContactBO Source
        {
            get { return source; }
        }

    }

    /// <summary>
    /// Has the same shape as the other subclasses: an opportunity course object and its action, set
    /// once in the constructor.
    /// </summary>
    public class OppCourseMessageEventArgs : MessageEventArgs
    {
        OppCourseMessageAction action;
        OpptCourseBO source;

        public OppCourseMessageEventArgs(OpptCourseBO source, OppCourseMessageAction action)
        {
            this.source = source;
            this.action = action;
        }

        public OppCourseMessageAction Action
        {
            get { return action; }
        }

        public OpptCourseBO Source
        {
            get { return source; }
        }

    }

    /// <summary>
    /// Has the same shape: an evaluation object and its action, both read-only after construction.
    /// </summary>
    public class OpptEvaluationMessageEventArgs : MessageEventArgs
    {
        OpptEvaluationMessageAction action;
        OpptEvaluationBO source;

        public OpptEvaluationMessageEventArgs(OpptEvaluationBO source, OpptEvaluationMessageAction action)
        {
            this.source = source;
            this.action = action;
        }

        public OpptEvaluationMessageAction Action
        {
            get { return action; }
        }

        public OpptEvaluationBO Source
        {
            get { return source; }
        }

    }

    /// <summary>
    /// Has the same shape: a team object and its action, both read-only after construction.
    /// </summary>
    public class OppTeamMessageEventArgs : MessageEventArgs
    {
        OppTeamMessageAction action;
        OpptTeamBO source;

        public OppTeamMessageEventArgs(OpptTeamBO source, OppTeamMessageAction action)
        {
            this.source = source;
            this.action = action;
        }

        public OppTeamMessageAction Action
        {
            get { return action; }
        }

        public OpptTeamBO Source
        {
            get { return source; }
        }

    }
}
