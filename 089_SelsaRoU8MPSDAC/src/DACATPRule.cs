/*
 * Reads, saves and looks up ATP rule records in the ATPRule table by passing named statements
 * under the "MPS" / "SQLCATPRule" keys to the inherited DACObject helpers. Lookups go through a
 * scalar call, and a null result becomes -1 or false. Saving first assigns keys to new rows and
 * then persists the table in an insert pass followed by a delete pass.
 */
using System;
using System.Data;

using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;

namespace SelsaRo.U8.MPS.DAC
{
    /// <summary>
    /// ATP规则
    /// </summary>
    public class DACATPRule : DACObject
    {
        /// <summary>
        /// 查询ATP规则表
        /// </summary>
        /// <param name="doObj"></param>
        /// <returns></returns>
        public int RetrieveAll(DataSet doObj)
        {
            int RetCode = 0;
            // Loads every rule row into doObj through the "RetrieveAll" statement, with no
            // parameters. The return code is whatever the fill helper reports.
            RetCode = this._Fill(doObj
                , ConstDef.DataTable_ATP
                , "MPS"
                , "SQLCATPRule"
                , "RetrieveAll"
                , EnumSqlFunctionType.NonFunction
                , null);
            return RetCode;
        }
        
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="doObj"></param>
        public void Save(DataSet doObj)
        {
            // Keys are assigned under the "mps_atp" voucher type before either persist call, so
            // rows written by the insert pass already carry their ids.
            PKSetterParameter paramInfo = new PKSetterParameter();
            paramInfo.Add(doObj, ConstDef.DataTable_ATP, ConstDef.VoucherType_ATP);
            this._SetIdentityValue(paramInfo);
            this._Persist(doObj
                , ConstDef.DataTable_ATP
                , "MPS"
                , "SQLCATPRule"
                , ConstDef.DataTable_ATP
                , EnumSqlFunctionType.Insert
                , null);
            // The delete pass runs after the insert pass on the same table, so one Save call sends
            // both kinds of pending row change.
            this._Persist(doObj
               , ConstDef.DataTable_ATP
               , "MPS"
               , "SQLCATPRule"
               , ConstDef.DataTable_ATP
               , EnumSqlFunctionType.Delete
               , null);
        }
        /// <summary>
        /// 由ATP代号，取ATPID
        /// </summary>
        /// <param name="ATPCode">ATP代号</param>
        /// <returns></returns>
        public int GetATPIdByATPCode(string ATPCode)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@ATPCode", ATPCode);
            object obj = this._ExecuteScalar("MPS"
                , "SQLCATPRule"
                , "GetATPIdByATPCode"
                , EnumSqlFunctionType.NonFunction
                , param);
            // A null scalar maps to -1, the "not found" value. Any non-null value must be a boxed
            // int, or the unboxing cast below throws InvalidCastException.
            if (Object.Equals(obj, null))
            {
                return -1;
            }
            return (int)obj;
        }
 
        /// <summary>
        /// 判断指定编号的ATPId存在否
        /// </summary>
        /// <param name="ATPId"></param>
        /// <returns></returns>
        public bool IsATPIdExist(int ATPId)
        {
            int count;
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@ATPId", ATPId);
            object obj = this._ExecuteScalar("MPS"
                , "SQLCATPRule"
                , "IsATPIdExist"
                , EnumSqlFunctionType.NonFunction
                , param);
            // Null counts as zero, so the method answers false instead of throwing when the scalar
            // yields nothing.
            if (Object.Equals(obj, null))
            {
                count = 0;
            }
            else
            {
                count = (int)obj;
            }
            return (count > 0);
        }
        /// <summary>
        /// 判断ATP代号是否存在
        /// </summary>
        /// <param name="ATPCode"></param>
        /// <returns></returns>
        public bool IsATPCodeExist(string ATPCode)
        {
            int count;
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@ATPCode", ATPCode);
            // This uses the id lookup statement rather than a count query. The answer is therefore
            // true only when the code resolves to an id greater than zero, and a null result gives
            // false.
            object obj = this._ExecuteScalar("MPS"
                , "SQLCATPRule"
                , "GetATPIdByATPCode"
                , EnumSqlFunctionType.NonFunction
                , param);
            if (Object.Equals(obj, null))
            {
                count = 0;
            }
            else
            {
                count = (int)obj;
            }
            return (count > 0);
        }

    }
}
