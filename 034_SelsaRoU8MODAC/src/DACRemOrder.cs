/*
 * Loads, saves and navigates repair orders. Retrieval fills one order's header, repair details
 * and, optionally, allocation tables into a DataSet by MoId. Save sets identity values on those
 * four tables and persists them in two passes. Navigation goes through two private helpers, one
 * anchored on an id and one on an order code. They send order type "2", a status ("NA" plain, "OP"
 * audit) and a step code (0 current, 1 first, 2 previous, 3 next, 4 last), and map results below 1
 * to -1.
 */
using System;
using System.Data;
using System.Collections;

using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;

namespace SelsaRo.U8.MO.DAC
{
    /// <summary>
    /// 维修工单数据访问类
    /// </summary>
    public class DACRemOrder : DACObject, IDataNavigateDAC
    {

        /// <summary>
        /// 加载维修工单信息
        /// </summary>
        /// <param name="doObj">DataSet数据</param>
        /// <param name="id">工单ID</param>
        /// <returns>加载成功记录数</returns>
        public int RetrieveById(DataSet doObj, int id)
        {
            // One parameter set is shared by every fill, so all tables are keyed on the same
            // @MoId.
            ExecuteParameters ps = new ExecuteParameters();
            ps.Add("@MoId", id);
           // 加载维修工单表头
            int rtn = _Fill(doObj, "Order",
                 "MO", "SQLCMom", "Order",
                 EnumSqlFunctionType.Table, ps);

            // 加载维修工单子件
            _Fill(doObj, "RemOrderDetails", "MO", "SQLCRemOrder",
                "RemOrderDetails", EnumSqlFunctionType.Table, ps);

            // The allocation and substitute-allocation tables use the DataSet function type and
            // SQLCMom commands, not SQLCRemOrder.
            _Fill(doObj, "MoAllocates", "MO", "SQLCMom", "SelectMoAllocates_All",
                EnumSqlFunctionType.DataSet, ps);
            _Fill(doObj, "MoAllocateSubs", "MO", "SQLCMom", "SelectMoAllocateSubs_All",
                EnumSqlFunctionType.DataSet, ps);
            return rtn;
        }

        /// <summary>
        /// 加载维修工单信息不需要加载配套信息
        /// </summary>
        /// <param name="doObj">DataSet数据</param>
        /// <param name="id">工单ID</param>
        /// <returns>加载成功记录数</returns>
        public int RetrieveWithoutAllocatesById(DataSet doObj, int id)
        {
            ExecuteParameters ps = new ExecuteParameters();
            ps.Add("@MoId", id);
            // Same header and detail fills as RetrieveById, leaving out MoAllocates and
            // MoAllocateSubs.
            int rtn = _Fill(doObj, "Order",
                                "MO", "SQLCMom", "Order",
                                EnumSqlFunctionType.Table, ps);

            _Fill(doObj, "RemOrderDetails", "MO", "SQLCRemOrder",
                "RemOrderDetails", EnumSqlFunctionType.Table, ps);
            return rtn;
        }

        //根据传入的moId相应得到当前moId,第一条工单，前一条工单，后一条工单
        private int __GetMoId(int moId, string orderStatus, int navFlag, bool dataAuthControl)
        {
            Hashtable htPars = null;
            if (dataAuthControl)
            {
                // With permission control on, htPars holds the permission values and is also
                // passed to the execute call; otherwise user and department go as empty strings.
                htPars = MOAuthInWhereGetter.GetAuthControl(htPars, this, EnumAuthControlType.MomAuth);
            }
            ExecuteParameters ps = new ExecuteParameters();
            string cuser = string.Empty;
            string cdepart = string.Empty;
            if (htPars!=null)
            {
                    cuser =Convert.ToString(htPars["User"]);
                    cdepart = Convert.ToString(htPars["Department"]);
            }
            ps.Add("@v_MoId", moId);
            // Order type goes as the string "2" here, while the audit navigators send the integer
            // 2.
            ps.Add("@v_OrdType", "2");
            ps.Add("@v_status", orderStatus);
            ps.Add("@v_SelType", navFlag);
            ps.Add("@v_str1", cuser);
            ps.Add("@v_str2", cdepart);
            int rtn = _ExecuteNonQuery("MO", "SQLCRemOrder",
                "GetMoId",
                EnumSqlFunctionType.StoredProcedure, ps, htPars);

            // This helper uses the integer result directly, and any result of 0 or below is
            // reported as -1.
            if (rtn < 1)
            {
                return -1;
            }
            return rtn;
        }

