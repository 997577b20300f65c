/*
 * Offers the same schedule read methods as DACSchedule, with the same parameters and Hashtable
 * keys. The statements come from the "SQLCScheduleBak" collection instead. Results still go into a
 * table named "Schedule", so code that reads ds.Tables["Schedule"] works with either class.
 * IsSoExist returns the number of matching rows from a local DataTable. Hashtable values are
 * unboxed with exact casts, so their stored types must match: byte for SoType and MpsFlag, int for
 * ids, string for SoCode and DateTime for the dates.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using System.Collections;

namespace SelsaRo.U8.MPS.DAC
{
    public class DACScheduleBak : DACObject
    {

        #region 构造函数
        public DACScheduleBak()
        {

        }
        #endregion 构造函数

        #region 公共方法

        public int LoadBySchId(DataSet ds,int schId)
        {
            // Starts at -1, but _Fill's return always replaces it.
            int count = -1;
            ExecuteParameters sqlParams = new ExecuteParameters();
            sqlParams.Add("@schId", schId);
            // The table name is "Schedule", not a separate name, so loading into a DataSet that
            // already holds live schedule rows adds to that same table.
            count = this._Fill(ds, "Schedule", "MPS", "SQLCScheduleBak"
                , "LoadBySchId", EnumSqlFunctionType.Select, sqlParams);
            return count;
        }

        /// <summary>
        /// 根据来源类型以及来源单据Id读取单据
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="soType"></param>
        /// <param name="soDId"></param>
        /// <returns></returns>
        public int LoadBySoDId(DataSet ds, byte soType, int soDId)
        {
            int count = -1;
            ExecuteParameters sqlParams = new ExecuteParameters();
            // The byte and int arguments are bound directly, with no Hashtable unboxing involved.
            sqlParams.Add("@SoType", soType);
            sqlParams.Add("@SoDId", soDId);
            count = this._Fill(ds, "Schedule", "MPS", "SQLCScheduleBak"
                , "LoadBySoDId", EnumSqlFunctionType.Select, sqlParams);
            return count;
        }

        /// <summary>
        /// 通过单据编号读取除数据
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="Paras"></param>
        /// <returns></returns>
        public int LoadBySoCode(DataSet ds, Hashtable Paras)
        {
            int count = -1;
            ExecuteParameters sqlParams = new ExecuteParameters();
            // A key stored with another boxed type, such as an int under "SoType", makes this cast
            // throw before any query runs.
            sqlParams.Add("@SoType", (byte)Paras["SoType"]);
            sqlParams.Add("@SoCode", (string)Paras["SoCode"]);
            sqlParams.Add("@MpsFlag", (byte)Paras["MpsFlag"]);
            sqlParams.Add("@ProjectId", (int)Paras["ProjectId"]);
            count = this._Fill(ds, "Schedule", "MPS", "SQLCScheduleBak"
                , "LoadBySoCode", EnumSqlFunctionType.Select, sqlParams);
            return count;
        }

        public int LoadBySoCodeAndDemDate(DataSet ds, Hashtable Paras)
        {
            int count = -1;
            ExecuteParameters sqlParams = new ExecuteParameters();
            sqlParams.Add("@SoType", (byte)Paras["SoType"]);
            sqlParams.Add("@SoCode", (string)Paras["SoCode"]);
            sqlParams.Add("@MpsFlag", (byte)Paras["MpsFlag"]);
            sqlParams.Add("@ProjectId", (int)Paras["ProjectId"]);
            sqlParams.Add("@StartDate", (DateTime)Paras["StartDate"]);
            sqlParams.Add("@EndDate", (DateTime)Paras["EndDate"]);
            count = this._Fill(ds, "Schedule", "MPS", "SQLCScheduleBak"
                , "LoadBySoCodeAndDemDate", EnumSqlFunctionType.Select, sqlParams);
            return count;
        }

        /// <summary>
        /// 通过物料读取除数据
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="Paras"></param>
        /// <returns></returns>
        public int LoadByPartId(DataSet ds, Hashtable Paras)
        {
            int count = -1;
            ExecuteParameters sqlParams = new ExecuteParameters();
            // The four keys PartId, SoType, SoDId and ProjectId must all be present, since
            // unboxing null throws.
            sqlParams.Add("@PartId", (int)Paras["PartId"]);
            sqlParams.Add("@SoType", (byte)Paras["SoType"]);
            sqlParams.Add("@SoDId", (int)Paras["SoDId"]);
            sqlParams.Add("@ProjectId", (int)Paras["ProjectId"]);
            count = this._Fill(ds, "Schedule", "MPS", "SQLCScheduleBak"
                , "LoadByPartId", EnumSqlFunctionType.Select, sqlParams);
            return count;
        }

        /// <summary>
        /// 通过物料读取除数据
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="Paras"></param>
        /// <returns></returns>
        public int LoadByPartIdAndDemDate(DataSet ds, Hashtable Paras)
        {
            int count = -1;
            ExecuteParameters sqlParams = new ExecuteParameters();
            // The key set is LoadByPartId's plus the StartDate and EndDate range.
            sqlParams.Add("@PartId", (int)Paras["PartId"]);
            sqlParams.Add("@SoType", (byte)Paras["SoType"]);
            sqlParams.Add("@SoDId", (int)Paras["SoDId"]);
            sqlParams.Add("@ProjectId", (int)Paras["ProjectId"]);
            sqlParams.Add("@StartDate", (DateTime)Paras["StartDate"]);
            sqlParams.Add("@EndDate", (DateTime)Paras["EndDate"]);
            count = this._Fill(ds, "Schedule", "MPS", "SQLCScheduleBak"
                , "LoadByPartIdAndDemDate", EnumSqlFunctionType.Select, sqlParams);
            return count;
        }
        /// <summary>
        /// 判断单据是否存在
        /// </summary>
        /// <param name="Paras"></param>
        /// <returns></returns>
        public int IsSoExist(Hashtable Paras)
        {
            int count = -1;
            DataTable dt = new DataTable();
            ExecuteParameters sqlParams = new ExecuteParameters();
            // These lower-case names must match the parameter names used by the IsSoExist
            // statement in the "SQLCScheduleBak" collection.
            sqlParams.Add("@sotype", (byte)Paras["SoType"]);
            sqlParams.Add("@sodid", (int)Paras["SoDId"]);
            sqlParams.Add("@projectId", (int)Paras["ProjectId"]);
            // The rows are filled into a local DataTable so that counting them does not disturb
            // any caller data.
            count = this._Fill(dt, "MPS", "SQLCScheduleBak"
                , "IsSoExist", EnumSqlFunctionType.Select, sqlParams);
            // The row count replaces _Fill's return value. For example, two matching rows return 2
            // and none return 0.
            count = dt.Rows.Count;
            return count;
        }
        #endregion 公共方法

    }
}
