/*
 * Reads activities for the activity screens and serves the lookups used there. Header holds the
 * shared SELECT with the type, customer, maker and performer names. One reuses it with TOP 1 to
 * step through activities of one source ordered by cActCode, and Load adds the mapped objects and
 * the alerts. Customer and person lookups are handed to OpptQueryBF and CustomerQuery; each call
 * builds a new OpptQueryBF given this query's context.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.BO.Auth;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewDO.Actives;
using SelsaRo.U8.CRM.ViewDO.Common;
using SelsaRo.U8.CRM.ViewDO.Customer;
using SelsaRo.U8.CRM.ViewDO.Oppt;
using SelsaRo.U8.CRM.ViewDO.Person;

namespace SelsaRo.U8.CRM.BF.Query
{
    /// <summary>The activity screens' queries: an activity and its neighbours of one source, the activity types and the lookups.</summary>
    public class ActiveQuery : BFBase
    {
        /// <summary>
        /// A missing header gives null, whereas the opportunity screen's Load raises an error.
        /// </summary>
        private ActiveViewData Load(ActiveHeaderViewData header)
        {
            if (header == null)
            {
                return null;
            }
            ActiveViewData view = new ActiveViewData();
            view.Header = header;
            view.Items = Db.Select(typeof(ActiveItemViewData), "SELECT * FROM crm_active_object_mapping WHERE caom_ActiveOID = @p0", header.OID);
            // Alerts are returned in order of dAlterTime.
            view.Alerts = Db.Select(typeof(ActiveAlertViewData), "SELECT * FROM crm_activealert WHERE ActID = @p0 ORDER BY dAlterTime", header.OID);
            return view;
        }

        private const string Header = "SELECT a.*, t.cActTypeName, c.cCusName AS cCustName, p1.cPersonName AS cActMakerName, p2.cPersonName AS cActPerformerName " +
            "FROM Crm_Activities a LEFT JOIN Crm_acttype t ON t.cActTypeCode = a.cActTypeCode LEFT JOIN Customer c ON c.cCusCode = a.cCustCode " +
            "LEFT JOIN Person p1 ON p1.cPersonCode = a.cActMaker LEFT JOIN Person p2 ON p2.cPersonCode = a.cActPerformer ";

        private ActiveViewData One(string where, string order, params object[] values)
        {
            // Substring(7) drops "SELECT " so that TOP 1 can follow it. The caller's WHERE limits
            // rows to one cSource, and the order gives the first row in that direction.
            return Load((ActiveHeaderViewData)Db.SelectOne(typeof(ActiveHeaderViewData), "SELECT TOP 1 " + Header.Substring(7) + where + " ORDER BY a.cActCode " + order, values));
        }

        /// <summary>The activity with this OID (and source); null when there is none.</summary>
        public ActiveViewData QueryActiveByOID(string oid, string source)
        {
            return Try(() => Load((ActiveHeaderViewData)Db.SelectOne(typeof(ActiveHeaderViewData), Header + "WHERE a.OID = @p0", oid)));
        }

        public ActiveViewData GetFirstVoucher(string source)
        {
            return Try(() => One("WHERE a.cSource = @p0", "ASC", source));
        }

        public ActiveViewData GetLatestVoucher(string source)
        {
            return Try(() => One("WHERE a.cSource = @p0", "DESC", source));
        }

        public ActiveViewData GetNextVoucher(string oid, string source)
        {
            // The values are passed as oid, source, so @p0 is the current OID and @p1 the source.
            // The next activity is the smallest cActCode above the current one within the same
            // source.
            return Try(() => One("WHERE a.cSource = @p1 AND a.cActCode > (SELECT cActCode FROM Crm_Activities WHERE OID = @p0)", "ASC", oid, source));
        }

        public ActiveViewData GetPreVoucher(string oid, string source)
        {
            return Try(() => One("WHERE a.cSource = @p1 AND a.cActCode < (SELECT cActCode FROM Crm_Activities WHERE OID = @p0)", "DESC", oid, source));
        }

        public ArrayList QueryAllActiveType()
        {
            return Try(() => Db.Select(typeof(ActiveTypeViewData), "SELECT * FROM Crm_acttype ORDER BY cActTypeCode"));
        }

        public ActiveTypeRefViewData GetMatchActType(string code)
        {
            return Try(() => (ActiveTypeRefViewData)Db.SelectOne(typeof(ActiveTypeRefViewData), "SELECT * FROM Crm_acttype WHERE cActTypeCode = @p0", code));
        }

        public CustomerRefViewData GetMatchCustomer(string cusCode, string date)
        {
            return Try(() => new OpptQueryBF { context = context }.GetMatchCustomer(cusCode, date));
        }

        /// <summary>The contact with this code (of the customer given, when one is), with its customer.</summary>
        public CustomerContactRefViewData GetMatchCustomerAndContactByContact(string contactCode, string cusCode)
        {
            return Try(() => CustomerQuery.CustomerAndContact(Db, contactCode, cusCode));
        }

        /// <summary>The customer's opportunity with this code.</summary>
        public OpptRefViewData GetMatchOppt(string cusCode, string oppCode)
        {
            // A null customer code becomes '', so the @p0 = '' test switches the customer filter
            // off. The second value is matched as either the code or the OID.
            return Try(() => (OpptRefViewData)Db.SelectOne(typeof(OpptRefViewData),
                "SELECT * FROM Crm_Opportunity WHERE (@p0 = '' OR cCusCode = @p0) AND (cOppCode = @p1 OR OID = @p1)", cusCode ?? "", oppCode));
        }

        /// <summary>The opportunity's course step with this sequence number.</summary>
        public OpptCourseRefViewData GetMatchOpptCourse(string oppId, string seq)
        {
            // seq arrives as text and is converted with Communal.ToInt before being compared with
            // iCourseSeq.
            return Try(() => (OpptCourseRefViewData)Db.SelectOne(typeof(OpptCourseRefViewData),
                "SELECT * FROM Crm_OppCourse WHERE OppID = @p0 AND iCourseSeq = @p1", oppId, Communal.ToInt(seq, 0)));
        }

        /// <summary>The person with this code, if the user may read persons' data.</summary>
        public PersonViewData GetMatchPerson(string personCode)
        {
            return Try(() =>
            {
                AuthService auth = new AuthService(context.calledContext);
                // The check is for read right on the "Person" entity with this person code;
                // without that right an error is raised before anything is read.
                if (!auth.HasAuth(new Permission("Person", "R", new PermissionEntity(personCode))))
                {
                    throw new BizException("PersonNotAuthed", "U8.CRM.BO.opptbo.00544");
                }
                return new OpptQueryBF { context = context }.QueryPerson(personCode);
            });
        }

        /// <summary>The person with this code, whatever the user's permissions.</summary>
        public PersonViewData GetNoPowerMatchPerson(string personCode)
        {
            return Try(() => new OpptQueryBF { context = context }.QueryPerson(personCode));
        }

        /// <summary>The data permissions over the activity's customer, persons and creator of the people concerned.</summary>
        public PersonAuthViewData ValidateAuth(ActiveViewData view)
        {
            // The performer is the person checked, and the people are the maker and the performer.
            // Null codes become '' so the IN list gets no NULL.
            return Try(() => SelsaRo.U8.CRM.BF.OpptQueryBF.PersonAuth(this, view.Header.cActCode, view.Header.cActSubject,
                view.Header.cCustCode, null, view.Header.cActPerformer, view.Header.cCreator,
                Db.Select(typeof(PersonAuthDetailViewData), OpptQueryBF.PersonSql + "WHERE p.cPersonCode IN (@p0, @p1)", view.Header.cActMaker ?? "", view.Header.cActPerformer ?? "")));
        }
    }
}
