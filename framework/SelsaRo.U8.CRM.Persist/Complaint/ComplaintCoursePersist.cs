using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.DO.Complaint;

namespace SelsaRo.U8.CRM.Persist.Complaint
{
    /// <summary>The handling course of a complaint (Crm_ComplaintCourse), in the order it was recorded.</summary>
    public class ComplaintCoursePersist : EntityPersist<ComplaintCourseData>
    {
        private const string Order = " ORDER BY dbCourseTime {0}, OID {0}";

        public ComplaintCoursePersist(CalledContext context)
            : base(context, "Crm_ComplaintCourse", "CusComplaintID")
        {
        }

        private ComplaintCourseData First(string sql, params object[] values)
        {
            DataTable rows = Query(sql, values);
            return rows.Rows.Count == 0 ? null : (ComplaintCourseData)SelsaRo.U8.CRM.Framework.Entity.EntityBroker.PopulateEntity(typeof(ComplaintCourseData), rows.Rows[0]);
        }

        /// <summary>The complaint's latest step; null when it has none.</summary>
        public ComplaintCourseData LoadLast(string complaintId)
        {
            return First("SELECT TOP 1 * FROM Crm_ComplaintCourse WHERE CusComplaintID = @p0" + string.Format(Order, "DESC"), complaintId);
        }

        /// <summary>The step after this one; null when it is the last.</summary>
        public ComplaintCourseData LoadNextByID(string complaintId, string oid)
        {
            return First("SELECT TOP 1 c.* FROM Crm_ComplaintCourse c JOIN Crm_ComplaintCourse me ON me.OID = @p1 " +
                "WHERE c.CusComplaintID = @p0 AND (c.dbCourseTime > me.dbCourseTime OR (c.dbCourseTime = me.dbCourseTime AND c.OID > me.OID))" +
                string.Format(Order, "ASC").Replace("dbCourseTime", "c.dbCourseTime").Replace("OID {", "c.OID {"), complaintId, oid);
        }

        /// <summary>The step before this one; null when it is the first.</summary>
        public ComplaintCourseData LoadPrevByID(string complaintId, string oid)
        {
            return First("SELECT TOP 1 c.* FROM Crm_ComplaintCourse c JOIN Crm_ComplaintCourse me ON me.OID = @p1 " +
                "WHERE c.CusComplaintID = @p0 AND (c.dbCourseTime < me.dbCourseTime OR (c.dbCourseTime = me.dbCourseTime AND c.OID < me.OID))" +
                string.Format(Order, "DESC").Replace("dbCourseTime", "c.dbCourseTime").Replace("OID {", "c.OID {"), complaintId, oid);
        }

        /// <summary>The latest step before this one whose state has this code (ComplaintCourseState base code).</summary>
        public ComplaintCourseData LoadPrevByType(string complaintId, string oid, string stateCode)
        {
            return First("SELECT TOP 1 c.* FROM Crm_ComplaintCourse c JOIN Crm_ComplaintCourse me ON me.OID = @p1 " +
                "JOIN Crm_BaseCode b ON b.ID = c.bcCourseStateID AND b.cCode = @p2 " +
                "WHERE c.CusComplaintID = @p0 AND (c.dbCourseTime < me.dbCourseTime OR (c.dbCourseTime = me.dbCourseTime AND c.OID < me.OID))" +
                string.Format(Order, "DESC").Replace("dbCourseTime", "c.dbCourseTime").Replace("OID {", "c.OID {"), complaintId, oid, stateCode);
        }
    }
}
