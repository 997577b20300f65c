/*
 * Looks up repair-order header ids for stepping through the audit list, with the same pattern as
 * the production-order audit navigator but sending order type 2 and running commands of
 * SQLCRemOrder. Each lookup fills six stored-procedure parameters, with @v_SelType choosing the
 * step (1 first, 2 previous, 3 next, 4 last), and turns a null result into -1. Permission values
 * come from MOAuthInWhereGetter for the first id and from the base class's
 * _AddDataAuthControlParams for the other three, so a change to permission handling has to be made
 * in both places.
 */
using System;
using System.Collections;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;

namespace SelsaRo.U8.MO.DAC
{
    public class AuditRemOrderDataNavigate : DACObject, IDataNavigateDAC
    {
      /// <summary>
        /// DataNavigatetor中使用的
        /// 取得维修工单审核列表中的第一条维修工单表头Id
        /// </summary>
        /// <returns>维修工单表头Id</returns>
        public int GetAuditFirstMoId(bool dataAuthControl)
        {
            Hashtable htPars = null;
            if (dataAuthControl)
            {
                // Only this lookup builds permissions with MOAuthInWhereGetter and the MomAuth
                // control type. Both sources are read below through the same User and Department
                // keys.
                htPars = MOAuthInWhereGetter.GetAuthControl(htPars, this, EnumAuthControlType.MomAuth);
            }
            ExecuteParameters ps = new ExecuteParameters();
            string cuser = ""; string cdepart = "";
            if (htPars!=null)
            {
                    cuser =Convert.ToString(htPars["User"]);
                    cdepart = Convert.ToString(htPars["Department"]);
                }
            // No anchor is needed for the first id, so 0 is sent.
            ps.Add("@v_MoId", 0);
            ps.Add("@v_OrdType", 2);//维修订单
            ps.Add("@v_status", "OP");
            ps.Add("@v_SelType", 1);
            ps.Add("@v_str1", cuser);
            ps.Add("@v_str2", cdepart);
            
            // htPars goes to the execute call as well, and is null when permission control is off.
            object a = _ExecuteNonQuery("MO", "SQLCRemOrder", "AuditFirstMoId",
                EnumSqlFunctionType.StoredProcedure, ps, htPars);
            if (a == null)
            {
                // -1 signals that no repair order came back.
                return -1;
            }
            return (int)a;
        }

        /// <summary>
        /// DataNavigatetor中使用的
        /// 取得维修工单审核列表中最后一笔维修工单表头Id
        /// </summary>
        /// <returns>维修工单表头Id</returns>
        public int GetAuditLastMoId(bool dataAuthControl)
        {
            Hashtable htPars = null;
            if (dataAuthControl)
            {
                // The table returned here replaces the null htPars; if it is null, user and
                // department stay empty strings.
                htPars = base._AddDataAuthControlParams(htPars);
            }
            ExecuteParameters ps = new ExecuteParameters();
            string cuser = ""; string cdepart = "";
            if (htPars!=null)
            {
                    cuser =Convert.ToString(htPars["User"]);
                    cdepart = Convert.ToString(htPars["Department"]);
                }
            ps.Add("@v_MoId", 0);
            ps.Add("@v_OrdType", 2);//维修订单
            ps.Add("@v_status", "OP");
            ps.Add("@v_SelType", 4);
            ps.Add("@v_str1", cuser);
            ps.Add("@v_str2", cdepart);

            object a = _ExecuteNonQuery("MO", "SQLCRemOrder", "AuditLastMoId",
                EnumSqlFunctionType.StoredProcedure, ps, htPars);
            if (a == null)
            {
                return -1;
            }
            return (int)a;
        }
        /// <summary>
        /// DataNavigatetor中使用的
        /// 取得维修工单审核列表中比指定的moId小的最大的MoId
        /// </summary>
        /// <returns>维修工单表头Id</returns>
        public int GetAuditPrevMoId(int moId, bool dataAuthControl)
        {
            Hashtable htPars = null;
            if (dataAuthControl)
            {
                htPars = base._AddDataAuthControlParams(htPars);
            }
            ExecuteParameters ps = new ExecuteParameters();
            string cuser = ""; string cdepart = "";
            if (htPars!=null)
            {
                    cuser =Convert.ToString(htPars["User"]);
                    cdepart = Convert.ToString(htPars["Department"]);
                }
            // The given id anchors the search; step 2 asks for the largest id below it.
            ps.Add("@v_MoId", moId);
            ps.Add("@v_OrdType", 2);//维修订单
            ps.Add("@v_status", "OP");
            ps.Add("@v_SelType", 2);
            ps.Add("@v_str1", cuser);
            ps.Add("@v_str2", cdepart);

            object a = _ExecuteNonQuery("MO", "SQLCRemOrder", "AuditPrevMoId",
                EnumSqlFunctionType.StoredProcedure, ps, htPars);
            if (a == null)
            {
                return -1;
            }
            return (int)a;
        }

        /// <summary>
        /// DataNavigatetor中使用的
        /// 取得维修工单审核列表中比指定的moId大的最小的MoId
        /// </summary>
        /// <returns>维修工单表头Id</returns>
        public int GetAuditNextMoId(int moId, bool dataAuthControl)
        {
            Hashtable htPars = null;
            if (dataAuthControl)
            {
                htPars = base._AddDataAuthControlParams(htPars);
            }
            ExecuteParameters ps = new ExecuteParameters();
            string cuser = ""; string cdepart = "";
            if (htPars!=null)
            {
                    cuser =Convert.ToString(htPars["User"]);
                    cdepart = Convert.ToString(htPars["Department"]);
                }
            ps.Add("@v_MoId", moId);
            ps.Add("@v_OrdType", 2);//维修订单
            ps.Add("@v_status", "OP");
            // Step 3 asks for the smallest id above the given anchor.
            ps.Add("@v_SelType", 3);
            ps.Add("@v_str1", cuser);
            ps.Add("@v_str2", cdepart);
            object a = _ExecuteNonQuery("MO", "SQLCRemOrder", "AuditNextMoId",
                EnumSqlFunctionType.StoredProcedure, ps, htPars);
            if (a == null)
            {
                return -1;
            }
            return (int)a;
        }
        #region IDataNavigateDAC 成员

        /// <summary>
        /// The navigator path always passes true for permission control.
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
            // (int)id unboxes, so only boxed int ids are accepted and anything else throws.
            return this.GetAuditNextMoId((int)id, true);
        }

        object IDataNavigateDAC.GetPrevId(object id)
        {
            return GetAuditPrevMoId((int)id, true);
        }

        #endregion

    }
}
