/*
 * Reads employee data: a filtered list, one person as an entity or as a flat PsnSimpleInfo, head
 * counts, check-in state and the earliest check-in date. Most methods open a session through
 * GetDbSession and close it in finally; GetEmployeeId uses a simple session instead. GetPerson
 * loads entities through an HREntityManager built on its own session. PsnSimpleInfo is the
 * serializable holder filled from the view hr_v_personInfo.
 */
using System;
using System.Data;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Biz
{
    /// <summary>
    /// Every property is a string copied with ToString from one view column; ParentCode holds the
    /// cDepPerson column.
    /// </summary>
    [Serializable]
    public class PsnSimpleInfo
    {
        private string _Code;

        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
        private string _Name;

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Email;

        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        private string _Mobile;

        public string Mobile
        {
            get { return _Mobile; }
            set { _Mobile = value; }
        }
        private string _DepCode;

        public string DepCode
        {
            get { return _DepCode; }
            set { _DepCode = value; }
        }
        private string _DepName;

        public string DepName
        {
            get { return _DepName; }
            set { _DepName = value; }
        }

        private string _JobCode;

        public string JobCode
        {
            get { return _JobCode; }
            set { _JobCode = value; }
        }
        private string _JobName;

        public string JobName
        {
            get { return _JobName; }
            set { _JobName = value; }
        }
        private string _ParentCode;

        public string ParentCode
        {
            get { return _ParentCode; }
            set { _ParentCode = value; }
        }
    }

    public class PsnInfo : BizBase
    {
        /// <summary>
        /// filter and order are inserted as they are after "AND" and "ORDER BY", so both must be
        /// non-empty SQL fragments. For example, filter "1=1" and order "cPsn_Num" end the
        /// statement with "AND 1=1 ORDER BY cPsn_Num".
        /// </summary>
        public DataTable GetPsnList(string filter, string order)
        {
            IDbSession session = null;
            try
            {
                session = GetDbSession();
                session.Open();
                // The RIGHT JOIN keeps every row of hr_v_personInfo even when it has no work-state
                // row; for such people rState, workState and cContent come back null.
                string strSQL = string.Format("SELECT dbo.hr_v_personInfo.*, dbo.hr_mc_workstate.rState AS rState, dbo.HR_CT400.vsimpleName AS workState, dbo.hr_mc_workstate.cContent AS cContent FROM dbo.HR_CT400 INNER JOIN dbo.hr_mc_workstate ON dbo.HR_CT400.ccodeID = dbo.hr_mc_workstate.rState RIGHT JOIN dbo.hr_v_personInfo ON dbo.hr_mc_workstate.cPsn_num = dbo.hr_v_personInfo.cPsn_Num WHERE rcheckinFlag = '1' AND {0} ORDER BY {1}", filter, order);
                return session.GetDataTable(strSQL);
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        public PsnInfo()
        {
        }

        /// <summary>
        /// Maps a user id to a person number through UserHrPersonContro. UserSession.GetUserSession
        /// uses this when the login carries no employee id.
        /// </summary>
        public string GetEmployeeId(string oper)
        {
            string strSQL = string.Format("SELECT cPsn_Num FROM UserHrPersonContro where cUser_Id = {0}", DataChecker.QuotedStr(oper));
            IDbSession session = GetSimpleDbSession();
            object obj = session.GetScalar(strSQL);
            return DataChecker.ToStr(obj);
        }

        /// <summary>
        /// Throws when the person does not exist. Otherwise it fills Position from the current main
        /// job row (blastflag = 1, bPartJob = 0); if there is no such row, Position stays added but
        /// unset.
        /// </summary>
        public hr_hi_person GetPerson(string id)
        {
            IDbSession session = null;
            try
            {
                session = GetDbSession();
                session.Open();
                IEntityManager em = new HREntityManager(session);
                hr_hi_person person = (hr_hi_person)em.GetEntity(typeof(hr_hi_person), id);
                if(person==null)
                {
                    throw new Exception(string.Format("人员编码[{0}]不存在。",id));
                }

                person.Items.Add("Position");
                string filter = string.Format("cpsn_num={0} AND blastflag = 1 AND bPartJob = 0", DataChecker.QuotedStr(id));
                hr_hi_jobInfo jobInfo = (hr_hi_jobInfo)em.GetEntity2(typeof(hr_hi_jobInfo), filter);
                if(jobInfo!=null)
                {
                    person.Position.Value = jobInfo.cjobcode.Value;
                    person.Position.Text = jobInfo.cjobcode.Text;
                }
                return person;
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        /// <summary>
        /// Returns null when the person is missing, unlike Accessory.GetAttachedFile. NULL columns
        /// become "" because DBNull.ToString() returns an empty string.
        /// </summary>
        public PsnSimpleInfo GetPsnSimpleInfo(string id)
        {
            IDbSession session = null;
            try
            {
                session = GetDbSession();
                session.Open();
                #region sql
                string strSQL = "SELECT * FROM hr_v_personInfo WHERE cPsn_Num=" + DataChecker.QuotedStr(id);
                IDataReader reader = session.GetDataReader(strSQL);
                if (reader.Read())
                {
                    PsnSimpleInfo psn = new PsnSimpleInfo();
                    psn.Code = reader["cPsn_Num"].ToString();
                    psn.Name = reader["cPsn_Name"].ToString();
                    psn.DepCode = reader["cDept_Num"].ToString();
                    psn.DepName = reader["cDepName"].ToString();
                    psn.JobCode = reader["cjobcode"].ToString();
                    psn.JobName = reader["vjobName"].ToString();
                    psn.ParentCode = reader["cDepPerson"].ToString();
                    psn.Email = reader["cPsnEmail"].ToString();
                    psn.Mobile = reader["cPsnMobilePhone"].ToString();
                    return psn;
                }
                return null;
                #endregion
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        /// <summary>
        /// Counts every row, or only rows with rcheckinflag = 1 when onlyChecked is true.
        /// </summary>
        public int GetPsnNum(bool onlyChecked)
        {
            IDbSession session = null;
            try
            {
                session = GetDbSession();
                session.Open();
                string strSQL = string.Format("SELECT COUNT(*) FROM hr_hi_person");
                if (onlyChecked)
                {
                    strSQL += " WHERE rcheckinflag = 1";
                }
                object o = session.GetScalar(strSQL);
                return int.Parse(o.ToString());
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        public bool HasChecked(string id)
        {
            IDbSession session = null;
            try
            {
                session = GetDbSession();
                session.Open();
                string strSQL = string.Format("SELECT rcheckinflag FROM hr_hi_person WHERE cpsn_num={0}", DataChecker.QuotedStr(id));
                object o = session.GetScalar(strSQL);
                // A missing person yields null and an unchecked one yields "0"; both give false,
                // and any other value, such as "1", gives true.
                if (o == null || o.ToString()=="0" )
                {
                    return false;
                }
                return true;
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        /// <summary>
        /// Returns the earliest dlastdate among checked-in people, or 9999-12-31 when there are
        /// none.
        /// </summary>
        public DateTime FirstCheckedDate()
        {
            IDbSession session = null;
            try
            {
                session = GetDbSession();
                session.Open();
                string strSQL = string.Format("SELECT TOP 1 dlastdate FROM hr_hi_person where rcheckinflag = 1 order by dlastdate");
                object o = session.GetScalar(strSQL);
                // A NULL dlastdate comes back as DBNull, whose ToString() is "", so it also gets
                // the 9999-12-31 result.
                if (o == null || o.ToString() == "")
                {
                    return Convert.ToDateTime("9999-12-31");
                }
                return Convert.ToDateTime(o);
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }
    }
}
