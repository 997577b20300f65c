/*
 * Answers job queries against the HR job tables: planned headcount for a job in the session year,
 * the number of job records, a single job entity by code or name, and filtered job lists. Each
 * method opens its own database session and closes it in a finally block. GetJobsByDpt and
 * GetJobsById build a filter clause and delegate to GetJobs. By default GetJobs drops aborted jobs
 * unless their abort date is still after the session date.
 */
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Framework.EM;
using System.Data;
using UFIDA.U8.HR.Framework.Entity;

namespace UFIDA.U8.HR.Framework.Biz
{
    public class JobInfo : BizBase
    {
        /// <summary>
        /// Reads the controlled headcount from hr_om_jobctrl for the session year. A missing row
        /// gives 0, and a value that does not parse as an int throws.
        /// </summary>
        public int GetNumNeed(string job)
        {
            IDbSession dbSession = null;
            try
            {
                dbSession = GetDbSession();
                dbSession.Open();

                string script = string.Format("SELECT ictrlNumber FROM hr_om_jobctrl " +
                    "WHERE cjobCode={0} AND dyear={1}", DataChecker.QuotedStr(job), DataChecker.QuotedStr(UserSession.Year));
                object val = dbSession.GetScalar(script);
                if (val == null)
                {
                    return 0;
                }
                return int.Parse(val.ToString());
            }
            finally
            {
                dbSession.Close();
            }
        }

        /// <summary>
        /// Counts the hr_hi_jobinfo rows that carry this job code.
        /// </summary>
        public int GetNumActual(string job)
        {
            IDbSession dbSession = null;
            try
            {
                dbSession = GetDbSession();
                dbSession.Open();

                string script = string.Format("SELECT COUNT(*) FROM hr_hi_jobinfo WHERE cjobcode = {0}", DataChecker.QuotedStr(job));
                object val = dbSession.GetScalar(script);
                if (val == null)
                {
                    return 0;
                }
                return int.Parse(val.ToString());
            }
            finally
            {
                dbSession.Close();
            }
        }

        public hr_om_job GetJob(string idName)
        {
            IDbSession dbSession = null;
            try
            {
                dbSession = GetDbSession();
                dbSession.Open();

                IEntityManager em = new HREntityManager(dbSession);
                // The same quoted value is matched against both code and name, so a job can be
                // found by either.
                string filter = string.Format("cJobcode = {0} OR vjobname = {0}", DataChecker.QuotedStr(idName));
                return (hr_om_job)em.GetEntity2(typeof(hr_om_job), filter);
            }
            finally
            {
                if (dbSession != null)
                {
                    dbSession.Close();
                }
            }
        }

        public DataTable GetJobs(string filter, bool includeCanceled)
        {
            IDbSession dbSession = null;
            try
            {
                dbSession = GetDbSession();
                dbSession.Open();

                // A null or empty filter becomes 1=1, so the WHERE clause stays valid and matches
                // every row.
                if (DataChecker.ToStr(filter) == "")
                {
                    filter = "1=1";
                }

                // The filter is parenthesised so that an OR inside it, such as the one from
                // GetJobsById, cannot escape the abort condition appended next.
                string script = string.Format("SELECT * FROM hr_om_job WHERE ({0})", filter);
                if (!includeCanceled)
                {
                    // datediff(day, dabortdate, date) is negative only when the session date
                    // precedes dabortdate, so jobs whose abort date is still in the future are
                    // kept.
                    script = string.Format("{0} AND (bisabort = '0' OR bisabort is NULL OR datediff(day,dabortdate,'{1}')<0)", script, this.UserSession.Date);
                }
                script += " ORDER BY cjobcode";
                return dbSession.GetDataTable(script);
            }
            finally
            {
                if (dbSession != null)
                {
                    dbSession.Close();
                }
            }
        }

        public DataTable GetJobsByDpt(string dpt)
        {
            // Prefix match: any department code starting with dpt qualifies.
            string filter = string.Format("cdepcode LIKE {0}", DataChecker.QuotedStr(dpt + "%"));
            return GetJobs(filter, false);
        }

        public DataTable GetJobsById(string id)
        {
            string filter = string.Format("cjobcode LIKE {0} OR vjobname LIKE {0}",DataChecker.LikeStr(id));
            return GetJobs(filter, false);
        }
    }
}
