/*
 * Loads, saves and steps through time bucket records, made of a "TimeBucket" header table and
 * "TimeBucketD" detail rows. LoadById fills both tables with one @TbId parameter, and LoadByCode
 * first resolves a code to an id through GetIdByCode. Save assigns identity values to both tables,
 * deletes detail before header, then saves header before detail. The first, last, previous and
 * next id lookups return -1 when the scalar is null. The IDataNavigateDAC members always use the
 * overloads with data authority parameters switched on.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using IDSrv = SelsaRo.U8.WELNOREN.DAC.IDSrv;

namespace SelsaRo.U8.MPS.DAC
{
    public class DACTimeBucket : DACObject, IDataNavigateDAC
    {
        #region 构造函数
        public DACTimeBucket()
        {

        }
        #endregion 构造函数
        #region getter/setter

        #endregion getter/setter

        #region 公共方法

        /// <summary>
        /// The returned count comes from the header fill only. The detail fill's result is ignored.
        /// </summary>
        public int LoadById(DataSet ds, int TbId)
        {
            int count = -1;
            ExecuteParameters sqlParams = new ExecuteParameters();
            sqlParams.Add("@TbId", TbId);
            count = this._Fill(ds, "TimeBucket", "MPS", "SQLCTimeBucket"
                , "TimeBucket", EnumSqlFunctionType.SelectById, sqlParams);
            // The same parameter object is reused, so the detail statement must also take @TbId.
            this._Fill(ds, "TimeBucketD",  "MPS", "SQLCTimeBucket"
                , "SelectTimeBucketDByTbId", EnumSqlFunctionType.Select, sqlParams);
            return count;
        }

        /// <summary>
        /// 根据编码加载数据
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public int LoadByCode(DataSet ds, string code)
        {
            int count = -1;
            // count briefly holds the resolved id. If the code is unknown, GetIdByCode gives -1
            // and the DataSet is left untouched. If it maps to 5, LoadById(ds, 5) runs.
            count = this.GetIdByCode(code);
            if (count == -1)
                return -1;
            count = this.LoadById(ds, count);
            return count;
        }

        /// <summary>
        /// 判断Id是否存在
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public bool IsIdExist(int Id)
        {
            int count;
            ExecuteParameters sqlParams = new ExecuteParameters();
            sqlParams.Add("@TbId", Id);
            // This overload passes no EnumSqlFunctionType, unlike the matching call in
            // DACTimeFence.
            object obj = this._ExecuteScalar("MPS", "SQLCTimeBucket"
                , "IsIdExist",  sqlParams);
            if (Object.Equals(obj, null))
            {
                // A null scalar counts as zero, so a missing result reports false instead of
                // throwing.
                count = 0;
            }
            else
            {
                count = (int)obj;
            }
            // Only a positive count means the id exists.
            return count > 0;
        }


        /// <summary>
        /// Save方法
        /// </summary>
        /// <param name="ds"></param>
        public void Save(DataSet ds)
        {
            // Both tables are registered with their key sources so that one _SetIdentityValue call
            // fills ids in the header and detail rows.
            IDSrv.PKSetterParameter pkParams = new IDSrv.PKSetterParameter();
            pkParams.Add(ds, "TimeBucket", "mps_timebucket");
            pkParams.Add(ds, "TimeBucketD", "mps_timebucketd");

            // Ids are set before any persist. After that, deletes run detail then header and saves
            // run header then detail, so detail rows are never written before their header nor
            // left after it is removed.
            this._SetIdentityValue(pkParams);
            //先删除明细数据
            this._Persist(ds, "TimeBucketD", "MPS", "SQLCTimeBucket"
                    , "TimeBucketD", EnumSqlFunctionType.Delete, null);
            //先删除数据
            this._Persist(ds, "TimeBucket", "MPS", "SQLCTimeBucket"
                    , "TimeBucket", EnumSqlFunctionType.Delete, null);
            //保存日历主表数据
            this._Persist(ds, "TimeBucket", "MPS", "SQLCTimeBucket"
                    , "TimeBucket", EnumSqlFunctionType.Save, null);
            //保存日历明细表数据
            this._Persist(ds, "TimeBucketD", "MPS", "SQLCTimeBucket"
                    , "TimeBucketD", EnumSqlFunctionType.Save, null);
        }

        /// <summary>
        /// 根据编码获取时区Id
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public int GetIdByCode(string code)
        {
            ExecuteParameters sqlParameters = new ExecuteParameters();
            sqlParameters.Add("@code", code);
            // This call also omits the EnumSqlFunctionType argument and uses the four-argument
            // _ExecuteScalar.
            object obj = this._ExecuteScalar("MPS", "SQLCTimeBucket"
                , "GetIdByCode", sqlParameters);
            if (object.Equals(obj, null))
            {
                // -1 is the agreed "not found" value that LoadByCode checks for.
                return -1;
            }
            return (int)obj;
        }

        /// <summary>
        /// 获取第一个Id值
        /// </summary>
        /// <returns></returns>
        public int GetFirstId()
        {
            // This overload applies no data authority filtering. The interface members call the
            // bool overloads instead.
            object obj = _ExecuteScalar("MPS", "SQLCTimeBucket"
                , "FirstId", null);
            if (Object.Equals(obj, null))
            {
                return -1;
            }
            return (int)obj;
        }

        /// <summary>
        /// 获取最后一个Id值
        /// </summary>
        /// <returns></returns>
        public int GetLastId()
        {
            object obj = _ExecuteScalar("MPS", "SQLCTimeBucket"
                , "LastId", null);
            if (Object.Equals(obj, null))
            {
                return -1;
            }
            return (int)obj;
        }

        /// <summary>
        /// 获取前一个Id值
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public int GetPrevId(int Id)
        {
            ExecuteParameters sqlParameters = new ExecuteParameters();
            sqlParameters.Add("@TbId", Id);
            // The id of the record before the given one, or -1 when there is none, for example at
            // the first record.
            object obj = _ExecuteScalar("MPS", "SQLCTimeBucket"
                , "PrevId", sqlParameters);
            if (Object.Equals(obj, null))
            {
                return -1;
            }
            return (int)obj;
        }
        /// <summary>
        /// 获取后一个Id值
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public int GetNextId(int Id)
        {
            ExecuteParameters sqlParameters = new ExecuteParameters();
            sqlParameters.Add("@TbId", Id);
            // The id of the record after the given one, or -1 past the last record.
            object obj = _ExecuteScalar("MPS", "SQLCTimeBucket"
                , "NextId", sqlParameters);
            if (Object.Equals(obj, null))
            {
                return -1;
            }
            return (int)obj;
        }
        /// <summary>
        /// 获取第一个Id值
        /// </summary>
        /// <returns></returns>
        public int GetFirstId(bool dataAuthControl)
        {
            // parms stays null unless filtering is requested. It is then set to whatever
            // _AddDataAuthControlParams returns and passed as the last argument.
            Hashtable parms = null;
            if (dataAuthControl)
            {
                parms = _AddDataAuthControlParams(parms);
            }
            // No statement parameters are bound. Only the authority Hashtable, or null, goes with
            // the FirstId statement.
            object obj = _ExecuteScalar("MPS", "SQLCTimeBucket"
                , "FirstId", EnumSqlFunctionType.Select, null, parms);
            if (Object.Equals(obj, null))
            {
                return -1;
            }
            return (int)obj;
        }

        /// <summary>
        /// 获取最后一个Id值
        /// </summary>
        /// <returns></returns>
        public int GetLastId(bool dataAuthControl)
        {
            Hashtable parms = null;
            if (dataAuthControl)
            {
                parms = _AddDataAuthControlParams(parms);
            }
            object obj = _ExecuteScalar("MPS", "SQLCTimeBucket"
                , "LastId", EnumSqlFunctionType.Select, null, parms);
            if (Object.Equals(obj, null))
            {
                return -1;
            }
            return (int)obj;
        }

        /// <summary>
        /// 获取前一个Id值
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public int GetPrevId(int Id, bool dataAuthControl)
        {
            ExecuteParameters sqlParameters = new ExecuteParameters();
            // The @TbId parameter and the authority Hashtable travel as separate arguments to
            // _ExecuteScalar.
            sqlParameters.Add("@TbId", Id);
            Hashtable parms = null;
            if (dataAuthControl)
            {
                parms = _AddDataAuthControlParams(parms);
            }
            object obj = _ExecuteScalar("MPS", "SQLCTimeBucket"
                , "PrevId", EnumSqlFunctionType.Select, sqlParameters, parms);
            if (Object.Equals(obj, null))
            {
                return -1;
            }
            return (int)obj;
        }
        /// <summary>
        /// 获取后一个Id值
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public int GetNextId(int Id, bool dataAuthControl)
        {
            ExecuteParameters sqlParameters = new ExecuteParameters();
            sqlParameters.Add("@TbId", Id);
            Hashtable parms = null;
            if (dataAuthControl)
            {
                parms = _AddDataAuthControlParams(parms);
            }
            object obj = _ExecuteScalar("MPS", "SQLCTimeBucket"
                , "NextId", EnumSqlFunctionType.Select, sqlParameters, parms);
            if (Object.Equals(obj, null))
            {
                return -1;
            }
            return (int)obj;
        }
        #endregion
        #region 接口实现
        /// <summary>
        /// Explicit interface members box the int result, so a missing record arrives as a boxed -1
        /// rather than null.
        /// </summary>
        object IDataNavigateDAC.GetFirstId()
        {
            return GetFirstId(true);
        }

        object IDataNavigateDAC.GetLastId()
        {
            return GetLastId(true);
        }

        object IDataNavigateDAC.GetNextId(object id)
        {
            // The object id is unboxed as int, so callers must pass a boxed int or the cast
            // throws.
            return GetNextId((int)id, true);
        }

        object IDataNavigateDAC.GetPrevId(object id)
        {
            return GetPrevId((int)id, true);
        }

        #endregion

    }
}
