/*
 * Looks up production-order header ids for stepping through the audit list: first, last, previous
 * and next. Each public lookup can fetch data-permission values, copies the user and department
 * strings into six stored-procedure parameters, and runs a named command of SQLCMOrder. The
 * lookups differ only in @v_SelType (1 first, 2 previous, 3 next, 4 last), the anchor id and the
 * command name. The IDataNavigateDAC members forward to these lookups with permission control
 * switched on, so a navigator works with ids that box an int.
 */
using System;
using System.Collections;

using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;

namespace SelsaRo.U8.MO.DAC
{
    public class AuditMoDataNavigate : DACObject, IDataNavigateDAC
    {
        /// <summary>
        /// DataNavigatetor中使用的
        /// 取得生产订单审核列表中的第一条生产订单表头Id
        /// </summary>
        /// <returns>生产订单表头Id</returns>
        public int GetAuditFirstMoId(bool dataAuthControl)
        {
            Hashtable htPars = null;
            if (dataAuthControl)
            {
                // With permission control on, htPars holds the permission values and is also
                // handed to the execute call below. When it is off, htPars stays null and the
                // procedure receives empty user and department strings.
                htPars = MOAuthInWhereGetter.GetAuthControl(htPars, this, EnumAuthControlType.MomAuth);
            }
            ExecuteParameters ps = new ExecuteParameters();
            string cuser = ""; string cdepart = "";
            if (htPars!=null)
            {
                    cuser =Convert.ToString(htPars["User"]);
                    cdepart = Convert.ToString(htPars["Department"]);
                }
            // First and last have no anchor record, so the id is sent as 0.
            ps.Add("@v_MoId", 0);
            // Order type 1 and status "OP" are fixed for every lookup in this class; the
            // repair-order audit navigator sends type 2 with the same status.
            ps.Add("@v_OrdType", 1);//普通订单
            ps.Add("@v_status", "OP");
            ps.Add("@v_SelType", 1);
            ps.Add("@v_str1", cuser);
            ps.Add("@v_str2", cdepart);
            object a = _ExecuteNonQuery("MO", "SQLCMOrder", "AuditFirstMoId",
                EnumSqlFunctionType.StoredProcedure, ps, htPars);
            // A null result is reported as -1, so callers must read -1 as "no order" rather than
            // as an id.
            if (a == null)
            {
                return -1;
            }
            return (int)a;
        }

        /// <summary>
        /// DataNavigatetor中使用的
        /// 取得生产订单审核列表中最后一笔生产订单表头Id
        /// </summary>
        /// <returns>生产订单表头Id</returns>
        public int GetAuditLastMoId(bool dataAuthControl)
        {
            Hashtable htPars = null;
            if (dataAuthControl)
            {
                htPars = MOAuthInWhereGetter.GetAuthControl(htPars, this, EnumAuthControlType.MomAuth);
            }
            ExecuteParameters ps = new ExecuteParameters();
            string cuser = ""; string cdepart = "";
            if (htPars!=null)
            {
                    cuser =Convert.ToString(htPars["User"]);
                    cdepart = Convert.ToString(htPars["Department"]);
                }
            ps.Add("@v_MoId", 0);
            ps.Add("@v_OrdType", 1);//普通订单
            ps.Add("@v_status", "OP");
            ps.Add("@v_SelType", 4);
            ps.Add("@v_str1", cuser);
            ps.Add("@v_str2", cdepart);

            object a = _ExecuteNonQuery("MO", "SQLCMOrder", "AuditLastMoId",
                EnumSqlFunctionType.StoredProcedure, ps, htPars);
            if (a == null)
            {
                return -1;
            }
            return (int)a;
        }
        /// <summary>
        /// DataNavigatetor中使用的
        /// 取得生产订单审核列表中比指定的moId小的最大的MoId
        /// </summary>
        /// <returns>生产订单表头Id</returns>
        public int GetAuditPrevMoId(int moId, bool dataAuthControl)
        {
            Hashtable htPars = null;
            if (dataAuthControl)
            {
                htPars = MOAuthInWhereGetter.GetAuthControl(htPars, this, EnumAuthControlType.MomAuth);
            }
            ExecuteParameters ps = new ExecuteParameters();
            string cuser = ""; string cdepart = "";
            if (htPars!=null)
            {
                    cuser =Convert.ToString(htPars["User"]);
                    cdepart = Convert.ToString(htPars["Department"]);
                }
            // The caller's current header id is the anchor; step type 2 asks for the largest id
            // below it.
            ps.Add("@v_MoId", moId);
            ps.Add("@v_OrdType", 1);//普通订单
            ps.Add("@v_status", "OP");
            ps.Add("@v_SelType", 2);
            ps.Add("@v_str1", cuser);
            ps.Add("@v_str2", cdepart);

            object a = _ExecuteNonQuery("MO", "SQLCMOrder", "AuditPrevMoId",
                EnumSqlFunctionType.StoredProcedure, ps, htPars);
            if (a == null)
            {
                return -1;
            }
            return (int)a;
        }

        /// <summary>
        /// DataNavigatetor中使用的
        /// 取得生产订单审核列表中比指定的moId大的最小的MoId
        /// </summary>
        /// <returns>生产订单表头Id</returns>
        public int GetAuditNextMoId(int moId, bool dataAuthControl)
        {
            Hashtable htPars = null;
            if (dataAuthControl)
            {
                htPars = MOAuthInWhereGetter.GetAuthControl(htPars, this, EnumAuthControlType.MomAuth);
            }
            ExecuteParameters ps = new ExecuteParameters();
            string cuser = ""; string cdepart = "";
            if (htPars!=null)
            {
                    cuser =Convert.ToString(htPars["User"]);
                    cdepart = Convert.ToString(htPars["Department"]);
                }
            ps.Add("@v_MoId", moId);
            ps.Add("@v_OrdType", 1);//普通订单
            ps.Add("@v_status", "OP");
            // Step type 3 asks for the smallest id above the anchor.
            ps.Add("@v_SelType", 3);
            ps.Add("@v_str1", cuser);
            ps.Add("@v_str2", cdepart);
            object a = _ExecuteNonQuery("MO", "SQLCMOrder", "AuditNextMoId",
                EnumSqlFunctionType.StoredProcedure, ps, htPars);
            if (a == null)
            {
                return -1;
            }
            return (int)a;
        }


        #region IDataNavigateDAC 成员

        /// <summary>
        /// Navigator entry points always pass true, so they apply data permissions; to browse
        /// without them, call the public lookups with false.
        /// </summary>
        object IDataNavigateDAC.GetFirstId()
        {
            return this.GetAuditFirstMoId(true);
        }

        object IDataNavigateDAC.GetLastId()
        {
            return this.GetAuditLastMoId(true);
        }

        object IDataNavigateDAC.GetNextId(object id)
        {
            // The id is unboxed with (int), so it must be a boxed int: a null id throws
            // NullReferenceException and any other boxed type throws InvalidCastException.
            return this.GetAuditNextMoId((int)id, true);
        }

        object IDataNavigateDAC.GetPrevId(object id)
        {
            return GetAuditPrevMoId((int)id, true);
        }

        #endregion
    }
}
