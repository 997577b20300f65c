/*
 * Builds SQL text that callers use as department filters for an operator. The row filter comes
 * from the row-authorization component. When revoked departments are included,
 * GetDptAuthForOperate returns that filter unchanged, or every department when the filter is
 * empty. Otherwise it narrows the filter, or replaces an empty one, with GetNormalDpt's subquery
 * of departments not revoked before the login date. The shorter overloads fill in the logged-in
 * user and exclude revoked departments.
 */
using System;
using UFIDA.U8.HR.WA.Model;

namespace UFIDA.U8.HR.WA.Biz
{
    /// <summary>
    /// 权限管理
    /// </summary>
    public class Permission : BizBase
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public Permission( Session session ) : base(session)
        {
            MySession = session;
        }

        /// <summary>
        /// 取当前登录用户对部门的数据权限sql
        /// </summary>
        /// <returns>返回sql字符串</returns>
        public string GetDptAuthForOperate()
        {
            //获取当前登录用户的sql结果
            return GetDptAuthForOperate(MySession.GetLoginUserId());
        }

        /// <summary>
        /// 取ocper用户对部门的数据权限sql
        /// </summary>
        /// <param name="oper">操作员</param>
        /// <returns>返回sql字符串</returns>
        public string GetDptAuthForOperate(string oper)
        {
            //获取sql结果
            return GetDptAuthForOperate(oper, false);
        }

        /// <summary>
        /// 取ocper用户对部门的数据权限sql
        /// </summary>
        /// <param name="oper">操作员</param>
        /// <returns>返回sql字符串</returns>
        public string GetDptAuthForOperate(string oper, bool includeDischanged)
        {
            //获取对部门的数据权限
            string auth = GetRowAuth("department", oper);
            //如果包括撤销部门
            if(includeDischanged)
            {
                //并且没有部门权限时
                if(String.IsNullOrEmpty(auth))
                    //本账套的所有部门
                    auth = "select cdepcode from department";
            }
            //不包括撤销部门
            else
            {
                //没有部门权限时
                if(String.IsNullOrEmpty(auth))
                    //获取正常部门控制的sql
                    auth = GetNormalDpt();
                //有数据权限时
                else
                    //增加条件是部门编码简称=正常的部门(不是撤销的部门)
                    auth = String.Format("{0} and cACCode in({1})", auth, GetNormalDpt());
            }
            //返回结果
            return auth;
        }


        /// <summary>
        /// 获取记录权限
        /// </summary>
        /// <param name="table">表名称</param>
        /// <param name="oper">用户</param>
        /// <returns>记录权限过滤条件，权限不受限时返回空字符串</returns>
        public string GetRowAuth( string table , string oper )
        {
            // Initialized with the session's ADO connection string and the operator. A failed init
            // throws with a fixed message instead of returning a filter.
            U8RowAuthsvr.clsRowAuthClass ra = new U8RowAuthsvr.clsRowAuthClass();
            bool r = ra.Init( MySession.GetConnectStrAdo() , oper , true , "" );
            if ( r == false )
            {
                throw new Exception( "获取记录权限时出错!" );
            }
            // Empty text means the operator is not restricted for this table, which
            // GetDptAuthForOperate treats as no department limit.
            string strWhere = ra.GetAuthStringEx( table , "" , "" );
            return DataChecker.ToStr(strWhere);
        }

        /// <summary>
        /// 获取记录权限
        /// </summary>
        /// <param name="table">表名称</param>
        /// <returns>记录权限过滤条件，权限不受限时返回空字符串</returns>
        public string GetRowAuth(string table)
        {
            return GetRowAuth(table, MySession.GetLoginUserId());
        }

        public string GetNormalDpt()
        {
            // The inner query picks departments whose revocation date differs from the placeholder
            // in the literal and lies strictly before the login's current date. The outer query
            // returns every other code. A department revoked on the login date itself has a day
            // difference of 0 and still counts as normal; one revoked the day before gives 1 and
            // is excluded.
            string strsql = "select cdepcode from department where (ddependdate<>'1900-01-01' and datediff(day,ddependdate,'" + MySession.GetLoginCurDate().ToString( "yyyy-MM-dd" ) + "')>0)";
            strsql = String.Format("select cdepcode from department where cdepcode not in({0})", strsql); 
            return strsql;
        }
    }
}
