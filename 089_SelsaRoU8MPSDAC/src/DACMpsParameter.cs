/*
 * Reads and writes the MPS parameter rows through the DACObject base helpers, each call naming the
 * MPS module, the SQLCMpsParameter command set and a command key. LoadByPType and the date methods
 * select rows by a plan type passed as @PType. Save assigns identity keys to new rows before
 * persisting both inserts and updates.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;

namespace SelsaRo.U8.MPS.DAC
{
    /// <summary> 
    /// 管理模块_参数表 
    /// </summary> 
    public class DACMpsParameter : DACObject
    {
        public DACMpsParameter()
            : base()
        {
        }

        /// <summary>
        /// Fills the Parameter table of the given DataSet and returns the count reported by _Fill.
        /// </summary>
        public int LoadByPType(DataSet ds, int planType)
        {
            int result = 0;
            ExecuteParameters findConditions = new ExecuteParameters();
            findConditions.Add("@PType", planType);
            result = _Fill(ds, "Parameter", "MPS", "SQLCMpsParameter", "Parameter", EnumSqlFunctionType.RetrieveByCodeID, findConditions);
            return result;
        }

        public void Save(DataSet ds)
        {
            SelsaRo.U8.WELNOREN.DAC.IDSrv.PKSetterParameter pkSetter = new SelsaRo.U8.WELNOREN.DAC.IDSrv.PKSetterParameter();
            pkSetter.Add(ds, "Parameter", "mps_parameter");
            // Runs before _Persist, so rows added to Parameter get their key values from the
            // mps_parameter registration first.
            _SetIdentityValue(pkSetter);
            _Persist(ds, "Parameter", "MPS", "SQLCMpsParameter", "Parameter", EnumSqlFunctionType.InsertAndUpdate, null);
        }
        public void SetLstProDate(DateTime LstProDate,int planType)
        {
            ExecuteParameters findConditions = new ExecuteParameters();
            findConditions.Add("@PType",planType);
            findConditions.Add("@LstProDate", LstProDate);
            _ExecuteNonQuery("MPS", "SQLCMpsParameter", "SetLstProDate", findConditions);
        }
        public DateTime GetLstProDate(int planType)
        {
            ExecuteParameters findConditions = new ExecuteParameters();
            findConditions.Add("@PType", planType);
            object result = _ExecuteScalar("MPS", "SQLCMpsParameter", "GetLstProDate", EnumSqlFunctionType.DefaultFunction, findConditions);
            // A missing row and a database NULL both yield DateTime.MinValue, so callers test for
            // that value rather than for null.
            if (object.Equals(result, null) || result is DBNull)
            {
                return DateTime.MinValue;
            }
            else
            {
                return (DateTime)result;
            }
        }
    }
}
