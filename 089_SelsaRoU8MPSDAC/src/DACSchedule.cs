/*
 * Reads schedule rows into the "Schedule" table of a caller's DataSet, using statements from the
 * "SQLCSchedule" collection. Each loader binds its criteria as named parameters and returns what
 * _Fill returns. The criteria come either from arguments or from a Hashtable whose values are
 * unboxed with exact casts. IsSoExist instead fills a private DataTable and returns how many rows
 * matched. Callers must store SoType and MpsFlag as byte, ids as int, SoCode as string and dates
 * as DateTime, because a missing key or a differently boxed value makes the cast throw.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using System.Collections;

namespace SelsaRo.U8.MPS.DAC
{
    public class DACSchedule : DACObject
    {
        #region 构造函数
        public DACSchedule()
        {

        }
        #endregion 构造函数

        #region getter/setter

        #endregion getter/setter

        #region 公共方法

        public int LoadBySchId(DataSet ds,int schId)
        {
            // The -1 is always replaced by the _Fill result before the method returns.
            int count = -1;
            ExecuteParameters sqlParams = new ExecuteParameters();
            sqlParams.Add("@schId", schId);
            // Rows go into the table named "Schedule" of the given DataSet, alongside any tables
            // already in it.
            count = this._Fill(ds, "Schedule", "MPS", "SQLCSchedule"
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
            // soType is a byte here, matching the byte cast that the Hashtable-based loaders apply
            // to SoType.
            sqlParams.Add("@SoType", soType);
            sqlParams.Add("@SoDId", soDId);
            count = this._Fill(ds, "Schedule", "MPS", "SQLCSchedule"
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
            // Unboxing needs the exact type, so an int stored under "SoType" throws
            // InvalidCastException even when its value would fit in a byte.
            sqlParams.Add("@SoType", (byte)Paras["SoType"]);
            sqlParams.Add("@SoCode", (string)Paras["SoCode"]);
            sqlParams.Add("@MpsFlag", (byte)Paras["MpsFlag"]);
            sqlParams.Add("@ProjectId", (int)Paras["ProjectId"]);
            count = this._Fill(ds, "Schedule", "MPS", "SQLCSchedule"
                , "LoadBySoCode", EnumSqlFunctionType.Select, sqlParams);
            return count;
        }

        /// <summary>
        /// Takes the same four keys as LoadBySoCode plus StartDate and EndDate, which are unboxed
        /// as DateTime and bound as extra filters.
        /// </summary>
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
            count = this._Fill(ds, "Schedule", "MPS", "SQLCSchedule"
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
            // PartId is unboxed as int, so a missing key (null) throws NullReferenceException
            // rather than matching nothing.
            sqlParams.Add("@PartId", (int)Paras["PartId"]);
            sqlParams.Add("@SoType", (byte)Paras["SoType"]);
            sqlParams.Add("@SoDId", (int)Paras["SoDId"]);
            sqlParams.Add("@ProjectId", (int)Paras["ProjectId"]);
            count = this._Fill(ds, "Schedule", "MPS", "SQLCSchedule"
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
            // Takes the same keys as LoadByPartId plus the StartDate and EndDate pair.
            sqlParams.Add("@PartId", (int)Paras["PartId"]);
            sqlParams.Add("@SoType", (byte)Paras["SoType"]);
            sqlParams.Add("@SoDId", (int)Paras["SoDId"]);
            sqlParams.Add("@ProjectId", (int)Paras["ProjectId"]);
            sqlParams.Add("@StartDate", (DateTime)Paras["StartDate"]);
            sqlParams.Add("@EndDate", (DateTime)Paras["EndDate"]);
            count = this._Fill(ds, "Schedule", "MPS", "SQLCSchedule"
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
            // These parameter names are lower-case, unlike the other loaders, and must match how
            // the IsSoExist statement names them.
            sqlParams.Add("@sotype", (byte)Paras["SoType"]);
            sqlParams.Add("@sodid", (int)Paras["SoDId"]);
            sqlParams.Add("@projectId", (int)Paras["ProjectId"]);
            // The rows land in a throwaway DataTable, so the caller's DataSet is not touched.
            count = this._Fill(dt, "MPS", "SQLCSchedule"
                , "IsSoExist", EnumSqlFunctionType.Select,sqlParams);
            // The _Fill result is overwritten by the row count. A return of 0 means no schedule
            // matched, and any positive count means at least one did.
            count = dt.Rows.Count;
            return count;
        }
        #endregion 公共方法

    }
}
