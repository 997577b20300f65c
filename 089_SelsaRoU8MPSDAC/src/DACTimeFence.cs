/*
 * Loads, saves and navigates time fence records, made of a "TimeFence" header with detail rows.
 * LoadById fills the header and the "TimeFenceD" detail table from one @TfId parameter, and
 * LoadByCode resolves a code to an id first. Save works on the tables named "TimeFence" and
 * "TimeFenced": it sets identity values, deletes detail then header, and saves header then detail.
 * The navigation lookups turn a null scalar into -1. The IDataNavigateDAC members always call the
 * overloads with data authority control switched on.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using IDSrv = SelsaRo.U8.WELNOREN.DAC.IDSrv;

namespace SelsaRo.U8.MPS.DAC
{
    public class DACTimeFence : DACObject, IDataNavigateDAC
    {
        #region 构造函数
        public DACTimeFence()
        {

        }
        #endregion 构造函数

        #region getter/setter

        #endregion getter/setter
        #region 公共方法
        /// <summary>
        /// The header is read through a Select statement keyed "DefaultSelectTimeFence", whereas
        /// DACTimeBucket uses SelectById.
        /// </summary>
        public int LoadById(DataSet ds, int TfId)
        {
            int count = -1;
            ExecuteParameters sqlParams = new ExecuteParameters();
            sqlParams.Add("@TfId", TfId);
            // Only this header fill determines the returned count. The detail fill that follows
            // has its result discarded.
            count = this._Fill(ds, "TimeFence", "MPS", "SQLCTimeFence"
                , "DefaultSelectTimeFence", EnumSqlFunctionType.Select, sqlParams);
            // The detail statement reuses the same parameter object, so it must also accept @TfId.
            this._Fill(ds, "TimeFenceD",  "MPS", "SQLCTimeFence"
                , "SelectTimeFencedByTfId", EnumSqlFunctionType.Select, sqlParams);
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
            // -1 from GetIdByCode stops the load before any fill runs. Otherwise the resolved id
            // is passed to LoadById.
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
            sqlParams.Add("@TfId", Id);
            // This call passes EnumSqlFunctionType.Select explicitly, using the five-argument
            // _ExecuteScalar form.
            object obj = this._ExecuteScalar("MPS", "SQLCTimeFence"
                , "IsIdExist", EnumSqlFunctionType.Select, sqlParams);
            if (Object.Equals(obj, null))
            {
                // A null scalar is treated as a count of 0, so the method returns false rather
                // than throwing.
                count = 0;
            }
            else
            {
                count = (int)obj;
            }
            // Returns true only when the scalar holds a positive count.
            return count > 0;
        }

        /// <summary>
        /// 根据编码获取时栅Id
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public int GetIdByCode(string code)
        {
            ExecuteParameters sqlParameters = new ExecuteParameters();
            sqlParameters.Add("@code", code);
            // The four-argument _ExecuteScalar is used here with no function type.
            object obj = this._ExecuteScalar("MPS", "SQLCTimeFence"
                , "GetIdByCode", sqlParameters);
            if (object.Equals(obj, null))
            {
                // -1 tells LoadByCode that no time fence has this code.
                return -1;
            }
            return (int)obj;
        }


        /// <summary>
        /// Save方法
        /// </summary>
        /// <param name="ds"></param>
        public void Save(DataSet ds)
        {
            // The header and detail tables are both registered so that one _SetIdentityValue call
            // assigns their ids.
            IDSrv.PKSetterParameter pkParams = new IDSrv.PKSetterParameter();
            pkParams.Add(ds, "TimeFence", "mps_timefence");
            pkParams.Add(ds, "TimeFenced",  "mps_timefenced");

            // Identity values must be in place before the persists. Deleting detail before header
            // and saving header before detail keeps detail rows from outliving or preceding their
            // header within the sequence.
            this._SetIdentityValue(pkParams);
            //先删除针对物料的数据
            this._Persist(ds, "TimeFenced",  "MPS", "SQLCTimeFence"
                    , "TimeFenced", EnumSqlFunctionType.Delete, null);

            // The header delete runs only after the detail delete above it.
            this._Persist(ds, "TimeFence",  "MPS", "SQLCTimeFence"
                    , "TimeFence", EnumSqlFunctionType.Delete, null);
            //保存主表数据
            this._Persist(ds, "TimeFence", "MPS", "SQLCTimeFence"
                    , "TimeFence", EnumSqlFunctionType.Save, null);
            //保存明细表数据
            this._Persist(ds, "TimeFenced",  "MPS", "SQLCTimeFence"
                    , "TimeFenced", EnumSqlFunctionType.Save, null);


        }

        /// <summary>
        /// 获取第一个Id值
        /// </summary>
        /// <returns></returns>
        public int GetFirstId()
        {
            // This overload applies no data authority parameters. It returns -1 when no record
            // exists.
            object obj = _ExecuteScalar("MPS", "SQLCTimeFence"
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
            object obj = _ExecuteScalar("MPS", "SQLCTimeFence"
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
            sqlParameters.Add("@TfId", Id);
            // The id of the previous time fence, or -1 when the given id is the first.
            object obj = _ExecuteScalar("MPS", "SQLCTimeFence"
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
            sqlParameters.Add("@TfId", Id);
            // The id of the next time fence, or -1 when the given id is the last.
            object obj = _ExecuteScalar("MPS", "SQLCTimeFence"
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
            // parms remains null when dataAuthControl is false, so the statement then runs without
            // authority parameters.
            System.Collections.Hashtable parms = null;
            if (dataAuthControl)
            {
                // The returned Hashtable replaces the null one and is passed as the last
                // _ExecuteScalar argument.
                parms = _AddDataAuthControlParams(parms);
            }
            object obj = _ExecuteScalar("MPS", "SQLCTimeFence"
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
            System.Collections.Hashtable parms = null;
            if (dataAuthControl)
            {
                parms = _AddDataAuthControlParams(parms);
            }
            object obj = _ExecuteScalar("MPS", "SQLCTimeFence"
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
            // @TfId is bound separately from the authority Hashtable. Both go to the PrevId
            // statement.
            sqlParameters.Add("@TfId", Id);
            System.Collections.Hashtable parms = null;
            if (dataAuthControl)
            {
                parms = _AddDataAuthControlParams(parms);
            }
            object obj = _ExecuteScalar("MPS", "SQLCTimeFence"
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
            // Uses the same parameter layout as GetPrevId, run against the NextId statement.
            sqlParameters.Add("@TfId", Id);
            System.Collections.Hashtable parms = null;
            if (dataAuthControl)
            {
                parms = _AddDataAuthControlParams(parms);
            }
            object obj = _ExecuteScalar("MPS", "SQLCTimeFence"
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
        /// Explicit interface members always request data authority control and box the int result,
        /// including -1.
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
            // id must be a boxed int. Any other type makes the unboxing cast throw before the
            // lookup runs.
            return GetNextId((int)id, true);
        }

        object IDataNavigateDAC.GetPrevId(object id)
        {
            return GetPrevId((int)id, true);
        }
        #endregion
    }
}