        /// <summary>
        /// 获取当前moId
        /// </summary>
        /// <param name="moId">moid</param>
        /// <returns></returns>
        public int GetCurrentMoId(int moId, bool dataAuthControl)
        {
            // Step 0 with the given id asks for the current id under status "NA".
            return __GetMoId(moId, "NA", 0, dataAuthControl);

        }

        /// <summary>
        /// 获取第一条moId
        /// </summary>
        /// <returns></returns>
        public int GetFirstMoId(bool dataAuthControl)
        {
            return __GetMoId(0, "NA", 1, dataAuthControl);
        }
        /// <summary>
        /// 获取最后一条moId
        /// </summary>
        /// <returns></returns>
        public int GetLastMoId(bool dataAuthControl)
        {
            // GetFirstMoId sends 0 as the id, while this sends 1 along with step 4.
            return __GetMoId(1, "NA", 4, dataAuthControl);
        }

        /// <summary>
        /// 获取前一个moId
        /// </summary>
        /// <param name="moId">moid</param>
        /// <returns></returns>
        public int GetPrevMoId(int moId, bool dataAuthControl)
        {
            return __GetMoId(moId, "NA", 2, dataAuthControl);
        }

        /// <summary>
        /// 获取后一个moId
        /// </summary>
        /// <param name="moId">moid</param>
        /// <returns></returns>
        public int GetNextMoId(int moId, bool dataAuthControl)
        {
            return __GetMoId(moId, "NA", 3, dataAuthControl);
        }

        /// <summary>
        /// 持久化
        /// </summary>
        /// <param name="doObj">DataSet数据</param>
        public void Save(DataSet doObj)
        {
            // Each DataSet table is registered with its database table so identity values are set
            // for all four tables before any of them is persisted.
            PKSetterParameter key = new PKSetterParameter();
            key.Add(doObj, "Order", "mom_order");
            key.Add(doObj, "RemOrderDetails", "mom_orderdetail");
            key.Add(doObj, "MoAllocates", "mom_moallocate");
            key.Add(doObj, "MoAllocateSubs", "mom_moallocatesub");

            _SetIdentityValue(key);

            // 持久化工单子表
            _Persist(doObj, "MoAllocateSubs",
                "MO", "SQLCMom", "MoAllocateSubs",
                EnumSqlFunctionType.DataSet, null);

            _Persist(doObj, "MoAllocates",
                "MO", "SQLCMom", "MoAllocates",
                EnumSqlFunctionType.DataSet, null);


            _Persist(doObj, "RemOrderDetails",
                "MO", "SQLCRemOrder", "RemOrderDetails",
                EnumSqlFunctionType.DataSet, null);


            _Persist(doObj, "Order",
                "MO", "SQLCMom", "Order",
                EnumSqlFunctionType.DataSet, null);

         
            // Second pass, DataRow function type, starting from the header.
            _Persist(doObj, "Order",
                "MO", "SQLCMom", "Order",
                EnumSqlFunctionType.DataRow, null);

            _Persist(doObj, "RemOrderDetails",
                "MO", "SQLCRemOrder", "RemOrderDetails",
                EnumSqlFunctionType.DataRow, null);

       

            _Persist(doObj, "MoAllocates",
                "MO", "SQLCMom", "MoAllocates",
                EnumSqlFunctionType.DataRow, null);

            _Persist(doObj, "MoAllocateSubs",
                "MO", "SQLCMom", "MoAllocateSubs",
                EnumSqlFunctionType.DataRow, null);

        }

