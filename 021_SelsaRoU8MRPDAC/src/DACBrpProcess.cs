/*
 * Reads BRP order data for the MRP module through named SQL commands in the SQLCBrpProcess group,
 * using the helpers inherited from DACObject. MQ04002GetSODs turns a Hashtable of filter values
 * into typed parameters and fills an Orders table. MQ04003GetSO fills a List table with no
 * parameters. The two IsExist methods run one scalar command with a 0 or 1 flag. No state is kept
 * between calls, so the methods can run in any order.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.DAC;

using System.Data;
using System.Data.SqlClient;

namespace SelsaRo.U8.MRP.DAC
{
   public class DACBrpProcess:DACObject
    {

        public DACBrpProcess() : base()
        {
        }

        public int MQ04002GetSODs(DataSet ds, Hashtable Paras)
        {

            int intRst = -1;
            ExecuteParameters sqlParas = new ExecuteParameters();


            // Each value is unboxed to a fixed type, so every key must hold exactly that type. A
            // missing DateTime, bool, byte or int key throws NullReferenceException, and an int
            // stored under soType throws InvalidCastException. A missing string key only gives a
            // null parameter. Keys and parameter names differ, for example sSoCode feeds @sOrdcode
            // and defSel feeds @defsel.
            sqlParas.Add("@spreDate", (DateTime)Paras["spreDate"]);
            sqlParas.Add("@epreDate", (DateTime)Paras["epreDate"]);
            sqlParas.Add("@sdocDate", (DateTime)Paras["sdocDate"]);
            sqlParas.Add("@edocDate", (DateTime)Paras["edocDate"]);
            sqlParas.Add("@defsel", (bool)Paras["defSel"]);
            sqlParas.Add("@IsRePlan", (bool)Paras["isRePlan"]);
            sqlParas.Add("@soType", (byte)Paras["soType"]);
            sqlParas.Add("@STCode", (string)Paras["STCode"]);
            sqlParas.Add("@sOrdcode", (string)Paras["sSoCode"]);
            sqlParas.Add("@eOrdcode", (string)Paras["eSoCode"]);
            sqlParas.Add("@mpsProjectId", (int)Paras["mpsProjectId"]);
            sqlParas.Add("@mrpProjectId", (int)Paras["mrpProjectId"]);

            intRst = this._Fill(ds, "Orders", "MRP", "SQLCBrpProcess", "MQ04002GetSODs",
                        EnumSqlFunctionType.None, sqlParas);


            return intRst;
        }

        public int MQ04003GetSO(DataSet ds)
        {

            int intRst = -1;
            ExecuteParameters sqlParas = new ExecuteParameters();


            intRst = this._Fill(ds, "List", "MRP", "SQLCBrpProcess", "MQ04003GetSO",
                        EnumSqlFunctionType.None, sqlParas);


            return intRst;
        }

        public bool IsExistMPSInInventory()
        {
            ExecuteParameters sqlParas = new ExecuteParameters();
            sqlParas.Add("@bMps", 1);
            // The (int) cast needs the scalar to be a boxed Int32, so null or any other numeric
            // type throws. Any count above zero gives true.
            int num = (int)this._ExecuteScalar("MRP", "SQLCBrpProcess", "IsExistMPSInInventory", EnumSqlFunctionType.None, sqlParas);
            return num > 0;
        }
        public bool IsExistMRPInInventory()
        {
            ExecuteParameters sqlParas = new ExecuteParameters();
            sqlParas.Add("@bMps", 0);
            // This runs the same IsExistMPSInInventory command as the method above and differs
            // only in @bMps being 0 instead of 1.
            int num = (int)this._ExecuteScalar("MRP", "SQLCBrpProcess", "IsExistMPSInInventory", EnumSqlFunctionType.None, sqlParas);
            return num > 0;
        }
    }
}
