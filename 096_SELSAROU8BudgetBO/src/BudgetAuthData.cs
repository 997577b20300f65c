/*
 * Holds one login's authorization data: user-level and role-level permission tables, the relation
 * and model lists, and a timestamp. GetAuthData lazily merges the two tables into one cached
 * BudgetAuthTable. GetDataAuthStr lazily turns that merged table, or AuthRelations when both
 * tables are empty, into a cached array of distinct non-blank key values. The caches are filled on
 * first call and never rebuilt, so the setters must run before either method is first used.
 * Because this is a struct, a cache filled through one copy is not seen by another copy.
 */
using System;
using System.Collections;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
    public struct BudgetAuthData : IAuthData
    {
        /// <summary>
        /// Cached result of GetDataAuthStr; null means it has not been computed yet.
        /// </summary>
        private string[] authdatastr;
        /// <summary>
        /// 合并后的授权数据=UserAuthData+UserRoleAuthData
        /// </summary>
        private BudgetAuthTable authdata;
        /// <summary>
        /// 授权登陆完毕时间
        /// </summary>
        private DateTime timestamp;
        /// <summary>
        /// 用户维度授权数据
        /// </summary>
        private IBudgetAuthDataTable userauthdata;
        /// <summary>
        /// 角色维度授权数据
        /// </summary>
        private IBudgetAuthDataTable userroleauthdata;
        /// <summary>
        /// 角色授权模型
        /// </summary>
        ArrayList authrelations;
        /// <summary>
        /// 授权模型
        /// </summary>
        ArrayList auths;

        /// <summary>
        /// 获取数据权限字符串信息
        /// </summary>
        /// <returns></returns>
        public string[] GetDataAuthStr()
        {
            if (authdatastr == null)
            {
                ArrayList arrauth = new ArrayList();
                IBudgetAuthDataTable table;
                // The merged table is read when either the user or role table has rows. If
                // neither has rows, the keys come from AuthRelations instead. A null table
                // throws here unless the user table already has rows.
                if (userauthdata.Rows.Count > 0 || userroleauthdata.Rows.Count > 0)
                {
                    // The merged table is passed the four key column names. Each row of the result
                    // is then read as a SortedList, and every value is taken by index.
                    table = GetAuthData().Distinct(new string[] { "cAuthKey1", "cAuthKey2", "cAuthKey3", "cAuthKey4" });
                    foreach (IBudgetAuthDataRow dr in table.Rows)
                    {
                        SortedList row = (SortedList)(object)dr;
                        for (int i = 0; i < row.Count; i++)
                        {
                            // A value is kept only on first sight and only when it is not blank
                            // after trimming, so order of first appearance is preserved: rows
                            // holding A,B and A,C give A,B,C.
                            if (!arrauth.Contains(row.GetByIndex(i).ToString()) && !row.GetByIndex(i).ToString().Trim().Equals(""))
                                arrauth.Add(row.GetByIndex(i).ToString());
                        }
                    }
                }
                else
                {
                    foreach (AuthRelation dr in authrelations)
                    {
                        if (!arrauth.Contains(dr.RelAuthKey1) && !string.IsNullOrEmpty(dr.RelAuthKey1)) arrauth.Add(dr.RelAuthKey1);
                        if (!arrauth.Contains(dr.RelAuthKey2) && !string.IsNullOrEmpty(dr.RelAuthKey2)) arrauth.Add(dr.RelAuthKey2);
                        if (!arrauth.Contains(dr.RelAuthKey3) && !string.IsNullOrEmpty(dr.RelAuthKey3)) arrauth.Add(dr.RelAuthKey3);
                        if (!arrauth.Contains(dr.RelAuthKey4) && !string.IsNullOrEmpty(dr.RelAuthKey4)) arrauth.Add(dr.RelAuthKey4);
                    }
                }
                // The ArrayList is copied into a string array, which becomes the cached result
                // returned on every later call.
                string[] r = new string[arrauth.Count];
                for (int i = 0; i < arrauth.Count; i++)
                {
                    r[i] = arrauth[i].ToString();
                }
                authdatastr = r;
                arrauth.Clear();
            }
            return authdatastr;
        }


        public IBudgetAuthDataTable GetAuthData()
        {
            // The merge runs once; later changes to UserAuthData or UserRoleAuthData are not
            // reflected because authdata is then non-null.
            if (authdata == null)
            {
                authdata = new BudgetAuthTable();
                BudgetAuthRow datarowauth;
                if (userauthdata != null)
                {
                    foreach (IBudgetAuthDataRow drowp in userauthdata.Rows)
                    {
                        // Every row must really be a BudgetAuthRow; any other row type throws
                        // InvalidCastException here. User rows are added first, then role rows,
                        // with no de-duplication.
                        datarowauth = (BudgetAuthRow)drowp;
                        authdata.Rows.Add(datarowauth);
                    }
                }
                if (userroleauthdata != null)
                {
                    foreach (IBudgetAuthDataRow dr in userroleauthdata.Rows)
                    {
                        datarowauth = (BudgetAuthRow)dr;
                        authdata.Rows.Add(datarowauth);
                    }
                }
            }
            return authdata;
        }

        public DateTime TimeStamp
        {
            get { return timestamp; }
            set { timestamp = value; }
        }

        public IBudgetAuthDataTable UserAuthData
        {
            get { return userauthdata; }
            set { userauthdata = value; }
        }

        public IBudgetAuthDataTable UserRoleAuthData
        {
            get { return userroleauthdata; }
            set { userroleauthdata = value; }
        }

        public ArrayList AuthRelations
        {
            get
            {
                return authrelations;
            }
            set
            {
                authrelations = value;
            }
        }

        public IAuthData Copy()
        {
            // MemberwiseClone is shallow: the copy shares the same tables, lists and cached
            // results by reference rather than duplicating them.
            return (BudgetAuthData)this.MemberwiseClone();
        }

        public ArrayList Auths
        {
            get
            {
                return auths;
            }
            set
            {
                auths = value;
            }
        }

        #region IAuthData 成员

        public int AuthCount
        {
            // Auths must be set first; reading this while it is null throws
            // NullReferenceException.
            get { return Auths.Count; }
        }

        #endregion
    }

}
