/*
 * Builds SQL subqueries that limit departments and employees to what an operator may see, and
 * manages task authorisations for the session. Row authority strings come from clsRowAuthClass and
 * are cached per instance under operator_table; menu authority goes into MemoryCache.Instance().
 * The department methods combine row authority with a filter that drops departments whose
 * ddependdate precedes UserSession.Date, with GetDptRuled's subtree of the session person's own
 * department, or with both. Apply and Realease record task ids in authList so RealeaseAll can undo
 * whatever is still held. Err carries the reason whenever these or IsDemoExpire report failure.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

using UFIDA.U8.HR.Framework.DbAccess;

using U8RowAuthsvr;

namespace UFIDA.U8.HR.Framework.Biz
{
    public class Permission : BizBase
    {
        public Permission()
        {
            authList = new ArrayList();
            cache = new MemoryCache();
        }

        private string _Err;

        public string Err
        {
            get { return _Err; }
            set { _Err = value; }
        }

        public string GetRowAuth(string table, string oper)
        {
            // The cache key is operator and table joined by an underscore; an empty result is
            // cached too, so each pair is fetched once per Permission instance.
            string sql=oper+"_"+table;
            if (!cache.Contains(sql))
            {
                CheckUserSession();
                U8RowAuthsvr.clsRowAuthClass t = new U8RowAuthsvr.clsRowAuthClass();
                string s_conn = this.UserSession.ConnectionString;
                // clsRowAuthClass.Init receives an OLE DB connection string, so a provider is
                // prefixed when the session string has none; IndexOf is case-sensitive, so a
                // lowercase "provider" still gets the prefix.
                if (s_conn.IndexOf("Provider") == -1)
                {
                    s_conn = "Provider=SQLOLEDB.1;" + s_conn;
                }
                bool flag = t.Init(s_conn, oper, true, "");
                if (!flag)
                {
                    throw new BizException("获取记录权限时出错!");
                }
                string st = t.GetAuthStringEx(table, "", "");
                cache.Add(sql, st);
            }
            return DataChecker.ToStr(cache.GetValue(sql));
        }
        public string GetRowAuth(string table)
        {
            return this.GetRowAuth(table, UserSession.Operator);
        }

        public string GetDptAuthForOperate()
        {
            return this.GetDptAuthForOperate(UserSession.Operator);
        }

        public string GetDptAuthForOperate(string oper)
        {
            return this.GetDptAuthForOperate(oper, false);
        }

        /// <summary>
        /// An empty row authority means no restriction: with includeDischanged it returns every
        /// department code, otherwise only those whose ddependdate does not precede the session
        /// date. A non-empty authority is returned as is, or, when includeDischanged is false,
        /// extended with an AND on cACCode, so the GetAuthStringEx text must accept that extra
        /// condition.
        /// </summary>
        public string GetDptAuthForOperate(string oper, bool includeDischanged)
        {
            CheckUserSession();
            string sst = this.GetRowAuth("department", oper);
            if (includeDischanged)
            {
                if (string.IsNullOrEmpty(sst))
                {
                    sst = "select cdepcode from department";
                }
            }
            else
            {
                if (string.IsNullOrEmpty(sst))
                {
                    sst = GetNormalDpt();
                }
                else
                {
                    sst = string.Format("{0} and cACCode in({1})", sst, GetNormalDpt());
                }
            }
            return sst;
        }

        public string GetDptAndSuperAuthForOperate(string oper, bool includeDischanged)
        {
            CheckUserSession();
            // CHARINDEX(A.cdepcode, B.cdepcode) = 1 holds when A's code is a prefix of B's, so
            // each allowed department brings in itself and its ancestors by code: B "0102" yields
            // A "01" and "0102".
            string authForOper = string.Format("select distinct A.cdepcode from department A,  department B where CHARINDEX(A.cdepcode, B.cdepcode) =1 and B.cdepcode in ({0})", GetDptAuthForOperate(oper, includeDischanged));
            if (!includeDischanged)
            {
                // Ancestors whose ddependdate precedes the session date are dropped as well.
                authForOper = string.Format("{0} and A.cdepcode in ({1})", authForOper, GetNormalDpt());
            }
            return authForOper;
        }
        public string GetDptAndSuperAuthForOperate(string oper) {
            return GetDptAndSuperAuthForOperate(oper, false);
        }



        public string GetNormalDpt()
        {
            // A department counts as ended only when ddependdate differs from the fixed value in
            // the query and lies at least one day before UserSession.Date; one dated on the
            // session date itself, or with a null ddependdate, stays in the normal list.
            string dischandsdpt = "select cdepcode from department where (ddependdate<>'1900-01-01' and datediff(day,ddependdate,'" + UserSession.Date + "')>0)";
            return string.Format("select cdepcode from department where cdepcode not in({0})", dischandsdpt);
        }


        public string GetEmpAuthForOperate(string oper, bool includeDischanged)
        {
            CheckUserSession();
            string dptAuth = GetDptAuthForOperate(oper, includeDischanged);
            // Only persons with rcheckinflag 1 are returned, unlike GetEmpAuth.
            return string.Format("SELECT cpsn_num FROM hr_hi_person WHERE rcheckinflag = 1 and cdept_num IN ({0})", dptAuth);
        }

        public string GetEmpAuthForOperate(string oper)
        {
            return GetEmpAuthForOperate(oper, false);
        }
        public string GetEmpAuthForOperate()
        {
            return GetEmpAuthForOperate(UserSession.Operator);
        }

        /// <summary>
        /// Uses the session operator. With no row authority, every department not ended by the
        /// session date is allowed. Otherwise the allowed departments plus all their descendants,
        /// minus ended ones, are unioned with the session person's own department subtree, which is
        /// not date-filtered.
        /// </summary>
        public string GetDptAuth()
        {
            CheckUserSession();
            string result = "";
            string dischandsdept = "select cdepcode from department where (ddependdate<>'1900-01-01' and datediff(day,ddependdate,'" + UserSession.Date + "')>0)";
            string dptAuth = GetRowAuth("department");
            if ((dptAuth == null) || (dptAuth == string.Empty))
            {
                result = string.Format("select cdepcode from department where cdepcode not in({0})", dischandsdept);
            }
            else
            {
                string rule = GetDptRuled();
                result = string.Format("SELECT A.cdepcode FROM [Department] A, [Department] B WHERE A.cdepcode like B.cdepcode + '%' "
                                            + "and B.cdepcode in ({0}) and A.cdepcode not in ({1})", dptAuth, dischandsdept);
                result = string.Format("({0}) union ({1})", result, rule);
            }
            return result;
        }

        /// <summary>
        /// Works like GetDptAuth but keeps departments regardless of ddependdate.
        /// </summary>
        public string GetAllDptAuth()
        {
            CheckUserSession();
            string result = "";
            string dptAuth = GetRowAuth("department");
            if ((dptAuth == null) || (dptAuth == string.Empty))
            {
                result = string.Format("select cdepcode from department");
            }
            else
            {
                string rule = GetDptRuled();
                result = string.Format("SELECT A.cdepcode FROM [Department] A, [Department] B WHERE A.cdepcode like B.cdepcode + '%' "
                                            + "and B.cdepcode in ({0})", dptAuth);
                result = string.Format("({0}) union ({1})", result, rule);
            }
            return result;
        }


        /// <summary>
        /// user is compared with cpsn_num, so it must be a person number; the result is that
        /// person's department and every department whose code starts with it. If the person has no
        /// row, B.cdepcode = NULL matches nothing.
        /// </summary>
        public string GetDptRuled(string user)
        {
            CheckUserSession();
            return string.Format("SELECT A.cdepcode FROM [Department] A, [Department] B WHERE A.cdepcode like B.cdepcode + '%' "
            + "and B.cdepcode = (select hr_hi_person.cdept_num from hr_hi_person where cpsn_num ={0})", DataChecker.QuotedStr(user));
        }

        public string GetDptRuled()
        {
            return GetDptRuled(this.UserSession.User);
        }


        public string GetEmpAuth()
        {
            CheckUserSession();
            string dptStr = GetDptAuth();
            // Employees are not filtered by rcheckinflag here.
            return string.Format("SELECT cpsn_num FROM hr_hi_person WHERE cdept_num IN ({0})", dptStr);
        }

        /// <summary>
        /// Either returns true or throws BizException. It throws when the account has no start date
        /// for the subsystem in the iYear 9999 row, or when that date is later than the session
        /// date. The message names the subsystem, which needs a further query.
        /// </summary>
        public bool CheckSubSysIsEnabled(string subId)
        {
            IDbSession s=null;
            try
            {
                s = GetDbSession();
                s.Open();
                string sql = string.Format("SELECT dsuboridate FROM ufsystem..ua_account_sub WHERE cacc_id={0} AND csub_id={1} AND iYear=9999", DataChecker.QuotedStr(UserSession.Account), DataChecker.QuotedStr(subId));
                object o = s.GetScalar(sql);
                if (o==null || o==DBNull.Value)
                {
                    string subName = GetSubSysName(subId);
                    throw new BizException(string.Format("子系统【{0}】还没有启用。", subName));
                }
                if (Convert.ToDateTime(o)>Convert.ToDateTime(UserSession.Date))
                {
                    string subName = GetSubSysName(subId);
                    throw new BizException(string.Format("登录日期早于子系统【{0}】的启用日期。", subName));
                }
                return true;
            }
            finally
            {
                s.Close();
            }
        }

        private string GetSubSysName(string subId)
        {
            IDbSession s =null;
            try
            {
                s = GetDbSession();
                s.Open();
                // Only the zh-cn name is read; an unknown subsystem id raises BizException instead
                // of returning a name.
                string sql = string.Format("SELECT cSub_Name FROM [UFSystem]..[ua_subsys_base] WHERE csub_Id = {0} AND localeid='zh-cn'", DataChecker.QuotedStr(subId));
                object o = s.GetScalar(sql);
                if (o == null)
                {
                    throw new BizException(string.Format("不存在编码为【{0}】的子系统。", subId));
                }
                return o.ToString();
            }
            finally
            {
                s.Close();
            }
        }
        private ArrayList authList;
        private ICache cache;
        /// <summary>
        /// Unlike GetRowAuth, results are stored by bare menu id in the cache from
        /// MemoryCache.Instance() rather than in this instance's cache.
        /// </summary>
        public string GetMenuAuth(string menuId)
        {
            ICache c = MemoryCache.Instance();
            if (!c.Contains(menuId)) 
            {
                string sql = string.Format("SELECT cAuth_Id FROM [UFSystem].[dbo].[UA_Menu] where cMenu_Id={0}", DataChecker.QuotedStr(menuId));
                IDbSession s = GetSimpleDbSession();
                string st = s.GetScalar(sql).ToString();
                c.Add(menuId, st);
            }
             return c.GetValue(menuId).ToString();
        }

        /// <summary>
        /// When IsControledByZJ is set and authId is not blank, Product.IsJZ returning true blocks
        /// everything and sets Err. authId is a comma list: blank entries and ids already in
        /// authList are skipped, and every other id is applied with TaskExec(id, -1, year). The
        /// first failure copies CsLogin.ShareString to Err, clears the login error and returns
        /// false, leaving ids applied earlier in the same call in authList. For example, "A, B"
        /// with A already held executes only B.
        /// </summary>
        public bool Apply(string authId, bool IsControledByZJ)
        {
            if (IsControledByZJ && (authId.Trim() != ""))
            {
                Product p = new Product();
                p.UserSession = this.UserSession;
                if (p.IsJZ())
                {
                    Err = "已经年结，不允许进行该项操作。";
                    return false;
                }
            }
            
            string[] auths = authId.Split(',');
            foreach (string s in auths)
            {
                string s1=s.Trim();
                if (s1 == "" || authList.Contains(s1)) 
                {
                    continue;
                }                
                bool ret = this.UserSession.CsLogin.TaskExec(s1, -1, short.Parse(UserSession.Year));
                if (ret)
                {
                    authList.Add(s1);
                }
                else
                {
                    Err = this.UserSession.CsLogin.ShareString;
                    this.UserSession.CsLogin.ClearError();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Passes true, so the IsJZ check runs.
        /// </summary>
        public bool Apply(string authId)
        {
            return Apply(authId, true);
        }

        /// <summary>
        /// Mirrors Apply with TaskExec flag 0. Only ids present in authList are released, so an id
        /// never applied through this instance is skipped, and the loop stops at the first failure.
        /// </summary>
        public bool Realease(string authId)
        {
            string[] auths = authId.Split(',');
            foreach (string s in auths)
            {
                string s1=s.Trim();
                if (s1 == "" || !authList.Contains(s1))
                {
                    continue;
                }
                bool ret = this.UserSession.CsLogin.TaskExec(s1, 0, short.Parse(UserSession.Year));
                if (ret)
                {
                    authList.Remove(s1);
                }
                else
                {
                    Err = this.UserSession.CsLogin.ShareString;
                    this.UserSession.CsLogin.ClearError();
                    return false;
                }
            }
            return true;
        }

        public bool RealeaseAll()
        {
            // Iterates over a copy because removing from an ArrayList while enumerating it throws
            // InvalidOperationException.
            ArrayList reverse=new ArrayList();
            foreach (string str in authList)
            {
                reverse.Add(str);
            }
            foreach (string s in reverse)
            {
                // Stops at the first failure; ids not yet released stay in authList for a later
                // call.
                bool ret=UserSession.CsLogin.TaskExec(s, 0, short.Parse(UserSession.Year));
                if (ret)
                {
                    authList.Remove(s);
                }
                else
                {
                    Err = this.UserSession.CsLogin.ShareString;
                    this.UserSession.CsLogin.ClearError();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only a subsystem reported by IsDemoToSubSystem can expire. More than 20 persons from
        /// GetPsnNum(true), or more than 90 whole days from FirstCheckedDate to the session date,
        /// returns true with Err set: 91 days expires, 90 does not.
        /// </summary>
        public bool IsDemoExpire(string subId)
        {
            if (UserSession.BsLogin.IsDemoToSubSystem(UserSession.BsLogin.userToken, subId))
            {
                PsnInfo pi = new PsnInfo();
                pi.UserSession = this.UserSession;
                if (pi.GetPsnNum(true) > 20)
                {
                    Err = "您使用的是试用版，人员个数已经超出了20人的限制。";
                    return true;
                }
                DateTime start = Convert.ToDateTime(UserSession.Date);
                DateTime firstDate = pi.FirstCheckedDate();
                TimeSpan span = start - firstDate;
                if (span.Days > 90)
                {
                    Err = "您使用的是试用版，使用时间已经超出了90天的限制。";
                    return true;
                }
            }
            return false;
        }


    }
}
