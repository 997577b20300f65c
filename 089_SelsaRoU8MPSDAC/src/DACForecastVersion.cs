/*
 * Reads, saves and queries forecast version records in the ForecastVs table by naming statements
 * under the "MPS" / "SQLCForecastVsD" keys for the inherited DACObject helpers. Scalar lookups
 * turn a null result into -1, false or an empty string. Two methods share the default-version
 * query: one returns the id, and the other returns only whether that id is positive. Saving
 * assigns keys to new rows before the insert pass and runs the delete pass after it.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;

namespace SelsaRo.U8.MPS.DAC
{
    /// <summary>
    /// 预测版本表DAC
    /// </summary>
    public class DACForecastVersion : DACObject
    {
        /// <summary>
        /// 通过Id查询
        /// </summary>
        /// <param name="doObj"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public int RetrieveById(DataSet doObj, int Id)
        {
            int RetCode = 0;
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@ForecastVsId", Id);
            // Loads the row that matches @ForecastVsId into the version table of doObj, and passes
            // back the fill helper's return code.
            RetCode = this._Fill(doObj
                , ConstDef.DataTable_ForecastVersion
                , "MPS"
                , "SQLCForecastVsD"
                , ConstDef.DataTable_ForecastVersion
                , EnumSqlFunctionType.Retrieve
                , param);
            return RetCode;
        }
        /// <summary>
        /// 查询所有
        /// </summary>
        /// <param name="doObj"></param>
        /// <returns></returns>
        public int RetrieveAll(DataSet doObj)
        {
            int RetCode = 0;
            // Loads all versions through the "RetrieveAll" statement, with no parameters.
            RetCode = this._Fill(doObj
                , ConstDef.DataTable_ForecastVersion
                , "MPS"
                , "SQLCForecastVsD"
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
            // Keys for new rows are set under the "mps_forecastvs" voucher type before either
            // persist pass, so inserted rows already carry their ids.
            PKSetterParameter paramInfo = new PKSetterParameter();
            paramInfo.Add(doObj, ConstDef.DataTable_ForecastVersion, ConstDef.VoucherType_ForecastVersion);
            this._SetIdentityValue(paramInfo);
            this._Persist(doObj
                , ConstDef.DataTable_ForecastVersion
                , "MPS"
                , "SQLCForecastVsD"
                , ConstDef.DataTable_ForecastVersion
                , EnumSqlFunctionType.Insert
                , null);
            // The delete pass runs after the insert pass, so one Save call sends both kinds of
            // pending row change for the version table.
            this._Persist(doObj
               , ConstDef.DataTable_ForecastVersion
               , "MPS"
               , "SQLCForecastVsD"
               , ConstDef.DataTable_ForecastVersion
               , EnumSqlFunctionType.Delete
               , null);
        }

        /// <summary>
        /// 由版本代号,取ID
        /// </summary>
        /// <param name="Code">版本代号</param>
        /// <returns></returns>
        public int GetIdByVersion(string Code)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@Code", Code);
            object obj = this._ExecuteScalar("MPS"
                , "SQLCForecastVsD"
                , "GetIdByVersion"
                , EnumSqlFunctionType.NonFunction
                , param);
            // -1 stands for no match. A non-null value must be a boxed int, or the cast throws.
            if (Object.Equals(obj, null))
            {
                return -1;
            }
            return (int)obj;
        }
 
        
        /// <summary>
        /// 判断Id存不存在
        /// </summary>
        /// <param name="Id">版本Id</param>
        /// <returns>true-已存在 false-不存在</returns>
        public bool IsIdExist(int Id)
        {
            int count;
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@ForecastVsId", Id);
            object obj = this._ExecuteScalar("MPS"
                , "SQLCForecastVsD"
                , "IsIdExist"
                , EnumSqlFunctionType.NonFunction
                , param);
            // A null scalar counts as zero, so an unknown id yields false instead of an exception.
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
        /// 判断默认版本在指定系统存在否
        /// </summary>
        /// <param name="MpsFlag">系统取数标识</param>
        /// <returns></returns>
        public bool IsDefVersionFlagExist(int MpsFlag)
        {
            int count;
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@MpsFlag", MpsFlag);
            // This uses the default-version id query, so the answer is true only when that id is
            // greater than zero. For example, a default id of 5 gives true, and a null result
            // gives false.
            object obj = this._ExecuteScalar("MPS"
                , "SQLCForecastVsD"
                , "GetDefaultForecastVsIdByMpsFlag"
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

        /// <summary>
        /// 取指定取数系统标识下的默认版本
        /// </summary>
        /// <param name="MpsFlag">系统取数标识</param>
        /// <returns>默认版本Id</returns>
        public int GetDefaultIdByMpsFlag(int MpsFlag)
        {
            // The local count holds the default version id here, or -1 when the scalar yields
            // null. The same query also backs IsDefVersionFlagExist.
            int count;
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@MpsFlag", MpsFlag);
            object obj = this._ExecuteScalar("MPS"
                , "SQLCForecastVsD"
                , "GetDefaultForecastVsIdByMpsFlag"
                , EnumSqlFunctionType.NonFunction
                , param);
            if (Object.Equals(obj, null))
            {
                count = -1;
            }
            else
            {
                count = (int)obj;
            }
            return count;
        }

        /// <summary>
        /// 取取对应的版本
        /// </summary>
        /// <param name="ForecastVsId"></param>
        /// <returns></returns>
        public string GetVersionById(int ForecastVsId)
        {
            string Version;
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@ForecastVsId", ForecastVsId);
            object obj = this._ExecuteScalar("MPS"
                , "SQLCForecastVsD"
                , "GetVersionById"
                , EnumSqlFunctionType.NonFunction
                , param);
            // A null scalar becomes string.Empty rather than null, so callers can test for an
            // empty string. A non-string value makes the cast throw.
            if (Object.Equals(obj, null))
            {
                Version = string.Empty;
            }
            else
            {
                Version = (string)obj;
            }
            return Version;            
        }
    }
}
