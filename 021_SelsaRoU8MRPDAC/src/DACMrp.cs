/*
 * Holds two standalone data-access calls for MRP, each of which builds an ExecuteParameters set
 * and hands it to the DACObject base methods by group and command name. GetCurrentStock runs a
 * non-query in the SQLCMrpProcess group with a byte flag. MQ04010GetSODs fills an Orders table
 * from the SQLCMrp group and reads the same Hashtable keys as DACBrpProcess.MQ04002GetSODs.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.MRP.DAC
{
    public class DACMrp : SelsaRo.U8.WELNOREN.DAC.DACObject
    {
        public DACMrp()
            : base()
        {
        }

        public int GetCurrentStock(byte mpsFlag) 
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@MpsFlag", mpsFlag);
            Int32 intRst = 0;
            // Returns the count from _ExecuteNonQuery as is. The call passes
            // EnumSqlFunctionType.None, while DACMrpProcess.GetCurrentStock passes NonQuery for a
            // command of the same name.
            intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "GetCurrentStock",
                        SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.None, sqlParas);

            return intRst;
        }
        //提取计划订单生成条件单据
        public int MQ04010GetSODs(DataSet ds, Hashtable Paras)
        {

            int intRst = -1;
            ExecuteParameters sqlParas = new ExecuteParameters();


            // The unboxing rules match the BRP variant: each key must hold exactly the cast type,
            // and only the string keys may be missing. Here defSel feeds @defSel rather than
            // @defsel.
            sqlParas.Add("@spreDate", (DateTime)Paras["spreDate"]);
            sqlParas.Add("@epreDate", (DateTime)Paras["epreDate"]);
            sqlParas.Add("@sdocDate", (DateTime)Paras["sdocDate"]);
            sqlParas.Add("@edocDate", (DateTime)Paras["edocDate"]);
            sqlParas.Add("@defSel", (bool)Paras["defSel"]);
            sqlParas.Add("@isRePlan", (bool)Paras["isRePlan"]);
            sqlParas.Add("@soType", (byte)Paras["soType"]);
            sqlParas.Add("@STCode", (string)Paras["STCode"]);
            sqlParas.Add("@sOrdcode", (string)Paras["sSoCode"]);
            sqlParas.Add("@eOrdcode", (string)Paras["eSoCode"]);
            sqlParas.Add("@mpsProjectId", (int)Paras["mpsProjectId"]);
            sqlParas.Add("@mrpProjectId", (int)Paras["mrpProjectId"]);

            intRst = this._Fill(ds, "Orders", "MRP", "SQLCMrp", "MQ04010GetSODs",
                        EnumSqlFunctionType.None, sqlParas);


            return intRst;
        }
    }
}