        /// <summary>
        /// 更新维修计划日历ID回数据库表
        /// </summary>
        /// <param name="modId">工单表头ID</param>
        /// <returns>更新成功</returns>
        public bool UpdRemOrderCal(int modId)
        {
            ExecuteParameters ps = new ExecuteParameters();
            ps.Add("@v_modid", modId);
            int rtn = _ExecuteNonQuery("MO", "SQLCRemOrder",
                "UpdRemOrderCal", EnumSqlFunctionType.StoredProcedure, ps);

            // Success here means the command returned 0; any nonzero result, positive or negative,
            // gives false, so a result of 1 returns false.
            if (rtn != 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 更新维修计划日历
        /// </summary>
        /// <param name="moId"></param>
        /// <returns></returns>
        public bool UpdRemOrderCalByMoId(int moId)
        {
            ExecuteParameters ps = new ExecuteParameters();
            ps.Add("@v_moid", moId);
            int rtn = _ExecuteNonQuery("MO", "SQLCRemOrder",
                "UpdRemOrderCalByMoId", EnumSqlFunctionType.StoredProcedure, ps);
            // Same rule as UpdRemOrderCal: only a result of 0 returns true.
            if (rtn != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 根据生产线日历子表获取计划日历
        /// </summary>
        /// <param name="id">生产线日历子表ID</param>
        /// <returns>生产日历ID</returns>
        public int GetCalendarIdByPRLId(int id)
        {
            ExecuteParameters ps = new ExecuteParameters();
            ps.Add("@PartProLineDId", id);
            object a = _ExecuteScalar("MO", "SQLCRemOrder",
                "GetCalendarIdByPRLId",
                EnumSqlFunctionType.DataSet, ps);

            // A null scalar gives -1; otherwise Convert.ToInt32 accepts any numeric scalar type.
            if (a == null)
            {
                return -1;
            }
            return Convert.ToInt32(a);
        }


        //根据传入的moCode相应得到当前moId,前一条工单，后一条工单，第一条工单，最后一条工单
        private int __GetMoIdByMoCode(string moCode, string orderStaus, int navFalg, bool dataAuthControl)
        {
            Hashtable htPars = null;
            if (dataAuthControl)
            {
                // Same permission handling as __GetMoId, and htPars also goes to the execute call.
                htPars = MOAuthInWhereGetter.GetAuthControl(htPars, this, EnumAuthControlType.MomAuth);
            }
            ExecuteParameters ps = new ExecuteParameters();
            string cuser = string.Empty;
            string cdepart = string.Empty;
            if (htPars!=null)
            {
                    cuser =Convert.ToString(htPars["User"]);
                    cdepart = Convert.ToString(htPars["Department"]);
            }
            // The order code replaces the id as anchor; the first, last and current lookups pass
            // an empty string.
            ps.Add("@v_MoCode", moCode);
            ps.Add("@v_OrdType", "2");
            ps.Add("@v_status", orderStaus);//状态
            ps.Add("@v_SelType", navFalg);
            ps.Add("@v_str1", cuser);
            ps.Add("@v_str2", cdepart);
            int rtn = _ExecuteNonQuery("MO", "SQLCRemOrder",
                "GetMoIdByMoCode",
                EnumSqlFunctionType.StoredProcedure, ps, htPars);

            // Results of 0 or below are reported as -1.
            if (rtn < 1)
            {
                return -1;
            }
            return rtn;
        }

        /// <summary>
        /// 获取当前维修工单表头Id
        /// </summary>
        /// <returns>MoId</returns>
        public int GetCurrentMoIdByMoCode(bool dataAuthControl)
        {
            // Sends an empty code with step 0 and status "NA".
            return __GetMoIdByMoCode(string.Empty, "NA", 0, dataAuthControl);
        }
        /// <summary>
        /// 取得第一条维修工单表头Id
        /// </summary>
        /// <returns>MoId</returns>
        public int GetFirstMoIdByMoCode(bool dataAuthControl)
        {

            return __GetMoIdByMoCode(string.Empty, "NA", 1, dataAuthControl);
        }
        /// <summary>
        /// 取得最后一条维修工单表头Id
        /// </summary>
        /// <returns>MoId</returns>
        public int GetLastMoIdByMoCode(bool dataAuthControl)
        {

            return __GetMoIdByMoCode(string.Empty, "NA", 4, dataAuthControl);
        }
        /// <summary>
        /// 根据指定的moCode获取上一条维修工单表头Id
        /// </summary>
        /// <param name="mocode">moCode</param>
        /// <returns>MoId</returns>
        public int GetPrevMoIdByMoCode(string mocode, bool dataAuthControl)
        {

            return __GetMoIdByMoCode(mocode, "NA", 2, dataAuthControl);
        }

        /// <summary>
        /// 根据指定的moCode获取下一条维修工单表头Id
        /// </summary>
        /// <param name="mocode">moCode</param>
        /// <returns>MoId</returns>
        public int GetNextMoIdByMoCode(string mocode, bool dataAuthControl)
        {

            return __GetMoIdByMoCode(mocode, "NA", 3, dataAuthControl);
        }


        /// <summary>
        /// Audit variants pass status "OP". The "current" variant sends step 0 together with the
        /// given code.
        /// </summary>
        public int GetAuditCurrentMoIdByMoCode(string mocode, bool dataAuthControl)
        {
            return __GetMoIdByMoCode(mocode, "OP", 0, dataAuthControl);
        }

        public int GetAuditFirstMoIdByMoCode(bool dataAuthControl)
        {
            // Audit first id: empty code, status "OP", step 1.
            return __GetMoIdByMoCode(string.Empty, "OP", 1, dataAuthControl);
        }

        public int GetAuditLastMoIdByMoCode(bool dataAuthControl)
        {
            return __GetMoIdByMoCode(string.Empty, "OP", 4, dataAuthControl);
        }

        public int GetAuditPrevMoIdByMoCode(string mocode, bool dataAuthControl)
        {
            return __GetMoIdByMoCode(mocode, "OP", 2, dataAuthControl);
        }

        public int GetAuditNextMoIdByMoCode(string mocode, bool dataAuthControl)
        {

            
            return __GetMoIdByMoCode(mocode, "OP", 3, dataAuthControl);
        }

        /// <summary>
        /// 取得第一条维修工单表头Id
        /// </summary>
        /// <returns>MoId</returns>
        public int GetFirstMoIdByMoCode()
        {
            // These parameterless overloads run scalar commands with no permission values and no
            // status parameter. A null scalar gives -1, and any other value must be a boxed int.
            object a = _ExecuteScalar("MO", "SQLCRemOrder", "FirstMoIdByMoCode",
                null);
            if (a == null)
            {
                return -1;
            }
            return (int)a;
        }
        /// <summary>
        /// 取得最后一条维修工单表头Id
        /// </summary>
        /// <returns>MoId</returns>
        public int GetLastMoIdByMoCode()
        {
            object a = _ExecuteScalar("MO", "SQLCRemOrder", "LastMoIdByMoCode",
               null);
            if (a == null)
            {
                return -1;
            }
            return (int)a;
        }
        /// <summary>
        /// 根据指定的moCode获取上一条维修工单表头Id
        /// </summary>
        /// <param name="mocode">moCode</param>
        /// <returns>MoId</returns>
        public int GetPrevMoIdByMoCode(string mocode)
        {
            ExecuteParameters ps = new ExecuteParameters();
            // The code anchors the lookup through @CurrentMoCode.
            ps.Add("@CurrentMoCode", mocode);
            object a = _ExecuteScalar("MO", "SQLCRemOrder", "PrevMoIdByMoCode", ps);
            if (a == null)
            {
                return -1;
            }
            return (int)a;
        }

        /// <summary>
        /// 根据指定的moCode获取下一条维修工单表头Id
        /// </summary>
        /// <param name="mocode">moCode</param>
        /// <returns>MoId</returns>
        public int GetNextMoIdByMoCode(string mocode)
        {
            ExecuteParameters ps = new ExecuteParameters();
            ps.Add("@CurrentMoCode", mocode);
            object a = _ExecuteScalar("MO", "SQLCRemOrder", "NextMoIdByMoCode", ps);
            if (a == null)
            {
                return -1;
            }
            return (int)a;
        }


        public int GetAuditFirstMoIdByMoCode()
        {
            // Audit counterpart of the scalar first-id lookup, using the AuditFirstMoIdByMoCode
            // command.
            object a = _ExecuteScalar("MO", "SQLCRemOrder", "AuditFirstMoIdByMoCode",
                null);
            if (a == null)
            {
                return -1;
            }
            return (int)a;
        }

        public int GetAuditLastMoIdByMoCode()
        {
            object a = _ExecuteScalar("MO", "SQLCRemOrder", "AuditLastMoIdByMoCode",
                null);
            if (a == null)
            {
                return -1;
            }
            return (int)a;
        }

        public int GetAuditPrevMoIdByMoCode(string mocode)
        {
            ExecuteParameters ps = new ExecuteParameters();
            ps.Add("@CurrentMoCode", mocode);
            object a = _ExecuteScalar("MO", "SQLCRemOrder", "AuditPrevMoIdByMoCode", ps);
            if (a == null)
            {
                return -1;
            }
            return (int)a;
        }

        public int GetAuditNextMoIdByMoCode(string mocode)
        {
            ExecuteParameters ps = new ExecuteParameters();
            ps.Add("@CurrentMoCode", mocode);
            object a = _ExecuteScalar("MO", "SQLCRemOrder", "AuditNextMoIdByMoCode", ps);
            if (a == null)
            {
                return -1;
            }
            return (int)a;
        }

        #region IDataNavigateDAC 成员
        /// <summary>
        /// Navigator members use the "NA" status lookups by id with permission control on.
        /// </summary>
        object IDataNavigateDAC.GetFirstId()
        {
            return this.GetFirstMoId(true);
        }

        object IDataNavigateDAC.GetLastId()
        {
            return this.GetLastMoId(true);
        }

        object IDataNavigateDAC.GetNextId(object id)
        {
            // The id is unboxed, so only a boxed int is accepted.
            return this.GetNextMoId((int)id, true);
        }

        object IDataNavigateDAC.GetPrevId(object id)
        {
            return GetPrevMoId((int)id, true);
        }

        #endregion

    }
}
