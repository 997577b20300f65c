/*
 * Reads opportunity vouchers and the records linked to them for the opportunity screens, building
 * each result from fixed SQL text whose values go in as positional parameters @p0, @p1 in the
 * order they are passed. Voucher and CourseSql hold the shared SELECT and JOIN part, and callers
 * append only a WHERE clause. The appended text must therefore start with WHERE, and the base text
 * keeps its trailing space. Voucher navigation runs through Neighbour, which reuses Voucher with
 * TOP 1 and hands the row to Load; Load adds the precisions, the row timestamp and the product
 * lines. PersonSql and PersonAuth are internal so that ActiveQuery builds its permission grid the
 * same way.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.BO.Oppt;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO.Oppt;
using SelsaRo.U8.CRM.Persist.Oppt;
using SelsaRo.U8.CRM.ViewDO;
using SelsaRo.U8.CRM.ViewDO.Common;
using SelsaRo.U8.CRM.ViewDO.Competitor;
using SelsaRo.U8.CRM.ViewDO.Contact;
using SelsaRo.U8.CRM.ViewDO.Customer;
using SelsaRo.U8.CRM.ViewDO.Exch;
using SelsaRo.U8.CRM.ViewDO.Inventory;
using SelsaRo.U8.CRM.ViewDO.Oppt;
using SelsaRo.U8.CRM.ViewDO.Person;
using SelsaRo.U8.CRM.ViewDO.SalesMode;

namespace SelsaRo.U8.CRM.BF
{
    /// <summary>
    /// The opportunity screens' queries: a voucher and its neighbours (by code), its team, contacts,
    /// competitors and course, and the code lookups of its fields.
    /// </summary>
    public class OpptQueryBF : BFBase
    {
        /// <summary>
        /// Header query of an opportunity: its own columns plus display names looked up by code or
        /// ID. LEFT JOINs are used so that a missing customer, person, mode, phase or base code
        /// leaves the name null instead of dropping the opportunity. The three Crm_BaseCode joins
        /// carry separate aliases b1 to b3 because the same table supplies the state, grade and
        /// source names.
        /// </summary>
        private const string Voucher = "SELECT h.*, c.cCusAbbName, p.cPersonName AS cOppPrincipalName, d.cDepName, m.cSalModeName, s.cSalPhaseName, " +
            "b1.cName AS cOppStateName, b2.cName AS cOppGradeName, b3.cName AS cOppSourceName FROM Crm_Opportunity h " +
            "LEFT JOIN Customer c ON c.cCusCode = h.cCusCode LEFT JOIN Person p ON p.cPersonCode = h.cOppPrincipal " +
            "LEFT JOIN Department d ON d.cDepCode = h.cDepCode LEFT JOIN Crm_SalesMode m ON m.OID = h.SalesModeID " +
            "LEFT JOIN Crm_SalesPhase s ON s.OID = h.SalesPhaseID LEFT JOIN Crm_BaseCode b1 ON b1.ID = h.bcOppState " +
            "LEFT JOIN Crm_BaseCode b2 ON b2.ID = h.bcOppGrade LEFT JOIN Crm_BaseCode b3 ON b3.ID = h.bcOppSource ";

        /// <summary>The opportunity with its products and the account's precisions; an error when it is not there.</summary>
        public OpptViewData GetOpptVoucher(string oid)
        {
            // Goes through Load, so an OID that finds no row raises the not-exist error instead of
            // returning null.
            return Try(() => Load((OpptHeaderViewData)Db.SelectOne(typeof(OpptHeaderViewData), Voucher + "WHERE h.OID = @p0", oid)));
        }

        /// <summary>
        /// Completes a header into a full voucher; it is the common end of the OID lookup and of
        /// all four navigation methods.
        /// </summary>
        private OpptViewData Load(OpptHeaderViewData header)
        {
            // A null header means the lookup or the navigation step found no row, for example when
            // asking for the next voucher from the one with the highest cOppCode.
            if (header == null)
            {
                throw new BizException("OpptNotExsit", "U8.CRM.BO.opptbo.00530");
            }
            // Precisions are set on every loaded header so the screen can round quantity and price
            // figures the way the account does.
            SelsaRo.U8.CRM.Persist.PersistBase account = new SelsaRo.U8.CRM.Persist.PersistBase(context.calledContext);
            header.iQuanPrec = account.GetQuantityPrecision();
            header.iPricePrec = account.GetPricePrecision();
            // the row's timestamp goes to the screen as text, and comes back to be checked on save
            byte[] ufts = Db.SelectValue("SELECT ufts FROM Crm_Opportunity WHERE OID = @p0", header.OID) as byte[];
            // Base64 text lets the binary row version travel to the screen as a string; a null
            // column stays null instead of becoming an empty string.
            header.ufts = ufts == null ? null : Convert.ToBase64String(ufts);
            OpptViewData view = new OpptViewData();
            view.Header = header;
            // Products are read by OppID, with the item name and specification taken from
            // Inventory; a product line whose item code is not in Inventory keeps null for both.
            view.Details = Db.Select(typeof(OpptDetailViewData),
                "SELECT d.*, i.cInvName, i.cInvStd FROM Crm_OppInventory d LEFT JOIN Inventory i ON i.cInvCode = d.cInvCode WHERE d.OppID = @p0", header.OID);
            return view;
        }

        private OpptViewData Neighbour(string where, string order, params object[] values)
        {
            // Substring(7) strips the leading "SELECT " (seven characters) from Voucher so that
            // TOP 1 can take its place: "SELECT h.*, ..." becomes "SELECT TOP 1 h.*, ...".
            // Ordering by cOppCode and taking one row gives the first row in that direction after
            // the WHERE filter.
            return Load((OpptHeaderViewData)Db.SelectOne(typeof(OpptHeaderViewData), "SELECT TOP 1 " + Voucher.Substring(7) + where + " ORDER BY h.cOppCode " + order, values));
        }

        public OpptViewData GetFirstOpptVoucher()
        {
            // The empty filter covers the whole table: ascending gives the lowest cOppCode, and
            // GetLastOpptVoucher's descending order gives the highest.
            return Try(() => Neighbour("", "ASC"));
        }

        public OpptViewData GetLastOpptVoucher()
        {
            return Try(() => Neighbour("", "DESC"));
        }

        public OpptViewData GetNextOpptVoucher(string oid)
        {
            // The subquery finds the current voucher's code, and the next voucher is the smallest
            // code above it. If the OID is not found, the subquery yields NULL and no row matches
            // the comparison.
            return Try(() => Neighbour("WHERE h.cOppCode > (SELECT cOppCode FROM Crm_Opportunity WHERE OID = @p0)", "ASC", oid));
        }

        public OpptViewData GetPrevOpptVoucher(string oid)
        {
            // Mirror of the next step: codes below the current one in descending order, so the
            // first row is the closest lower code.
            return Try(() => Neighbour("WHERE h.cOppCode < (SELECT cOppCode FROM Crm_Opportunity WHERE OID = @p0)", "DESC", oid));
        }

        /// <summary>The header fields that may not be changed: an opportunity other vouchers refer to keeps its code and customer.</summary>
        public string[] GetOpptVoucherUnEditedItems(OpptViewData view, string isChanged)
        {
            return Try(() =>
            {
                OpptBO bo = Bo(new OpptBO(OpptBF.ToData(view)));
                // The view is turned back into stored data so the business object can check
                // references. When the opportunity is referenced, the two field names are returned
                // for the screen to lock; otherwise an empty array is returned.
                return bo.IsBizRefrenced() ? new string[] { "cOppCode", "cCusCode" } : new string[0];
            });
        }

        public OpptHeaderViewData GetOpptInfoByOppID(string oppId)
        {
            // Returns the bare header without Load's extra steps, so there are no precisions,
            // timestamp or products, and no error is raised for a missing OID.
            return Try(() => (OpptHeaderViewData)Db.SelectOne(typeof(OpptHeaderViewData), Voucher + "WHERE h.OID = @p0", oppId));
        }

        public ArrayList GetTeamListByOppID(string oppId)
        {
            // Team rows carry the member name from Person and the department name from Department;
            // both are left-joined, so a member without a matching person still appears.
            return Try(() => Db.Select(typeof(OpptTeamViewData),
                "SELECT t.*, p.cPersonCode, p.cPersonName, d.cDepName FROM Crm_OppTeam t LEFT JOIN Person p ON p.cPersonCode = t.cTeamMember " +
                "LEFT JOIN Department d ON d.cDepCode = t.cDepCode WHERE t.OppID = @p0", oppId));
        }

        public ArrayList GetContactListByOppID(string oppId)
        {
            // Contact links of the opportunity, enriched with the contact's code, name and phones
            // and the role's name; each link holds the contact's OID and the role's base-code ID.
            return Try(() => Db.Select(typeof(OpptContactViewData),
                "SELECT oc.*, c.cContactCode, c.cContactName, c.cOfficePhone, c.cMobilePhone, c.cHomePhone, b.cName AS cRoleName FROM Crm_OppContact oc " +
                "LEFT JOIN Crm_Contact c ON c.OID = oc.ContactID LEFT JOIN Crm_BaseCode b ON b.ID = oc.bcRole WHERE oc.OppID = @p0", oppId));
        }

        public CompetitorRefViewData GetCompetByOppCompetID(string oppCompetId)
        {
            // Takes the OID of a link row in Crm_OppCompetitor, not of a competitor, and returns
            // the competitor that link points to. The inner JOIN yields nothing if that competitor
            // row is gone.
            return Try(() => (CompetitorRefViewData)Db.SelectOne(typeof(CompetitorRefViewData),
                "SELECT c.* FROM Crm_OppCompetitor oc JOIN Crm_Competitor c ON c.OID = oc.CompID WHERE oc.OID = @p0", oppCompetId));
        }

        /// <summary>The opportunities this competitor was in, with their results (OpptCompetResultViewData).</summary>
        public ArrayList GetCompetResultByOppCompetID(string oppCompetId)
        {
            // The subquery turns the link OID into its competitor, and then every link of that
            // competitor across all opportunities is returned with the opportunity's columns.
            return Try(() => Db.Select(typeof(OpptCompetResultViewData),
                "SELECT o.*, oc.* FROM Crm_OppCompetitor oc JOIN Crm_Opportunity o ON o.OID = oc.OppID " +
                "WHERE oc.CompID = (SELECT CompID FROM Crm_OppCompetitor WHERE OID = @p0)", oppCompetId));
        }

        /// <summary>The opportunity with its course steps (the course report).</summary>
        public OpptCourseViewData GetCourseReport(string oppId)
        {
            return Try(() =>
            {
                // Unlike GetOpptVoucher, a missing opportunity here leaves the header null rather
                // than raising the not-exist error.
                OpptCourseViewData view = new OpptCourseViewData();
                view.Header = (OpptCourseHeaderViewData)Db.SelectOne(typeof(OpptCourseHeaderViewData), Voucher + "WHERE h.OID = @p0", oppId);
                // Steps are sorted by iCourseSeq so the report lists them in course order.
                view.Details = Db.Select(typeof(OpptCourseDetailViewData), CourseSql + "WHERE c.OppID = @p0 ORDER BY c.iCourseSeq", oppId);
                return view;
            });
        }

        /// <summary>
        /// Course step columns with the mode and phase names and the phase's sequence. It is shared
        /// by the report and by GetCourseDetail, which look steps up by OppID and by step OID
        /// respectively.
        /// </summary>
        private const string CourseSql = "SELECT c.*, m.cSalModeName, s.cSalPhaseName, s.iSalPhaseSeq, b.cName AS cSalesState FROM Crm_OppCourse c " +
            "LEFT JOIN Crm_SalesMode m ON m.OID = c.SalesModeID LEFT JOIN Crm_SalesPhase s ON s.OID = c.SalesPhaseID LEFT JOIN Crm_BaseCode b ON b.ID = c.bcSalesStateID ";

        public OpptCourseDetailViewData GetCourseDetail(string oid)
        {
            return Try(() => (OpptCourseDetailViewData)Db.SelectOne(typeof(OpptCourseDetailViewData), CourseSql + "WHERE c.OID = @p0", oid));
        }

        public BaseCodeRefViewData GetContactRole(string code)
        {
            // Contact roles are base codes of type 'ContactRole'; the type is fixed in the SQL, so
            // only the code comes from the caller.
            return Try(() => (BaseCodeRefViewData)Db.SelectOne(typeof(BaseCodeRefViewData), "SELECT * FROM Crm_BaseCode WHERE cType = 'ContactRole' AND cCode = @p0", code));
        }

        public ContactRefViewData GetMatchContact(string cusCode, string contactCode)
        {
            // The contact code is matched within the given customer only, so the same contact code
            // under another customer is not found.
            return Try(() => (ContactRefViewData)Db.SelectOne(typeof(ContactRefViewData),
                "SELECT * FROM Crm_Contact WHERE cCusCode = @p0 AND cContactCode = @p1", cusCode, contactCode));
        }

        /// <summary>The customer with this code, unless it was sealed by the date.</summary>
        public CustomerRefViewData GetMatchCustomer(string cusCode, string date)
        {
            // A customer with no end date always qualifies. The comparison is strict, so a
            // customer whose dEndDate equals the given date is left out.
            return Try(() => (CustomerRefViewData)Db.SelectOne(typeof(CustomerRefViewData),
                "SELECT * FROM Customer WHERE cCusCode = @p0 AND (dEndDate IS NULL OR dEndDate > @p1)", cusCode, Communal.ToDateTime(date)));
        }

        /// <summary>The currency with its rate for the date (by day or month, as the CRM is set).</summary>
        public ExchRefViewData GetMatchExch(string name, string date)
        {
            return Try(() =>
            {
                SelsaRo.U8.CRM.BO.Exch.ExchBO bo = Bo<SelsaRo.U8.CRM.BO.Exch.ExchBO>();
                SelsaRo.U8.CRM.DO.Exch.ExchData exch = bo.GetRealTimeExch(name, date);
                // A currency name that finds no currency gives null, not an error.
                if (exch.Currency == null)
                {
                    return null;
                }
                ExchRefViewData view = To<ExchRefViewData>(exch.Currency);
                // Only the first rate found is copied onto the view; with none, the view carries
                // the currency fields but no rate.
                if (exch.Exchs.Count > 0)
                {
                    Copy(exch.Exchs[0], view);
                }
                return view;
            });
        }

        /// <summary>The inventory item with this code, in use on the date.</summary>
        public InventoryRefViewData GetMatchInventory(string invCode, string date)
        {
            // Same sealing rule as for customers, applied to Inventory's dEDate.
            return Try(() => (InventoryRefViewData)Db.SelectOne(typeof(InventoryRefViewData),
                "SELECT * FROM Inventory WHERE cInvCode = @p0 AND (dEDate IS NULL OR dEDate > @p1)", invCode, Communal.ToDateTime(date)));
        }

        public CompetitorRefViewData GetMatchOppCompetitor(string oppId, string competitorCode)
        {
            // Matches only competitors already linked to this opportunity, so a competitor code
            // that exists but is not on the opportunity gives nothing.
            return Try(() => (CompetitorRefViewData)Db.SelectOne(typeof(CompetitorRefViewData),
                "SELECT c.* FROM Crm_OppCompetitor oc JOIN Crm_Competitor c ON c.OID = oc.CompID WHERE oc.OppID = @p0 AND c.cCompetitorCode = @p1", oppId, competitorCode));
        }

        public PersonViewData GetMatchPerson(string personCode)
        {
            // No permission check is made here; the overload taking checkAuth routes through
            // ActiveQuery when the user's rights matter.
            return Try(() => QueryPerson(personCode));
        }

        internal PersonViewData QueryPerson(string personCode)
        {
            // Internal and without Try, so that ActiveQuery can call it inside its own Try after
            // its permission check.
            return (PersonViewData)Db.SelectOne(typeof(PersonViewData),
                "SELECT p.*, d.cDepName FROM Person p LEFT JOIN Department d ON d.cDepCode = p.cDepCode WHERE p.cPersonCode = @p0", personCode);
        }

        /// <summary>A reason of the kind ("S" success, "A" abort) with this code.</summary>
        public ReasonRefViewData GetMatchReason(string kind, string code)
        {
            return Try(() => (ReasonRefViewData)Db.SelectOne(typeof(ReasonRefViewData),
                "SELECT * FROM Crm_Reason WHERE cReasonKind = @p0 AND cReasonCode = @p1", kind, code));
        }

        public SalesModeRefViewData GetMatchSalesMode(string code)
        {
            // Returns the mode with its first phase. The LEFT JOIN makes one row per phase, and
            // ordering by iSalPhaseSeq with TOP 1 picks the lowest sequence. A mode without phases
            // still comes back, with the phase columns null.
            return Try(() => (SalesModeRefViewData)Db.SelectOne(typeof(SalesModeRefViewData),
                "SELECT TOP 1 m.OID AS SalesModeID, m.cSalModeCode, m.cSalModeName, m.bDefaultMode, s.OID AS SalesPhaseID, s.iSalPhaseSeq, s.cSalPhaseName, s.fSucceedRate " +
                "FROM Crm_SalesMode m LEFT JOIN Crm_SalesPhase s ON s.SalesModeID = m.OID WHERE m.cSalModeCode = @p0 ORDER BY s.iSalPhaseSeq", code));
        }

        public SalesPhaseRefViewData GetMatchSalesPhase(string modeId, string code)
        {
            // The code may be a phase name or its sequence number as text. For example, "2" finds
            // the phase with iSalPhaseSeq 2 as well as one named "2", within the given mode only.
            return Try(() => (SalesPhaseRefViewData)Db.SelectOne(typeof(SalesPhaseRefViewData),
                "SELECT OID AS SalesPhaseID, SalesModeID, cSalPhaseName, iSalPhaseSeq, fSucceedRate FROM Crm_SalesPhase WHERE SalesModeID = @p0 " +
                "AND (cSalPhaseName = @p1 OR CAST(iSalPhaseSeq AS nvarchar(10)) = @p1)", modeId, code));
        }

        /// <summary>
        /// Persons with their department and the login user whose name equals the person's name;
        /// the user columns are null when no user has that name. The UFSystem.. prefix reads
        /// UA_User from that database rather than the current one.
        /// </summary>
        internal const string PersonSql = "SELECT p.cPersonCode, p.cPersonName, p.cDepCode, d.cDepName, u.cUser_Id AS cUserID, u.cUser_Name AS cUserName FROM Person p " +
            "LEFT JOIN Department d ON d.cDepCode = p.cDepCode LEFT JOIN UFSystem..UA_User u ON u.cUser_Name = p.cPersonName ";

        /// <summary>
        /// The data permissions of the people concerned with a voucher: for each (PersonAuthDetailViewData),
        /// whether the person's user may read and write the voucher's customer, department, person and creator.
        /// </summary>
        internal static PersonAuthViewData PersonAuth(BFBase bf, string title, string desc, string cusCode, string depCode, string personCode, string creator, ArrayList people)
        {
            // The voucher's title and description go on the header so the screen can label the
            // grid.
            PersonAuthViewData auth = new PersonAuthViewData();
            auth.Header = new PersonAuthHeaderViewData();
            auth.Header.cTitle = title;
            auth.Header.cDesc = desc;
            // The login connection string is fetched once and reused for every member's permission
            // check.
            string conn = new SelsaRo.U8.CRM.BO.SysCommon.SysCommonService(bf.context.calledContext).GetLoginInfo().ConnString;
            foreach (PersonAuthDetailViewData member in people)
            {
                // The permission object is built per member from that member's user ID, so each
                // row reflects that user's rights rather than the caller's.
                SelsaRo.U8.Framework.SecurityCommon.ContentAuth content = new SelsaRo.U8.Framework.SecurityCommon.ContentAuth(conn, member.cUserID, false);
                // For each of the four dimensions, the read right and the write right are asked
                // separately, giving eight flags per member. The passed-in member objects are
                // changed in place and then added to the details.
                member.bCustAuthR = content.IsHoldAuth("Customer", cusCode, "", "R");
                member.bCustAuthW = content.IsHoldAuth("Customer", cusCode, "", "W");
                member.bDeptAuthR = content.IsHoldAuth("Department", depCode, "", "R");
                member.bDeptAuthW = content.IsHoldAuth("Department", depCode, "", "W");
                member.bPersonAuthR = content.IsHoldAuth("Person", personCode, "", "R");
                member.bPersonAuthW = content.IsHoldAuth("Person", personCode, "", "W");
                member.bUserAuthR = content.IsHoldAuth("User", creator, "", "R");
                member.bUserAuthW = content.IsHoldAuth("User", creator, "", "W");
                auth.Details.Add(member);
            }
            return auth;
        }

        /// <summary>The data permissions of the opportunity's team over the opportunity.</summary>
        public PersonAuthViewData ValidateTeamAuth(string oppId)
        {
            return Try(() =>
            {
                // The full Voucher query is used here only for its code, name, customer,
                // department, principal and creator.
                OpptHeaderViewData oppt = (OpptHeaderViewData)Db.SelectOne(typeof(OpptHeaderViewData), Voucher + "WHERE h.OID = @p0", oppId);
                if (oppt == null)
                {
                    throw new BizException("OpptNotExsit", "U8.CRM.BO.opptbo.00530");
                }
                // The opportunity's principal is checked as the person dimension. The people are
                // the team members, found by matching Crm_OppTeam.cTeamMember to person codes.
                return PersonAuth(this, oppt.cOppCode, oppt.cOppName, oppt.cCusCode, oppt.cDepCode, oppt.cOppPrincipal, oppt.cCreator,
                    Db.Select(typeof(PersonAuthDetailViewData), PersonSql + "WHERE p.cPersonCode IN (SELECT cTeamMember FROM Crm_OppTeam WHERE OppID = @p0)", oppId));
            });
        }

        /// <summary>The person with this code; when checkAuth, only if the user may read persons' data.</summary>
        public PersonViewData GetMatchPerson(string personCode, bool checkAuth)
        {
            // With checkAuth, a new ActiveQuery sharing this context does the lookup and raises an
            // error when the user may not read person data; without it, the plain lookup runs.
            return checkAuth ? new SelsaRo.U8.CRM.BF.Query.ActiveQuery { context = context }.GetMatchPerson(personCode) : GetMatchPerson(personCode);
        }

        /// <summary>The competitors of an opportunity (OpptCompetViewData), with their codes and names.</summary>
        public ArrayList GetCompetListByOppID(string oppId)
        {
            // The left join keeps a link row whose competitor is gone, with the code and name
            // null.
            return Try(() => Db.Select(typeof(OpptCompetViewData),
                "SELECT oc.*, c.cCompetitorCode, c.cCompetitorName FROM Crm_OppCompetitor oc LEFT JOIN Crm_Competitor c ON c.OID = oc.CompID WHERE oc.OppID = @p0", oppId));
        }

        /// <summary>The competitor with this code; null when there is none.</summary>
        public CompetitorRefViewData GetMatchCompetitor(string code)
        {
            // Searches all competitors, not only those on an opportunity, unlike
            // GetMatchOppCompetitor.
            return Try(() => (CompetitorRefViewData)Db.SelectOne(typeof(CompetitorRefViewData), "SELECT * FROM Crm_Competitor WHERE cCompetitorCode = @p0", code));
        }

        /// <summary>The evaluation of an opportunity: its contacts (Rows) against its competitors' marks (Cols).</summary>
        public OpptEvaluationViewData GetEvaluationMatrixByOpptID(string oppId)
        {
            return Try(() =>
            {
                OpptEvaluationViewData matrix = new OpptEvaluationViewData();
                // c.OID is selected again as OppContactID so the contact link's OID is available
                // under that name besides the c.* columns.
                matrix.Rows = Db.Select(typeof(OpptEvaluationContactViewData),
                    "SELECT c.*, c.OID AS OppContactID, ct.cContactCode, ct.cContactName, b.cName AS cRoleName FROM Crm_OppContact c " +
                    "LEFT JOIN Crm_Contact ct ON ct.OID = c.ContactID LEFT JOIN Crm_BaseCode b ON b.ID = c.bcRole WHERE c.OppID = @p0", oppId);
                // Evaluations reach their competitor through the link row, so the inner JOIN to
                // Crm_OppCompetitor drops evaluations whose link row no longer exists. The mark's
                // name comes from Crm_BaseCode.
                matrix.Cols = Db.Select(typeof(OpptEvaluationCompetViewData),
                    "SELECT e.*, comp.cCompetitorCode, comp.cCompetitorName, b.cName AS cMark FROM Crm_OppEvaluation e " +
                    "JOIN Crm_OppCompetitor oc ON oc.OID = e.OppCompID LEFT JOIN Crm_Competitor comp ON comp.OID = oc.CompID " +
                    "LEFT JOIN Crm_BaseCode b ON b.ID = e.bcMarkID WHERE e.OppID = @p0", oppId);
                return matrix;
            });
        }
    }
}
