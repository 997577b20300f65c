/*
 * Loads, saves and steps through production orders kept in a DataSet with four tables: Order,
 * MOrderDetails, MoAllocates and MoAllocateSubs. Retrieval methods build an ExecuteParameters set
 * keyed by order id or line id, call the inherited _Fill once per table and return the result of
 * the header fill. Navigation comes in two families. One family goes through two private helpers
 * that call the GetMoId or GetMoIdByMoCode store function with a selection code, a status string
 * and optional data-authority filters, and maps results below 1 to -1. The other family runs named
 * scalar queries with no authority filter and maps a null result to -1. The IDataNavigateDAC
 * members forward to the id-based helper family with authority filtering on.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using IDSrv = SelsaRo.U8.WELNOREN.DAC.IDSrv;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.MO.DAC
{
    /// <summary>
    /// 生产订单数据操作类
    /// </summary>
    public class DACMOrder : DACObject,IDataNavigateDAC
    {
        /// <summary>
        /// 根据主键下的单据ID获取生产订单
        /// </summary>
        /// <param name="doObj">返回的生产订单对象</param>
        /// <param name="id">生产订单单据ID</param>
        public int RetrieveById(DataSet doObj, int id)
        {
            #region 加载数据权限条件参数
            // Authority parameters are always added here; the navigation helpers add them only
            // when a flag asks for it. They go only to the header fill below, and the three fills
            // after it receive none.
            Hashtable authControlParams = null;
            // 给数据权限参数赋值
            authControlParams = this._AddDataAuthControlParams(authControlParams);
            #endregion

            #region 加载生产订单
            ExecuteParameters paramters = new ExecuteParameters();
            // One parameter set carrying @MoId is reused by all four fills, so every query below
            // receives the same order id.
            paramters.Add("@MoId", id);
            // Only this header fill's result is kept and returned; the results of the later fills
            // are discarded.
            int ret = _Fill(doObj, "Order", "MO", "SQLCMom", "Order", EnumSqlFunctionType.QueryView, paramters, authControlParams);
            #endregion

            #region 生产订单子表
            _Fill(doObj, "MOrderDetails", "MO", "SQLCMOrder", "MOrderDetails", EnumSqlFunctionType.QueryView, paramters);
            #endregion

            #region 生产订单-需求分配表
            _Fill(doObj, "MoAllocates", "MO", "SQLCMom", "SelectMoAllocates_All", EnumSqlFunctionType.Select, paramters);
            #endregion

            #region 生产订单-需求分配子表
            _Fill(doObj, "MoAllocateSubs", "MO", "SQLCMom", "SelectMoallocateSubs_All", EnumSqlFunctionType.Select, paramters);
            #endregion

            return ret;
        }

        /// <summary>
        /// 根据主键下的单据ID获取生产订单
        /// </summary>
        /// <param name="doObj">返回的生产订单对象</param>
        /// <param name="id">生产订单单据ID</param>
        public int RetrieveWithoutAllocatesById(DataSet doObj, int id)
        {
            #region 加载生产订单
            ExecuteParameters paramters = new ExecuteParameters();
            paramters.Add("@MoId", id);
            // Same header and detail loads as RetrieveById, but with no authority parameters, and
            // no fill targets MoAllocates or MoAllocateSubs.
            int ret = _Fill(doObj, "Order", "MO", "SQLCMom", "Order", EnumSqlFunctionType.QueryView, paramters);
            #endregion

            #region 生产订单子表
            _Fill(doObj, "MOrderDetails", "MO", "SQLCMOrder", "MOrderDetails", EnumSqlFunctionType.QueryView, paramters);
            #endregion

            return ret;
        }

        /// <summary>
        /// 根据生产订单行标识获得生产订单需求分配（参数：moDId-订单行标识ID）
        /// </summary>
        /// <param name="doObj">返回的需求分配数据集</param>
        /// <param name="moDId">生产订单行标识</param>
        public int RetrieveMoAllocatesByMoDId(DataSet doObj, int moDId)
        {
            #region 加载生产订单
            ExecuteParameters paramters = new ExecuteParameters();
            paramters.Add("@MoDId", moDId);
            #endregion

            #region 生产订单-需求分配表
            // Keyed by a single order line (@MoDId) rather than the whole order, and fills only
            // MoAllocates; the result of _Fill is returned directly.
            return _Fill(doObj, "MoAllocates", "MO", "SQLCMom", "SelectMoAllocatesByMoDId", EnumSqlFunctionType.Select, paramters);
            #endregion
        }

        private int __GetMoId(int moId, string orderStatus, int navFlag, bool dataAuthControl)
        {
            #region 获取数据权限过滤信息存储在authControlParams
            Hashtable authControlParams = null;
            if (dataAuthControl)
            {
                // With the flag on, the filters come from MOAuthInWhereGetter for the
                // LIST_ALLOCATE control type, and the same table is also handed to
                // _ExecuteNonQuery as its last argument.
                authControlParams = MOAuthInWhereGetter.GetAuthControl(authControlParams, this, EnumAuthControlType.LIST_ALLOCATE);
            }
            #endregion

            #region 拼装执行存储过程的参数
            ExecuteParameters paramters = new ExecuteParameters();
            string modepCodes = string.Empty;
            string modeptCodes = string.Empty;
            // Without authority data, @v_str1 and @v_str2 are sent as empty strings. A missing
            // User or Department key also gives an empty string, because the Hashtable indexer
            // returns null and Convert.ToString of a null object returns String.Empty.
            if (authControlParams != null)
            {
                modepCodes = Convert.ToString(authControlParams["User"]);
                modeptCodes = Convert.ToString(authControlParams["Department"]);
            }

            
            paramters.Add("@v_MoId", moId);
            // @v_OrdType is fixed at "1" for every navigation call in this class.
            paramters.Add("@v_OrdType", "1");
            paramters.Add("@v_status", orderStatus);
            paramters.Add("@v_SelType", navFlag);
            paramters.Add("@v_str1", modepCodes);
            paramters.Add("@v_str2", modeptCodes);
            #endregion

            #region 执行存储函数，返回生产订单主键
            // The store function's value comes back as the return of _ExecuteNonQuery and is
            // treated as the order id.
            int ret = _ExecuteNonQuery("MO", "SQLCMOrder", "GetMoId", EnumSqlFunctionType.ExecStoreFunction, paramters, authControlParams);

            // Any result below 1 is folded to -1, so the caller sees either a positive id or -1;
            // for example, 0 becomes -1 and 57 stays 57.
            if (ret < 1)
            {
                return -1;
            }
            return ret;
            #endregion
        }

        /// <summary>
        /// 根据单据主键获取单据ID
        /// </summary>
        /// <param name="moId">生产订单主键</param>
        public int GetCurrentMoId(int moId, bool dataAuthControl)
        {
            return __GetMoId(moId, "NA", 0,dataAuthControl);
        }

        /// <summary>
        /// 获取生产订单记录集中的第一条记录的单据ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetFirstMoId(bool dataAuthControl)
        {
            return __GetMoId(0, "NA", 1, dataAuthControl);
        }

        /// <summary>
        /// 获取生产订单记录集中的最后一条记录的单据ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetLastMoId(bool dataAuthControl)
        {
            return __GetMoId(1, "NA", 4, dataAuthControl);
        }

        /// <summary>
        /// 获取记录集中的上一条记录的单据ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetPrevMoId(int moId, bool dataAuthControl)
        {
            return __GetMoId(moId, "NA", 2, dataAuthControl);
        }

        /// <summary>
        /// 获取记录集中的下一条记录的单据ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetNextMoId(int moId, bool dataAuthControl)
        {
            return __GetMoId(moId, "NA", 3, dataAuthControl);
        }

        /// <summary>
        /// 保存生产订单
        /// </summary>
        public void Save(DataSet doObj)
        {
            #region 设置主表表头项
            // Each DataSet table is paired with its database table. _SetIdentityValue runs once
            // for all four tables before any persist call, so whatever it assigns to the rows is
            // already in place when they are written.
            IDSrv.PKSetterParameter setterParameter = new IDSrv.PKSetterParameter();
            setterParameter.Add(doObj, "Order", "mom_order");
            setterParameter.Add(doObj, "MOrderDetails", "mom_orderdetail");
            setterParameter.Add(doObj, "MoAllocates", "mom_moallocate");
            setterParameter.Add(doObj, "MoAllocateSubs", "mom_moallocatesub");
            this._SetIdentityValue(setterParameter);
            #endregion

            #region 保存生产订单-需求分配子表
            // Deletes run from the deepest child table up to the header (subs, allocates, details,
            // order). Updates then run from the header down, so a row is removed before the row it
            // sits under and is written after it.
            _Persist(doObj, "MoAllocateSubs", "MO", "SQLCMom", "MoAllocateSubs", EnumSqlFunctionType.Delete);
            #endregion

            #region 保存生产订单-需求分配表
            _Persist(doObj, "MoAllocates", "MO", "SQLCMom", "MoAllocates", EnumSqlFunctionType.Delete);
            #endregion

            #region 保存工单子表
            _Persist(doObj, "MOrderDetails", "MO", "SQLCMOrder", "MOrderDetails", EnumSqlFunctionType.Delete);
            #endregion

            #region 保存工单主表
            // The header is the turning point: its delete and update run back to back, after every
            // child delete and before any child update.
            _Persist(doObj, "Order", "MO", "SQLCMom", "Order", EnumSqlFunctionType.Delete);
            _Persist(doObj, "Order", "MO", "SQLCMom", "Order", EnumSqlFunctionType.Update);
            #endregion

            #region 保存子表相关内容
            _Persist(doObj, "MOrderDetails", "MO", "SQLCMOrder", "MOrderDetails", EnumSqlFunctionType.Update);
            #endregion

            #region 保存生产订单-需求分配表
            _Persist(doObj, "MoAllocates", "MO", "SQLCMom", "MoAllocates", EnumSqlFunctionType.Update);
            #endregion

            #region 保存生产订单-需求分配子表
            _Persist(doObj, "MoAllocateSubs", "MO", "SQLCMom", "MoAllocateSubs", EnumSqlFunctionType.Update);
            #endregion
        }

        /// <summary>
        /// 根据生产订单需求分配行标识，获取生产订单-需求分配子表
        /// </summary>
        /// <param name="doObj">返回的生产订单-需求分配子表数据集</param>
        /// <param name="AllocateId">需求分配号</param>
        public int RetrieveMoAllocateSubsByAllocateId(DataSet doObj, int AllocateId)
        {
            #region 加载生产订单
            ExecuteParameters paramters = new ExecuteParameters();
            paramters.Add("@AllocateId", AllocateId);
            #endregion

            #region 生产订单-需求分配子表
            return _Fill(doObj, "MoAllocateSubs", "MO", "SQLCMom", "SelectMoAllocateSubsByAllocateId", EnumSqlFunctionType.Select, paramters);
            #endregion
        }

        /// <summary>
        /// 根据生产订单行标识，获取生产订单-需求分配子表 
        /// </summary>
        /// <param name="doObj">返回的生产订单-需求分配子表数据集</param>
        /// <param name="MoDId">生产订单行标识</param>
        public int RetrieveMoAllocateSubsByMoDId(DataSet doObj, int MoDId)
        {
            #region 加载生产订单
            ExecuteParameters paramters = new ExecuteParameters();
            paramters.Add("@MoDId", MoDId);
            #endregion

            #region 生产订单-需求分配子表
            return _Fill(doObj, "MoAllocateSubs", "MO", "SQLCMom", "SelectMoAllocateSubsByMoDId", EnumSqlFunctionType.Select, paramters);
            #endregion
        }

        private int __GetMoIdByMoCode(string moCode, string orderStaus, int navFalg, bool dataAuthControl)
        {
            #region 数据权限过滤信息存储在authControlParams
            Hashtable authControlParams = null;
            if (dataAuthControl)
            {
                authControlParams = MOAuthInWhereGetter.GetAuthControl(authControlParams, this, EnumAuthControlType.LIST_ALLOCATE);
            }
            #endregion

            #region 存储过程执行参数
            ExecuteParameters paramters = new ExecuteParameters();
            string modepCodes = string.Empty;
            string modeptCodes = string.Empty;
            if (authControlParams != null)
            {
                modepCodes = Convert.ToString(authControlParams["User"]);
                modeptCodes = Convert.ToString(authControlParams["Department"]);
            }

            paramters.Add("@v_MoCode", moCode);
            paramters.Add("@v_OrdType", "1");
            paramters.Add("@v_status", orderStaus);
            paramters.Add("@v_SelType", navFalg);
            paramters.Add("@v_str1", modepCodes);
            paramters.Add("@v_str2", modeptCodes);
            #endregion

            #region 指向存储过程，返回生产订单主键
            int ret= _ExecuteNonQuery("MO", "SQLCMOrder", "GetMoIdByMoCode", EnumSqlFunctionType.ExecStoreFunction, paramters, authControlParams);

            // As in __GetMoId, a result below 1 becomes -1.
            if (ret < 1)
            {
                return -1;
            }
            return ret;
            #endregion
        }

        /// <summary>
        /// 获取当前生产订单编码对应生产订单ID
        /// </summary>
        /// <param name="mocode">生产订单编码</param>
        public int GetCurrentMoIdByMoCode(string mocode, bool dataAuthControl)
        {
            return __GetMoIdByMoCode(mocode, "NA", 0, dataAuthControl);
        }

        /// <summary>
        /// 获取生产订单记录集中的第一条记录的生产订单ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetFirstMoIdByMoCode(bool dataAuthControl)
        {
            // First and last need no current code, so an empty string is sent as @v_MoCode; the
            // selection code alone picks the row.
            return __GetMoIdByMoCode(string.Empty, "NA", 1, dataAuthControl);
        }

        /// <summary>
        /// 获取生产订单记录集中的最后一条记录的生产订单ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetLastMoIdByMoCode(bool dataAuthControl)
        {
            return __GetMoIdByMoCode(string.Empty, "NA", 4, dataAuthControl);
        }

        /// <summary>
        /// 获取记录集中的上一条记录的生产订单ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetPrevMoIdByMoCode(string mocode, bool dataAuthControl)
        {
            return __GetMoIdByMoCode(mocode, "NA", 2, dataAuthControl);
        }

        /// <summary>
        /// 获取记录集中的下一条记录的生产订单ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetNextMoIdByMoCode(string mocode, bool dataAuthControl)
        {
            return __GetMoIdByMoCode(mocode, "NA", 3, dataAuthControl);
        }

        /// <summary>
        /// 获取当前单据对应生产订单已核实生产订单ID
        /// </summary>
        /// <param name="mocode">生产订单编码</param>
        public int GetAuditCurrentMoIdByMoCode(string mocode, bool dataAuthControl)
        {
            // The Audit wrappers differ from the plain ones only in passing "OP" instead of "NA"
            // as @v_status.
            return __GetMoIdByMoCode(mocode, "OP", 0, dataAuthControl);
        }

        /// <summary>
        /// 获取已核实生产订单记录集中的第一条记录的生产订单ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetAuditFirstMoIdByMoCode(bool dataAuthControl)
        {
            return __GetMoIdByMoCode(string.Empty, "OP", 1, dataAuthControl);
        }

        /// <summary>
        /// 获取已核实生产订单记录集中的最后一条记录的生产订单ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetAuditLastMoIdByMoCode(bool dataAuthControl)
        {
            return __GetMoIdByMoCode(string.Empty, "OP", 4, dataAuthControl);
        }

        /// <summary>
        /// 获取已核实记录集中的上一条记录的生产订单ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetAuditPrevMoIdByMoCode(string mocode, bool dataAuthControl)
        {
            return __GetMoIdByMoCode(mocode, "OP", 2, dataAuthControl);
        }

        /// <summary>
        /// 获取已核实记录集中的下一条记录的生产订单ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetAuditNextMoIdByMoCode(string mocode, bool dataAuthControl)
        {
            return __GetMoIdByMoCode(mocode, "OP", 3, dataAuthControl);
        }

        /// <summary>
        /// 获取生产订单记录集中的第一条记录的生产订单ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetFirstMoIdByMoCode()
        {
            // This parameterless overload runs a named scalar query with null parameters and no
            // authority filter; the bool overload above goes through the store function instead.
            object ret = this._ExecuteScalar("MO", "SQLCMOrder", "FirstMoIdByMoCode", null);

            if (ret == null)
            {
                return -1;
            }
            // Only a null reference maps to -1. Any other value is unboxed with (int), which
            // requires the scalar to be a boxed Int32.
            return (int)ret;
        }

        /// <summary>
        /// 获取生产订单记录集中的最后一条记录的生产订单ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetLastMoIdByMoCode()
        {
            object ret = this._ExecuteScalar("MO", "SQLCMOrder", "LastMoIdByMoCode", null);

            if (ret == null)
            {
                return -1;
            }
            return (int)ret;
        }

        /// <summary>
        /// 获取记录集中的上一条记录的生产订单ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetPrevMoIdByMoCode(string mocode)
        {
            ExecuteParameters paramters = new ExecuteParameters();
            // Previous and next are located relative to the caller's current order code, sent as
            // @CurrentMoCode.
            paramters.Add("@CurrentMoCode", mocode);

            object ret = this._ExecuteScalar("MO", "SQLCMOrder", "PrevMoIdByMoCode", paramters);

            if (ret == null)
            {
                return -1;
            }
            return (int)ret;
        }

        /// <summary>
        /// 获取记录集中的下一条记录的生产订单ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetNextMoIdByMoCode(string mocode)
        {
            ExecuteParameters paramters = new ExecuteParameters();
            paramters.Add("@CurrentMoCode", mocode);

            object ret = this._ExecuteScalar("MO", "SQLCMOrder", "NextMoIdByMoCode", paramters);

            if (ret == null)
            {
                return -1;
            }
            return (int)ret;
        }

        /// <summary>
        ///获取指定生产订单已核实记录集中的第一条记录的生产订单ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetAuditFirstMoIdByMoCode()
        {
            // The Audit scalar queries mirror the plain ones above and differ only in the query
            // name they run.
            object ret = this._ExecuteScalar("MO", "SQLCMOrder", "AuditFirstMoIdByMoCode", null);

            if (ret == null)
            {
                return -1;
            }
            return (int)ret;
        }

        /// <summary>
        /// 获取已核实生产订单记录集中的最后一条记录的生产订单ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetAuditLastMoIdByMoCode()
        {
            object ret = this._ExecuteScalar("MO", "SQLCMOrder", "AuditLastMoIdByMoCode", null);

            if (ret == null)
            {
                return -1;
            }
            return (int)ret;
        }

        /// <summary>
        /// 获取已核实记录集中的上一条记录的生产订单ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetAuditPrevMoIdByMoCode(string mocode)
        {
            ExecuteParameters paramters = new ExecuteParameters();
            paramters.Add("@CurrentMoCode", mocode);

            object ret = this._ExecuteScalar("MO", "SQLCMOrder", "AuditPrevMoIdByMoCode", paramters);

            if (ret == null)
            {
                return -1;
            }
            return (int)ret;
        }

        /// <summary>
        /// 获取已核实记录集中的下一条记录的生产订单ID
        /// 根据生产订单编码排序
        /// </summary>
        public int GetAuditNextMoIdByMoCode(string mocode)
        {
            ExecuteParameters paramters = new ExecuteParameters();
            paramters.Add("@CurrentMoCode", mocode);

            object ret = this._ExecuteScalar("MO", "SQLCMOrder", "AuditNextMoIdByMoCode", paramters);

            if (ret == null)
            {
                return -1;
            }
            return (int)ret;
        }

        #region IDataNavigateDAC 成员

        /// <summary>
        /// The interface members always turn authority filtering on and use the id-based helper
        /// family, not the code-based one.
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
            // The object id must be a boxed int, or the (int) cast throws InvalidCastException.
            return this.GetNextMoId((int)id, true);
            
        }

        object IDataNavigateDAC.GetPrevId(object id)
        {
            return this.GetPrevMoId((int)id, true);
        }

        #endregion
    }
}
