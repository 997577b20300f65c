/*
 * Serves the opportunity screens. The voucher moves between OpptViewData and OpptData (header,
 * details, removed details), and each operation runs on a BO built for that call: OpptBO for the
 * voucher, and separate BOs for team, contacts, competitors, course steps and evaluation marks.
 * New vouchers, whether blank or made from a lead, get the account's quantity and price precisions
 * before conversion. Saving a course step first reads the opportunity's latest other step, so the
 * BO gets both steps.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.BO.Oppt;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO.Oppt;
using SelsaRo.U8.CRM.ViewDO.Competitor;
using SelsaRo.U8.CRM.ViewDO.CustLead;
using SelsaRo.U8.CRM.ViewDO.Oppt;

namespace SelsaRo.U8.CRM.BF
{
    /// <summary>
    /// Sales opportunities: the voucher (create, copy, save, remove, open, close) and what hangs on
    /// it (products, team, contacts, competitors, follow-up course, evaluation).
    /// </summary>
    public class OpptBF : BFBase
    {
        internal static OpptViewData ToView(OpptData data)
        {
            // A null opportunity gives a null view.
            if (data == null)
            {
                return null;
            }
            OpptViewData view = new OpptViewData();
            view.Header = To<OpptHeaderViewData>(data.Header);
            view.Details = ToList<OpptDetailViewData>(data.Details);
            return view;
        }

        internal static OpptData ToData(OpptViewData view)
        {
            // RemovedList goes along with Details into the data object.
            OpptData data = new OpptData();
            data.Header = To<OpptHeaderData>(view.Header);
            data.Details = ToList<OpptDetailData>(view.Details);
            data.RemovedList = ToList<OpptDetailData>(view.RemovedList);
            return data;
        }

        public OpptViewData Create()
        {
            // Precisions are set on the BO's new data before conversion, so the view header
            // already holds them.
            return Try(() => ToView(WithPrecisions(Bo<OpptBO>().Create())));
        }

        /// <summary>A new opportunity's header gets the account's precisions, as GetOpptVoucher's does.</summary>
        private OpptData WithPrecisions(OpptData data)
        {
            // A PersistBase on the called context reads the account's precision settings.
            SelsaRo.U8.CRM.Persist.PersistBase account = new SelsaRo.U8.CRM.Persist.PersistBase(context.calledContext);
            data.Header.iQuanPrec = account.GetQuantityPrecision();
            data.Header.iPricePrec = account.GetPricePrecision();
            return data;
        }

        public OpptViewData Copy(OpptViewData view)
        {
            // The BO copies from the converted view, and its result is converted back.
            return Try(() => ToView(Bo(new OpptBO(ToData(view))).Copy()));
        }

        /// <summary>Saves the opportunity (with its products); gives its OID.</summary>
        public string Save(OpptViewData view, bool isChanged)
        {
            return Try(() => Bo(new OpptBO(ToData(view))).Save());
        }

        public void Remove(string oid)
        {
            Try(() => Bo<OpptBO>().Remove(oid));
        }

        public void Open(string oid)
        {
            Try(() => Bo<OpptBO>().Open(oid));
        }

        public void Close(string oid)
        {
            Try(() => Bo<OpptBO>().Close(oid));
        }

        /// <summary>A new opportunity made from a confirmed lead: its customer, contact, subject and products.</summary>
        public OpptViewData CreateByLead(CustLeadViewData lead)
        {
            return Try(() =>
            {
                OpptData data = Bo<OpptBO>().Create();
                // Customer, subject and contact come from the lead header, and SourceID keeps the
                // lead's OID.
                data.Header.cCusCode = lead.Header.cCusCode;
                data.Header.cOppName = lead.Header.cLeadSubject;
                data.Header.ContactID = lead.Header.LeadCusContactID;
                data.Header.SourceID = lead.Header.OID;
                // The source is the base code ID found by kind OppSource and code 0005.
                data.Header.bcOppSource = new SelsaRo.U8.CRM.Persist.PersistBase(context.calledContext).GetBaseCodeID("OppSource", "0005");
                // Each lead item becomes a product row holding only the inventory code and name;
                // the row's other fields stay unset.
                foreach (CustLeadItemViewData item in lead.Items)
                {
                    OpptDetailData detail = new OpptDetailData();
                    detail.cInvCode = item.cInvCode;
                    detail.cInvName = item.cInvName;
                    data.Details.Add(detail);
                }
                return ToView(WithPrecisions(data));
            });
        }

        /// <summary>
        /// Only an empty row tied to the opportunity: no BO runs and nothing is stored.
        /// </summary>
        public OpptDetailViewData CreateInv(string oppId)
        {
            return Try(() =>
            {
                OpptDetailViewData detail = new OpptDetailViewData();
                detail.OppID = oppId;
                return detail;
            });
        }

        public OpptTeamViewData CreateTeam(string oppId)
        {
            // Team, contact and competitor rows each come from their own BO's Create for the
            // opportunity.
            return Try(() => To<OpptTeamViewData>(Bo<OpptTeamBO>().Create(oppId)));
        }

        public void SaveTeam(OpptTeamViewData team)
        {
            // Saves through a BO built on the converted row; nothing is returned to the caller.
            Try(() => Bo(new OpptTeamBO(To<OpptTeamData>(team))).Save());
        }

        public void RemoveTeam(string oid)
        {
            Try(() => Bo<OpptTeamBO>().Remove(oid));
        }

        public OpptContactViewData CreateContact(string oppId)
        {
            return Try(() => To<OpptContactViewData>(Bo<OpptContactBO>().Create(oppId)));
        }

        public void SaveContact(OpptContactViewData contact)
        {
            Try(() => Bo(new OpptContactBO(To<OpptContactData>(contact))).Save());
        }

        public void RemoveContact(string oid)
        {
            Try(() => Bo<OpptContactBO>().Remove(oid));
        }

        public OpptCompetViewData CreateCompet(string oppId)
        {
            return Try(() => To<OpptCompetViewData>(Bo<OpptCompetBO>().Create(oppId)));
        }

        public void SaveCompet(OpptCompetViewData compet)
        {
            Try(() => Bo(new OpptCompetBO(To<OpptCompetData>(compet))).Save());
        }

        public void RemoveCompet(string oid)
        {
            Try(() => Bo<OpptCompetBO>().Remove(oid));
        }

        /// <summary>A new follow-up step of the opportunity, in the course state given.</summary>
        public OpptCourseDetailViewData CreateCourse(string oppId, string courseState)
        {
            // Only CurrentCourse of the BO's aggregate reaches the screen.
            return Try(() => To<OpptCourseDetailViewData>(Bo<OpptCourseBO>().Create(oppId, courseState).CurrentCourse));
        }

        /// <summary>Saves a follow-up step; the opportunity's latest other step is the one it follows.</summary>
        public void SaveCourse(OpptCourseDetailViewData course)
        {
            Try(() =>
            {
                OpptCourseAggregateData data = new OpptCourseAggregateData();
                data.CurrentCourse = To<OpptCourseData>(course);
                // The previous step is the opportunity's highest iCourseSeq other than this step's
                // own OID. A new step has a null OID, which compares with '' and so excludes
                // nothing. With steps 1 to 3 stored, a new step gets step 3 as previous, and
                // editing step 3 gets step 2.
                data.PreviousCourse = (OpptCourseData)Db.SelectOne(typeof(OpptCourseData),
                    "SELECT TOP 1 * FROM Crm_OppCourse WHERE OppID = @p0 AND OID <> ISNULL(@p1, '') ORDER BY iCourseSeq DESC", course.OppID, course.OID);
                // The BO receives the step and its predecessor together in one aggregate.
                Bo(new OpptCourseBO(data)).Save();
            });
        }

        public void RemoveCourse(string oid)
        {
            Try(() => Bo<OpptCourseBO>().Remove(oid));
        }

        /// <summary>Saves every mark of the evaluation.</summary>
        public void SaveEvaluation(OpptEvaluationViewData matrix)
        {
            Try(() =>
            {
                // Each cell of Cols is saved by its own OpptEvaluationBO, in Cols order; an empty
                // Cols saves nothing.
                foreach (OpptEvaluationCompetViewData cell in matrix.Cols)
                {
                    Bo(new OpptEvaluationBO(To<OpptEvaluationData>(cell))).Save();
                }
            });
        }
    }
}
