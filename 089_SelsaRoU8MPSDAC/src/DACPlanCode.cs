/*
 * Reads and writes plan code rows through the DACObject helpers, each call naming the MPS module
 * and the SQLCPlanCode command set. Save assigns identity keys and then persists inserts and
 * updates in two passes. The scalar lookups convert a null result into a fallback: -1 for ids, an
 * empty string for codes and false for the existence checks. HasDefaultPlanCode and
 * GetDefaultIdByPlanType run the same GetDefaultPlanCodeIdByPlanType query and differ in how they
 * read its result.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;

namespace SelsaRo.U8.MPS.DAC
{
    /// <summary>
    /// 资料表
    /// </summary>
    public class DACPlanCode : DACObject
    {
        #region DACTemplate 构造函数
        /// <summary>
        /// 管理模块_资料表
        /// </summary>
        public DACPlanCode()
            : base()
        { }
        #endregion

        #region 根据Id返回一行
        public int RetrieveById(DataSet doObj, int Id)
        {
            int result = 0;
            ExecuteParameters findConditions = new ExecuteParameters();
            findConditions.Add("@PlanCodeId", Id);
            result = _Fill(doObj, "PlanCode", "MPS", "SQLCPlanCode", "PlanCode", EnumSqlFunctionType.RetrieveByCodeID, findConditions);
            return result;
        }
        #endregion

        #region 返回所有
        public int RetrieveAll(DataSet doObj)
        {

            int result = 0;
            // Passes null for the parameters, and the rows of the RetrieveAll query go to the
            // PlanCode table.
            result = _Fill(doObj, "PlanCode", "MPS", "SQLCPlanCode", "RetrieveAll", EnumSqlFunctionType.DefaultFunction, null);

            return result;
        }
        #endregion

        #region	Save	保存	
        public void Save(DataSet doObj)
        {
            SelsaRo.U8.WELNOREN.DAC.IDSrv.PKSetterParameter pkSetter = new SelsaRo.U8.WELNOREN.DAC.IDSrv.PKSetterParameter();
            pkSetter.Add(doObj, "PlanCode", "mps_plancode");
            // _SetIdentityValue runs before the Insert pass, so new rows carry their keys from the
            // mps_plancode registration; the Update pass runs second.
            _SetIdentityValue(pkSetter);
            _Persist(doObj, "PlanCode", "MPS", "SQLCPlanCode", "PlanCode", EnumSqlFunctionType.Insert, null);
            _Persist(doObj, "PlanCode", "MPS", "SQLCPlanCode", "PlanCode", EnumSqlFunctionType.Update, null);

        }
        #endregion

        public int GetIdByCode(string Code)
        {
            ExecuteParameters findConditions = new ExecuteParameters();
            findConditions.Add("@Code", Code);
            object result = _ExecuteScalar("MPS", "SQLCPlanCode", "GetIdByPlanCode", EnumSqlFunctionType.DefaultFunction, findConditions);
            // A null result, meaning the query returned no value, maps to -1.
            if (object.Equals(result, null))
            {
                return -1;
            }
            else
            {
                return (int)result;
            }
        }

        /// <summary>
        /// Treats the scalar as a row count: a null result counts as 0, so the method returns true
        /// only when the count is at least 1.
        /// </summary>
        public bool IsIdExist(int Id)
        {
            int count;
            ExecuteParameters findConditions = new ExecuteParameters();
            findConditions.Add("@PlanCodeId", Id);
            object result = _ExecuteScalar("MPS", "SQLCPlanCode", "IsIdExist", EnumSqlFunctionType.DefaultFunction, findConditions);
            if (object.Equals(result, null))
            {
                count = 0;
            }
            else
            {
                count = (int)result;
            }

            return (count > 0);
        }

        /// <summary>
        /// Same pattern as IsIdExist with the IsReferenced query: true when the returned count is
        /// above 0.
        /// </summary>
        public bool IsReferenced(int Id)
        {
            int count;
            ExecuteParameters findConditions = new ExecuteParameters();
            findConditions.Add("@PlanCodeId", Id);
            object result = _ExecuteScalar("MPS", "SQLCPlanCode", "IsReferenced", EnumSqlFunctionType.DefaultFunction, findConditions);
            if (object.Equals(result, null))
            {
                count = 0;
            }
            else
            {
                count = (int)result;
            }
            return (count > 0);
        }

        public bool HasDefaultPlanCode(int PlanType)
        {
            int count;
            ExecuteParameters findConditions = new ExecuteParameters();
            findConditions.Add("@PlanType", PlanType);
            // The result here is a plan code id, not a count, so true means the query returned an
            // id above 0. An id of 7 gives true, and no value gives false.
            object result = _ExecuteScalar("MPS", "SQLCPlanCode", "GetDefaultPlanCodeIdByPlanType", EnumSqlFunctionType.DefaultFunction, findConditions);
            if (object.Equals(result, null))
            {
                count = 0;
            }
            else
            {
                count = (int)result;
            }
            return (count > 0);
        }

        public int GetDefaultIdByPlanType(int PlanType)
        {
            int result;
            ExecuteParameters findConditions = new ExecuteParameters();
            findConditions.Add("@PlanType", PlanType);
            // Returns the id itself, or -1 when the query gives no value.
            object tempResult = _ExecuteScalar("MPS", "SQLCPlanCode", "GetDefaultPlanCodeIdByPlanType", EnumSqlFunctionType.DefaultFunction, findConditions);
            if (object.Equals(tempResult, null))
            {
                result = -1;
            }
            else
            {
                result = (int)tempResult;
            }
            return result;

        }

        public string GetCodeById(int PlanCodeId)
        {
            string result;
            ExecuteParameters findConditions = new ExecuteParameters();
            findConditions.Add("@PlanCodeId", PlanCodeId);
            // No value maps to an empty string.
            object temp = _ExecuteScalar("MPS", "SQLCPlanCode", "GetCodeById", EnumSqlFunctionType.DefaultFunction, findConditions);
            if (object.Equals(temp, null))
            {
                result = string.Empty;
            }
            else
            {
                result = (string)temp;
            }
            return result;
        }
    }
}
