/*
 * Runs named MPS processing commands through the DACObject helpers: a quantity update on one plan
 * code, two parameterless commands for current stock and schedule, and a stored procedure that
 * returns a new plan code through an output parameter.
 */
using SelsaRo.U8.WELNOREN.DAC;
using System.Data;

namespace SelsaRo.U8.MPS.DAC
{
    /// <summary>
    ///  MPS_资料表
    /// </summary>
    public class DACMpsProcess : DACObject
    {
        #region DACTemplate 构造函数
        /// <summary>
        /// 管理模块_资料表
        /// </summary>
        public DACMpsProcess() : base()
        { }
        #endregion

        /// <summary>
        /// Returns true when the update affects at least one row. With 0 rows, for example when no
        /// row matches the plan code and ufts value, it returns false.
        /// </summary>
        public bool UpdCrdQty(string planCode, decimal qty, string ufts)
        {
            ExecuteParameters para = new ExecuteParameters();
            para.Add("@PlanCode", planCode);
            para.Add("@Qty", qty);
            para.Add("@Ufts", ufts);
            int fetchedRows = 0;
            fetchedRows = _ExecuteNonQuery("MPS", "SQLCMpsProcess", "UpdCrdQty", para);
            if (fetchedRows < 1)
                return false;
            else
                return true;
        }

        public void GetCurrnetDoc()
        {
        }

        public void GetCurrnetStock()
        {
            ExecuteParameters Conditions = new ExecuteParameters();
            _ExecuteNonQuery("MPS", "SQLCMpsProcess", "USP_MP_GetCurrentStock", Conditions);
        }

        public void UpdSchedule()
        {
            ExecuteParameters Conditions = new ExecuteParameters();
            _ExecuteNonQuery("MPS", "SQLCMpsProcess", "USP_MP_GetUpdSchedule", Conditions);
        }

        public void BRPProcess(DataSet ds)
        {
            ds = null;
        }

        public void MPSProcess(int mpsFlag)
        {
        }

        public string GetPlanCode()
        {
            ExecuteParameters findConditions = new ExecuteParameters();
            // @v_CurrentNbr is seeded with -1 and read back from the same parameter collection
            // after the stored procedure runs, so the returned code is whatever the procedure
            // leaves in it.
            findConditions.Add("@v_CurrentNbr", -1);
            _ExecuteNonQuery("MPS", "SQLCMpsProcess", "GetPlanCode", EnumSqlFunctionType.StoredProcedure, findConditions);
            return (string)findConditions["@v_CurrentNbr"];
        }
    }
}
