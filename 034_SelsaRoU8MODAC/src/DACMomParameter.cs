/*
 * Reads and writes manufacturing-order parameter data through the inherited DACObject helpers,
 * always naming the "MO" area and the "SQLCMomParameter" statement set plus a per-call statement
 * key. Each load fills two tables in the caller's DataSet, "Parameter" and then "hyparameter", and
 * returns only the first fill's result. Save registers both tables for identity values before
 * persisting them in the same order. Smaller methods read or update single settings, and the
 * auth-flag pair reads a flag table and writes each row's four flag columns back one update at a
 * time.
 */
using System;

using SelsaRo.U8.WELNOREN.DAC;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.MO.DAC
{
    public class DACMomParameter : DACObject
    {
        public int LoadById(DataSet ds, int id) 
        {
            ExecuteParameters Parameters = new ExecuteParameters();
            // The one parameter collection is passed to both fills, so both statements receive the
            // same @Id.
            Parameters.Add("@Id", id);

            //SQLCMomParameter
            int flag = _Fill(ds, "Parameter", "MO", "SQLCMomParameter",
               "Parameter", SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.B01,
                Parameters);

            
            // The result of this second fill is not kept, so the returned flag reflects only the
            // "Parameter" fill.
            _Fill(ds, "hyparameter", "MO", "SQLCMomParameter",
               "hyparameter",  EnumSqlFunctionType.B01,
                Parameters);

            return flag;


        }
        public int LoadData(DataSet ds)
        {
            ExecuteParameters Parameters = new ExecuteParameters();

            //SQLCMomParameter
            int flag = _Fill(ds, "Parameter", "MO", "SQLCMomParameter",
               "LoadData", SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.Select,
                Parameters);

            // As in LoadById, only the "Parameter" fill's result reaches the caller.
            _Fill(ds, "hyparameter", "MO", "SQLCMomParameter",
               "Selecthyparameter_All", SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.Select,
                Parameters);

            return flag;
        }

        public void Save(DataSet doObj)
        {
            PKSetterParameter pkParam = new PKSetterParameter();
            // Each DataSet table is paired with its own name ("crp_parameter", "hy_parameter") for
            // the identity setup below.
            pkParam.Add(doObj, "Parameter", "crp_parameter");
            pkParam.Add(doObj, "hyparameter", "hy_parameter");

            // Runs before either persist call, so both tables are prepared before any rows are
            // written.
            _SetIdentityValue(pkParam);

            _Persist(doObj, "Parameter", "MO", "SQLCMomParameter",
               "Parameter", SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.Persist, null);

            _Persist(doObj, "hyparameter", "MO", "SQLCMomParameter",
               "hyparameter", EnumSqlFunctionType.Persist, null);

        }

        /// <summary>
        /// 获取帐套号
        /// </summary>
        /// <returns></returns>
        public int GetAccValue()
        {
            ExecuteParameters Parameters = new ExecuteParameters();
            object val = _ExecuteScalar("MO", "SQLCMomParameter",
               "GetAccValue", SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.Select, Parameters);
            // A null scalar result falls back to 1 rather than being converted.
            if (object.Equals(val, null))
            {
                return 1;
            }
            else
            {
                return DataConvertor.ToInt32(val);
            }
        }
        /// <summary>
        /// 修改帐套号
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool UpdAccValue(int val)
        {
            ExecuteParameters Parameters = new ExecuteParameters();
            Parameters.Add("@Value", val);
            int result = _ExecuteNonQuery("MO", "SQLCMomParameter",
               "UpdAccValue", Parameters);
            // A count below 1 means no row was updated, so this reports false.
            if (result < 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 修改OpSeqIncrement
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool UpdOpSeqIncrement(int val)
        {
            ExecuteParameters Parameters = new ExecuteParameters();
            Parameters.Add("@Value", val);
            int result = _ExecuteNonQuery("MO", "SQLCMomParameter",
               "UpdOpSeqIncrement", Parameters);
            if (result < 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #region CheckAuthFlag

        /// <summary>
        /// 取得权限验证标志
        /// </summary>
        /// <returns></returns>
        public int GetCheckAuthFlag(DataSet ds)
        {
            ExecuteParameters Parameters = new ExecuteParameters();
            int flag = _Fill(ds, "CheckAuthFlag", "MO", "SQLCMomParameter",
               "GetCheckAuthFlag", SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.Select,
                Parameters);

            return flag;
        }
        /// <summary>
        /// 修改权限检查标志
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public bool UpdCheckAuthFlag(DataSet ds)
        {
            // Expects column 0 of the first table to hold the SysID and columns 1 to 4 to hold the
            // flag values, all as strings; the casts throw if a cell holds anything else. For
            // example, row 0 with i = 2 sends that row's column 2 as @Value under the name
            // "bCheckDepartAuth".
            for(int j=0;j<ds.Tables[0].Rows.Count;j++)
            for(int i=1;i<=4;i++)
            {
                ExecuteParameters Parameters = new ExecuteParameters();
                Parameters.Add("@Value", (string)(ds.Tables[0].Rows[j][i]));
                Parameters.Add("@SysID", (string)(ds.Tables[0].Rows[j][0]));
                Parameters.Add("@Name", __GetName(i));
                int result = _ExecuteNonQuery("MO", "SQLCMomParameter",
                   "UpdCheckAuthFlag", Parameters);
                if (result < 1)
                {
                    // Stops at the first update that changes no row; the updates already run for
                    // earlier rows or columns stay in place.
                    return false;
                }
            }
          return true;
        }


        
        private string __GetName(int index) 
        {

            // Maps a column index from UpdCheckAuthFlag to the name of the setting it holds.
            switch(index)
            {

                   case 1:
                    return "bCheckMakerAuth";
                   case 2:
                    return "bCheckDepartAuth";
                   case 3:
                    return "iReferLikeMode";
                   // Index 4, and any index other than 1 to 3, falls through to this name.
                   default:
                    return "bInvRefMultiSelect";

            }

        }
        #endregion
    }
}
