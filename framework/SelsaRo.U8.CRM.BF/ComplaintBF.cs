/*
 * Serves the complaint screens. Each public method runs its work inside Try and either gives a
 * business object (ComplaintBO or ComplaintCourseBO) data converted with To, or reads view data
 * straight from Db with SQL. Reads of a whole complaint go through Load. Load takes one header row
 * built from the Header query, adds its ufts value, then adds all its course steps from the Course
 * query. The first, last, next and previous complaint are chosen by cComplaintCode order through
 * One. The match methods each look up one row for a field of the screen.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.BO.Complaint;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO.Complaint;
using SelsaRo.U8.CRM.ViewDO.Common;
using SelsaRo.U8.CRM.ViewDO.Complaint;
using SelsaRo.U8.CRM.ViewDO.Customer;
using SelsaRo.U8.CRM.ViewDO.Department;
using SelsaRo.U8.CRM.ViewDO.Inventory;
using SelsaRo.U8.CRM.ViewDO.Person;

namespace SelsaRo.U8.CRM.BF
{
    /// <summary>Customer complaints and their handling course: the voucher, its steps, and the lookups of the complaint screens.</summary>
    public class ComplaintBF : BFBase
    {
        public ComplaintViewData Create()
        {
            return Try(() =>
            {
                ComplaintViewData view = new ComplaintViewData();
                // Only the header comes from the BO; Details is left as a new ComplaintViewData
                // makes it.
                view.Header = To<ComplaintBasicViewData>(Bo<ComplaintBO>().Create());
                return view;
            });
        }

        /// <summary>Saves the complaint; gives its OID.</summary>
        public string Save(ComplaintViewData view)
        {
            // Only the header is converted and saved. Course steps in view.Details are not passed
            // here; they are saved one at a time through SaveCourse.
            return Try(() => Bo(new ComplaintBO(To<ComplaintBasicData>(view.Header))).Save().OID);
        }

        public void Remove(string oid)
        {
            Try(() => Bo<ComplaintBO>().Remove(oid));
        }

        /// <summary>Whether the complaint may still be changed (not closed by its course); the refusal goes to the warnings.</summary>
        public void IsEdit(string oid)
        {
            Try(() =>
            {
                // Picks the complaint's latest course step by dbCourseTime. When the complaint has
                // no step and the select yields null, a new empty ComplaintCourseData is judged
                // instead, so Editable always has a BO to work on.
                ComplaintCourseBO bo = Bo(new ComplaintCourseBO((ComplaintCourseData)Db.SelectOne(typeof(ComplaintCourseData),
                    "SELECT TOP 1 * FROM Crm_ComplaintCourse WHERE CusComplaintID = @p0 ORDER BY dbCourseTime DESC", oid) ?? new ComplaintCourseData()));
                MessageErrors errors = bo.Editable();
                // Any errors from Editable become one BizException thrown out of the lambda. A
                // null or empty collection lets the call end without error.
                if (errors != null && errors.Count > 0)
                {
                    throw new BizException(errors);
                }
            });
        }

        /// <summary>A new step of the complaint's course, of the course type given.</summary>
        public ComplaintCourseViewData CreateCourse(string courseType, string complaintId)
        {
            return Try(() => To<ComplaintCourseViewData>(Bo<ComplaintCourseBO>().Create(courseType, complaintId)));
        }

        /// <summary>A course step to change.</summary>
        public ComplaintCourseViewData ModifyCourse(string oid)
        {
            // Same read as GetCourse: the step with its department, principal and state names.
            return GetCourse(oid);
        }

        /// <summary>Saves a course step; gives its OID.</summary>
        public string SaveCourse(ComplaintCourseViewData course)
        {
            return Try(() => Bo(new ComplaintCourseBO(To<ComplaintCourseData>(course))).Save().OID);
        }

        public void RemoveCourse(string oid)
        {
            Try(() => Bo<ComplaintCourseBO>().Remove(oid));
        }

        /// <summary>
        /// Header query: the complaint row plus customer name, contact name and complaint state
        /// name. The LEFT JOINs keep a complaint whose customer, contact or state is missing, with
        /// those names null. It ends in a space so a WHERE or ORDER BY can follow directly.
        /// </summary>
        private const string Header = "SELECT h.*, c.cCusName, ct.cContactName, b.cName AS cComplaintStateName FROM Crm_CusComplaint h " +
            "LEFT JOIN Customer c ON c.cCusCode = h.cCusCode LEFT JOIN Crm_Contact ct ON ct.OID = h.ContactID LEFT JOIN Crm_BaseCode b ON b.ID = h.bcComplaintStateID ";

        private ComplaintViewData Load(ComplaintBasicViewData header)
        {
            if (header == null)
            {
                return null;
            }
            // ufts is read in its own query on the complaint's OID and set on the header. A null
            // value, or one that is not a byte array, leaves it null.
            header.ufts = Db.SelectValue("SELECT ufts FROM Crm_CusComplaint WHERE OID = @p0", header.OID) as byte[];
            ComplaintViewData view = new ComplaintViewData();
            view.Header = header;
            // All course steps of the complaint, oldest first by dbCourseTime, each with its
            // department, principal and state names from the Course query.
            view.Details.AddRange(Db.Select(typeof(ComplaintCourseViewData), Course + "WHERE cc.CusComplaintID = @p0 ORDER BY cc.dbCourseTime", header.OID));
            return view;
        }

        /// <summary>
        /// Course query: a course step with its department name, principal person name and course
        /// state name. It is LEFT JOINed so a step missing any of them still appears, and it ends
        /// in a space as Header does.
        /// </summary>
        private const string Course = "SELECT cc.*, d.cDepName, p.cPersonName AS cComplaintPrincipalName, b.cName AS cCourseStateName FROM Crm_ComplaintCourse cc " +
            "LEFT JOIN Department d ON d.cDepCode = cc.cDepCode LEFT JOIN Person p ON p.cPersonCode = cc.cComplaintPrincipal LEFT JOIN Crm_BaseCode b ON b.ID = cc.bcCourseStateID ";

        private ComplaintViewData One(string where, string order, params object[] values)
        {
            // Substring(7) drops the leading "SELECT " of Header so TOP 1 can go in: "SELECT h.*,
            // ..." becomes "SELECT TOP 1 h.*, ...". The where text (possibly empty) and the order
            // (ASC or DESC) decide which single complaint by cComplaintCode is taken, and a null
            // row gives null through Load.
            return Load((ComplaintBasicViewData)Db.SelectOne(typeof(ComplaintBasicViewData), "SELECT TOP 1 " + Header.Substring(7) + where + " ORDER BY h.cComplaintCode " + order, values));
        }

        public ComplaintViewData GetComplaint(string oid)
        {
            // A null from SelectOne for an unknown OID makes Load return null.
            return Try(() => Load((ComplaintBasicViewData)Db.SelectOne(typeof(ComplaintBasicViewData), Header + "WHERE h.OID = @p0", oid)));
        }

        public ComplaintViewData GetFirstComplaint()
        {
            // Empty filter with ASC gives the complaint with the lowest cComplaintCode.
            return Try(() => One("", "ASC"));
        }

        public ComplaintViewData GetLastComplaint()
        {
            // Empty filter with DESC gives the complaint with the highest cComplaintCode.
            return Try(() => One("", "DESC"));
        }

        public ComplaintViewData GetNextComplaint(string oid)
        {
            // Gives the smallest code above the given complaint's code. On the last complaint, or
            // for an unknown OID, no row matches.
            return Try(() => One("WHERE h.cComplaintCode > (SELECT cComplaintCode FROM Crm_CusComplaint WHERE OID = @p0)", "ASC", oid));
        }

        public ComplaintViewData GetPrevComplaint(string oid)
        {
            // Gives the greatest code below the given complaint's code. No row matches on the
            // first complaint.
            return Try(() => One("WHERE h.cComplaintCode < (SELECT cComplaintCode FROM Crm_CusComplaint WHERE OID = @p0)", "DESC", oid));
        }

        public ComplaintCourseViewData GetCourse(string oid)
        {
            return Try(() => (ComplaintCourseViewData)Db.SelectOne(typeof(ComplaintCourseViewData), Course + "WHERE cc.OID = @p0", oid));
        }

        /// <summary>The customer with its major contact (address, phone and mail of the complaint).</summary>
        public CustomerContactRefViewData GetMatchCustomer(string cusCode)
        {
            return Try(() => SelsaRo.U8.CRM.BF.Query.CustomerQuery.CustomerAndMajorContact(Db, cusCode));
        }

        /// <summary>The customer's contact with this name.</summary>
        public CustomerContactRefViewData GetMatchContact(string cusCode, string contactName)
        {
            // Needs both the customer code and an exact contact name on a contact of that
            // customer. ContactOID carries the contact's OID beside the customer columns.
            return Try(() => (CustomerContactRefViewData)Db.SelectOne(typeof(CustomerContactRefViewData),
                "SELECT c.*, ct.OID AS ContactOID, ct.cContactCode, ct.cContactName FROM Customer c JOIN Crm_Contact ct ON ct.cCusCode = c.cCusCode " +
                "WHERE c.cCusCode = @p0 AND ct.cContactName = @p1", cusCode, contactName));
        }

        public DepartmentRefViewData GetMatchDepartment(string depCode)
        {
            return Try(() => (DepartmentRefViewData)Db.SelectOne(typeof(DepartmentRefViewData), "SELECT * FROM Department WHERE cDepCode = @p0", depCode));
        }

        public InventoryRefViewData GetMatchInventory(string invCode)
        {
            return Try(() => (InventoryRefViewData)Db.SelectOne(typeof(InventoryRefViewData), "SELECT * FROM Inventory WHERE cInvCode = @p0", invCode));
        }

        /// <summary>The person with this code (of the department, when one is given).</summary>
        public PersonViewData GetMatchPerson(string depCode, string personCode)
        {
            // Parameters go in as @p0 = depCode and @p1 = personCode. A null or empty depCode
            // turns off the department filter. For example, depCode "" with personCode "P1" finds
            // P1 in any department, while depCode "D1" finds P1 only when its cDepCode is D1.
            return Try(() => (PersonViewData)Db.SelectOne(typeof(PersonViewData),
                "SELECT p.*, d.cDepName FROM Person p LEFT JOIN Department d ON d.cDepCode = p.cDepCode WHERE p.cPersonCode = @p1 AND (ISNULL(@p0, '') = '' OR p.cDepCode = @p0)", depCode, personCode));
        }

        /// <summary>A complaint reason of the complaint object (its code) with this code.</summary>
        public ReasonRefViewData GetMatchReason(string objectCode, string code)
        {
            // cReasonKind holds the complaint object's code, so the same reason code under another
            // object is not matched.
            return Try(() => (ReasonRefViewData)Db.SelectOne(typeof(ReasonRefViewData),
                "SELECT * FROM Crm_Reason WHERE cReasonKind = @p0 AND cReasonCode = @p1", objectCode, code));
        }

        /// <summary>The data permissions of the complaint's supervisor over the complaint's customer.</summary>
        public PersonAuthViewData ValidateAuth(ComplaintViewData view)
        {
            // The supervisor's person rows from OpptQueryBF.PersonSql go to
            // OpptQueryBF.PersonAuth, together with the header's code, content, customer,
            // supervisor and creator. A null supervisor is queried as an empty code.
            return Try(() => OpptQueryBF.PersonAuth(this, view.Header.cComplaintCode, view.Header.cComplaintContent,
                view.Header.cCusCode, null, view.Header.cSupervisor, view.Header.cCreator,
                Db.Select(typeof(PersonAuthDetailViewData), OpptQueryBF.PersonSql + "WHERE p.cPersonCode = @p0", view.Header.cSupervisor ?? "")));
        }
    }
}
