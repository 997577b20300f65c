/*
 * Handles operation records: it looks up ids by code or description, reads the
 * production/outsourcing flag for a work center and resource pair, and loads an operation together
 * with its inspection and resource tables. It also saves all three tables as one set. Every call
 * passes a statement key from the "SQLCOperation" group under "SF" to the inherited query helpers.
 * Save first assigns identity values for the three tables, then deletes in one order and saves in
 * the exact reverse order. Navigation is by numeric id without data-permission parameters. Missing
 * results map to 0, -1 or true depending on the method.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;

namespace SelsaRo.U8.SF.DAC
{
	public class DACOperation : DACObject, IDataNavigateDAC
	{
		public DACOperation()
		{

		}

        #region method
        /// <summary>
        /// 通过工序编码取得工序主键
        /// </summary>
        /// <param name="code">工序编码</param>
        /// <returns>返回工序主键</returns>
        public int GetIdByCode(string code)
        {
            object objId;
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@OpCode", code);
            objId = _ExecuteScalar("SF", "SQLCOperation", "GetIdByCode", EnumSqlFunctionType.Query, param);
            // Not found returns 0 here, while the navigation lookups below return -1, so callers
            // must test for different sentinels.
            if (object.Equals(objId, null))
            {
                return 0;
            }
            return (int)objId;
        }

        public int GetIdByDescription(string code)
        {
            object objId;
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@Desc", code);
            // The parameter named code holds the description text and is bound as @Desc, and no
            // match gives 0.
            objId = _ExecuteScalar("SF", "SQLCOperation", "GetIdByDescription", EnumSqlFunctionType.Query, param);
            if (object.Equals(objId, null))
            {
                return 0;
            }
            return (int)objId;
        }       

        /// <summary>
        /// 根据workCenterId和ResourceId，获得该工作中心或资源是生产还是委外
        /// </summary>
        /// <param name="WcId">工作中心内码</param>
        /// <param name="ResId">资源内码</param>
        /// <returns>True表示生产，False表示委外</returns>
        public bool GetCrpFlagByWcIdResId(int WcId, int ResId)
        {
            object objId;
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@WcId", WcId);
            param.Add("@ResId", ResId);
            objId = _ExecuteScalar("SF", "SQLCOperation", "GetCrpFlagByWcIdResId", EnumSqlFunctionType.Query, param);
            // A missing row defaults to true, meaning production per the summary, so an unknown
            // work center and resource pair is treated as production.
            if (object.Equals(objId, null))
            {
                return true;
            }
            return (bool)objId;
        }

        public int GetLaborHrbyId(DataSet ds,int id)
		{
			int count = -1;
			ExecuteParameters param = new ExecuteParameters();
            param.Add("@PRoutingId", id);

            //提取工序组
            try
            {
                // Table Operation is filled using @PRoutingId, so the id passed in is used as a
                // routing id, not an operation id.
                count = _Fill(ds,"Operation","SF","SQLCOperation","GetLaborHrbyId",EnumSqlFunctionType.Query, param);
            }
            catch ( System.Exception ex)
            {
                throw ex;
            }
			return count;

        }

		public int RetrieveById(DataSet ds, int id)
		{
			int count = -1;
			ExecuteParameters param = new ExecuteParameters();
			param.Add("@OperationId", id);
			// All three tables are filled with the same @OperationId. Only the Operation fill's
			// count is returned, so child rows never change the result.
			_Fill(ds, "OperationInsp", "SF", "SQLCOperation", "SelectOperationInsp_All", EnumSqlFunctionType.Query, param);
            count = _Fill(ds,"Operation","SF","SQLCOperation","Operation",EnumSqlFunctionType.CallFunction, param);
			_Fill(ds, "OperationRes", "SF", "SQLCOperation", "SelectOperationRes_All", EnumSqlFunctionType.Query, param);
            return count;        
        }
		public bool IsIdExist(int id)
		{
			object objId;
			int count;
			ExecuteParameters param = new ExecuteParameters();
			param.Add("@OperationId", id);
			objId = _ExecuteScalar("SF", "SQLCOperation", "IsIdExist", EnumSqlFunctionType.Query, param);
			if(object.Equals(objId, null))
				count = 0;
			else
				count = (int)objId;
			// Null becomes 0, so an unknown id answers false, and any positive count answers true.
			return (count > 0);
        }
        /// <summary>
        /// 保存工序档案数据
        /// </summary>
        /// <param name="doObj"></param>
        public void Save(System.Data.DataSet doObj)
        {
            PKSetterParameter setterParameter = new PKSetterParameter();
            setterParameter.Add(doObj, "OperationInsp", "sfc_operationinsp");
            setterParameter.Add(doObj, "Operation", "sfc_operation");
            setterParameter.Add(doObj, "OperationRes", "sfc_operationres");
            // Keys for new rows in OperationInsp, Operation and OperationRes are set before any
            // persist call.
            _SetIdentityValue(setterParameter);

            //工序资源
            _Persist(doObj, "OperationRes", "SF", "SQLCOperation", "OperationRes", EnumSqlFunctionType.DeleteWithCondition, null);

            //工序档案
            _Persist(doObj, "Operation", "SF", "SQLCOperation", "Operation", EnumSqlFunctionType.DeleteWithCondition, null);

            _Persist(doObj, "OperationInsp", "SF", "SQLCOperation", "OperationInsp", EnumSqlFunctionType.DeleteWithCondition, null);

            // The saves run OperationInsp, Operation, then OperationRes, which is the exact
            // reverse of the deletes above (OperationRes, Operation, OperationInsp).
            _Persist(doObj, "OperationInsp", "SF", "SQLCOperation", "OperationInsp", EnumSqlFunctionType.Save, null);

            _Persist(doObj, "Operation", "SF", "SQLCOperation", "Operation", EnumSqlFunctionType.Save, null);

            //工序资源
            _Persist(doObj, "OperationRes", "SF", "SQLCOperation", "OperationRes", EnumSqlFunctionType.Save, null);
        
        }

        #region INavigateDAC 成员
        /// <summary>
        /// 取得第一个记录工序ID
        /// </summary>
        /// <returns></returns>
        public int GetFirstOperationId()
        {
            // Uses the four-argument _ExecuteScalar overload, so no query type or permission
            // parameters are passed.
            object objId = _ExecuteScalar("SF", "SQLCOperation", "FirstOperationId", null);
            if (object.Equals(objId, null))
            {
                return -1;
            }
            return (int)objId;
        }

        /// <summary>
        /// 取得最后一个记录工序ID
        /// </summary>
        /// <returns></returns>
        public int GetLastOperationId()
        {
            object objId = _ExecuteScalar("SF", "SQLCOperation", "LastOperationId", null);
            if (object.Equals(objId, null))
            {
                return -1;
            }
            return (int)objId;

        }

        /// <summary>
        /// 取得上一个记录工序ID
        /// </summary>
        /// <param name="id">当前工序ID</param>
        /// <returns></returns>        
        public int GetPrevOperationId(int id)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@CurrentId", id);
            object objId = _ExecuteScalar("SF", "SQLCOperation", "PrevOperationId", param);
            // -1 signals that no record came back, and the interface caller receives that value
            // boxed.
            if (object.Equals(objId, null))
            {
                return -1;
            }
            return (int)objId;
        }

        /// <summary>
        /// 取得下一个记录工序ID
        /// </summary>
        /// <param name="id">当前工序ID</param>
        /// <returns></returns>
        public int GetNextOperationId(int id)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@CurrentId", id);
            object objId = _ExecuteScalar("SF", "SQLCOperation", "NextOperationId", param);
            if (object.Equals(objId, null))
            {
                return -1;
            }
            return (int)objId;
        }
        #endregion

        #region IDataNavigateDAC 成员

        object IDataNavigateDAC.GetFirstId()
        {
            return GetFirstOperationId();
        }

        object IDataNavigateDAC.GetLastId()
        {
            return GetLastOperationId();
        }

        object IDataNavigateDAC.GetNextId(object id)
        {
            // The interface id is unboxed directly to int, so it must be a boxed int, or an
            // InvalidCastException follows.
            return GetNextOperationId((int)id);
        }

        object IDataNavigateDAC.GetPrevId(object id)
        {
            return GetPrevOperationId((int)id);
        }

        #endregion

        #endregion
    }
}
