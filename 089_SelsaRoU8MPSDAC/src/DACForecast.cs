/*
 * Provides data access for demand forecast documents: a header table, its detail rows and a
 * separate forecast-data table, plus record navigation, code lookups, averaging support and stored
 * procedure calls. Every operation names a statement under the "MPS" / "SQLCForecast" keys and
 * hands it, with an ExecuteParameters set, to the inherited fill, scalar, non-query or persist
 * helpers. Scalar lookups return -1 when the helper yields null, and the navigator interface
 * passes that value on as its no-record answer. Saving assigns keys for header and detail rows
 * together before any persist call, then writes inserts and deletes in a fixed table order.
 */
using System;
using System.Data;
using System.Collections;

using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.MPS.DAC
{
    /// <summary>
    /// 需求预测
    /// </summary>
    public partial class DACForecast : DACObject, IDataNavigateDAC
    {
        /// <summary>
        /// 按照Id查询
        /// </summary>
        /// <param name="doObj">数据集对象</param>
        /// <param name="Id">需求预测Id</param>
        /// <returns></returns>
        public int RetrieveById(DataSet doObj, int Id)
        {
            int RetCode = 0;
            // One parameter set serves both fills below, because the header and detail statements
            // both filter on @ForecastId.
            ExecuteParameters paraInfo = new ExecuteParameters();
            paraInfo.Add("@ForecastId", Id);
            RetCode = this._Fill(doObj
                , ConstDef.DataTable_Forecast
                , "MPS"
                , "SQLCForecast"
                , ConstDef.DataTable_Forecast
                , EnumSqlFunctionType.Retrieve
                , paraInfo);
            // The detail fill result is discarded, so RetCode reflects only the header fill. A
            // header with no detail rows still returns the header's code.
            this._Fill(doObj
                , ConstDef.DataTable_ForecastDetail
                , "MPS"
                , "SQLCForecast"
                , "SelectForecastDetail_All"
                , EnumSqlFunctionType.NonFunction
                , paraInfo);
            return RetCode;
        }

        /// <summary>
        /// 取第一个ID
        /// </summary>
        /// <param name="dataAuthControl">是否按数据权限控制</param>
        /// <returns></returns>
        public int GetFirstId(bool dataAuthControl)
        {
            // hAuth stays null unless data-permission control is requested. In that case the
            // helper builds the extra filter values starting from a null table.
            Hashtable hAuth = null;
            if (dataAuthControl)
            {
                hAuth = this._AddDataAuthControlParams(hAuth);
            }
            object id = this._ExecuteScalar("MPS"
                , "SQLCForecast"
                , "FirstId"
                , EnumSqlFunctionType.NonFunction
                , null
                , hAuth);
            // Null maps to -1, the "no record" value that the navigator interface passes back. A
            // non-null value must be a boxed int for the unboxing cast to succeed.
            if (id == null)
            {
                return -1;
            }
            return ((int)id);
        }

        /// <summary>
        /// 取最后一个ID
        /// </summary>
        /// <param name="dataAuthControl">是否按数据权限控制</param>
        /// <returns></returns>
        public int GetLastId(bool dataAuthControl)
        {
            Hashtable hAuth = null;
            if (dataAuthControl)
            {
                hAuth = this._AddDataAuthControlParams(hAuth);
            }
            object id = this._ExecuteScalar("MPS"
                , "SQLCForecast"
                , "LastId"
                , EnumSqlFunctionType.NonFunction
                , null
                , hAuth);
            if (id == null)
            {
                return -1;
            }
            return ((int)id);
        }

        /// <summary>
        /// 取上一个ID
        /// </summary>
        /// <param name="dataAuthControl">是否按数据权限控制</param>
        /// <param name="Id">当前条的Id</param>
        /// <returns></returns>
        public int GetPrevId(int Id, bool dataAuthControl)
        {
            // The current id goes in as @CurrentId so the statement can pick the neighbouring
            // record. The data-permission table is added the same way as for the first and last
            // ids.
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@CurrentId", Id);
            Hashtable hAuth = null;
            if (dataAuthControl)
            {
                hAuth = this._AddDataAuthControlParams(hAuth);
            }
            object id = _ExecuteScalar("MPS"
                , "SQLCForecast"
                , "PrevId"
                , EnumSqlFunctionType.NonFunction
                , paras
                , hAuth);
            if (id == null)
            {
                return -1;
            }
            return (int)id;
        }

        /// <summary>
        /// 取下一个ID
        /// </summary>
        /// <param name="dataAuthControl">是否按数据权限控制</param>
        /// <param name="Id">当前条的Id</param>
        /// <returns></returns>
        public int GetNextId(int Id, bool dataAuthControl)
        {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@CurrentId", Id);
            Hashtable hAuth = null;
            if (dataAuthControl)
            {
                hAuth = this._AddDataAuthControlParams(hAuth);
            }
            object id = this._ExecuteScalar("MPS"
                , "SQLCForecast"
                , "NextId"
                , EnumSqlFunctionType.NonFunction
                , paras
                , hAuth);
            if (id == null)
            {
                return -1;
            }
            return (int)id;
        }


        #region 实现编辑器定位器接口

        /// <summary>
        /// 取第一个Id
        /// </summary>
        /// <returns></returns>
        object IDataNavigateDAC.GetFirstId()
        {
            // The interface methods always request data-permission control and box the int result,
            // so a -1 sentinel reaches the navigator as a boxed -1.
            return this.GetFirstId(true);
        }

        /// <summary>
        /// 取最后一个Id
        /// </summary>
        /// <returns></returns>
        object IDataNavigateDAC.GetLastId()
        {
            return this.GetLastId(true);
        }

        /// <summary>
        /// 取下一个Id
        /// </summary>
        /// <param name="id">当前Id</param>
        /// <returns></returns>
        object IDataNavigateDAC.GetNextId(object id)
        {
            // The incoming object must hold a boxed int. Any other type, or null, makes the cast
            // throw before any query runs.
            return this.GetNextId((int)id, true);
        }




        /// <summary>
        /// 取上一个Id
        /// </summary>
        /// <param name="id">当前Id</param>
        /// <returns></returns>
        object IDataNavigateDAC.GetPrevId(object id)
        {
            return this.GetPrevId((int)id, true);
        }
        #endregion
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="doObj">数据集对象</param>
        /// <returns></returns>
        public void Save(DataSet doObj)
        {
            // The header and detail tables are registered in one key-setting call, each with its
            // own voucher type. New headers and new detail rows therefore get their ids in the
            // same step, before anything is written.
            PKSetterParameter paramInfo = new PKSetterParameter();
            paramInfo.Add(doObj, ConstDef.DataTable_Forecast, ConstDef.VoucherType_Forecast);
            paramInfo.Add(doObj, ConstDef.DataTable_ForecastDetail, ConstDef.VoucherType_ForecastDetail);
            this._SetIdentityValue(paramInfo);
            // Inserts are written detail first and then header, while deletes run header first and
            // then detail. Moving a pass changes the order of statements sent to the database for
            // these two related tables.
            this._Persist(doObj
                , ConstDef.DataTable_ForecastDetail
                , "MPS"
                , "SQLCForecast"
                , ConstDef.DataTable_ForecastDetail
                , EnumSqlFunctionType.Insert
                , null);
            this._Persist(doObj
                , ConstDef.DataTable_Forecast
                , "MPS"
                , "SQLCForecast"
                , ConstDef.DataTable_Forecast
                , EnumSqlFunctionType.Insert
                , null);
            this._Persist(doObj
                , ConstDef.DataTable_Forecast
                , "MPS"
                , "SQLCForecast"
                , ConstDef.DataTable_Forecast
                , EnumSqlFunctionType.Delete
                , null);
            this._Persist(doObj
                , ConstDef.DataTable_ForecastDetail
                , "MPS"
                , "SQLCForecast"
                , ConstDef.DataTable_ForecastDetail
                , EnumSqlFunctionType.Delete
                , null);
        }

        /// <summary>
        /// 根据需求预测单对应的预测单号与需求预测子表行号，取出往上表需求预测子表Id
        /// </summary>
        /// <param name="focode">预测单号</param>
        /// <param name="sortseq">需求预测子表行号</param>
        /// <returns>需求预测子表Id</returns>
        public int GetDIdByFoCode(string focode, int sortseq)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@FoCode", focode);
            ep.Add("@SortSeq", sortseq);
            // Resolves a detail row id from the document code plus the detail sort sequence; for
            // example, a code with sortseq 3 gives the id of the detail row whose sequence is 3. A
            // null scalar gives -1.
            object obj = _ExecuteScalar("MPS"
                , "SQLCForecast"
                , "GetDIdByFoCode"
                , EnumSqlFunctionType.NonFunction
                , ep);
            if (obj == null)
            {
                return -1;
            }
            return (int)obj;
        }


        /// <summary>
        /// 通过预测单号取导入的行数
        /// </summary>
        /// <param name="focode"></param>
        /// <returns></returns>
        public int GetCntByFoCode(string focode)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@FoCode", focode);
            // Returns -1 rather than zero when the scalar yields null, so callers must tell -1
            // apart from a real count of 0.
            object obj = _ExecuteScalar("MPS"
                , "SQLCForecast"
                , "GetCntByFoCode"
                , EnumSqlFunctionType.NonFunction
                , ep);
            if (obj == null)
            {
                return -1;
            }
            return (int)obj;
        }


        /// <summary>
        /// 据预测单号，取其ID
        /// </summary>
        /// <param name="focode"></param>
        /// <returns></returns>
        public int GetIdByFoCode(string focode)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@FoCode", focode);
            object obj = _ExecuteScalar("MPS"
                , "SQLCForecast"
                , "GetIdByFoCode"
                , EnumSqlFunctionType.NonFunction
                , ep);
            if (obj == null)
            {
                return -1;
            }
            return (int)obj;
        }

        /// <summary>
        /// 修改预测单号
        /// </summary>
        /// <param name="FoId"></param>
        /// <param name="FoCode"></param>
        /// <returns></returns>
        public bool UpdDocNo(int FoId, string FoCode)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@FoId", FoId);
            ep.Add("@FoCode", FoCode);
            // Reports success when at least one row was changed. Zero affected rows, for example
            // for an unknown @FoId, gives false.
            int count = _ExecuteNonQuery("MPS"
                , "SQLCForecast"
                , "UpdDocNo"
                , ep);
            if (count < 1)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 预测单的需求日期调整
        /// </summary>
        /// <param name="FoId">预测单ID</param>
        /// <returns></returns>
        public int ForecastDemDateAdj(int FoId)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@v_FoId", FoId);
            // The stored procedure's non-query result goes back to the caller as it is, without
            // interpretation.
            return this._ExecuteNonQuery("MPS"
                , "SQLCForecast"
                , "ForecastDemDateAdj"
                , EnumSqlFunctionType.StoreProcFunction
                , param);
        }


        /// <summary>
        /// 删除子表
        /// </summary>
        /// <param name="ForecastDId"></param>
        /// <param name="Ufts"></param>
        /// <returns></returns>
        public bool DeleteDetail(int ForecastDId, byte[] Ufts)
        {
            //执行删除单据条目
            int count = -1;
            // The detail id and the Ufts value are sent together. The method returns true only
            // when the delete statement affects at least one row.
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@ForecastDId", ForecastDId);
            param.Add("@Ufts", Ufts);
            count = _ExecuteNonQuery("MPS"
                , "SQLCForecast"
                , "DeleteDetail"
                , param);
            return count > 0;
        }

        /// <summary>
        /// 清空需求预测Bom临时表
        /// </summary>
        public void ClearBomTempTable()
        {
            ExecuteParameters ep = new ExecuteParameters();
            // Runs with an empty parameter set, and any affected-row count is ignored.
            _ExecuteNonQuery("MPS"
                , "SQLCForecast"
                , "ClearBomTempTable"
                , ep);
        }


        /// <summary>
        /// 删除需求预测Bom临时表
        /// </summary>
        public void DropBomTempTable()
        {
            ExecuteParameters ep = new ExecuteParameters();
            _ExecuteNonQuery("MPS"
                , "SQLCForecast"
                , "DropBomTempTable"
                , ep);
        }


        /// <summary>
        /// 生成指定日期后的虚拟成品预测
        /// </summary>
        /// <param name="id">物料Id</param>
        /// <param name="date">指定日期</param>
        /// <param name="qty">指定日期的虚拟成品Qty</param>
        /// <returns></returns>
        public int AvgVirtualFO(int id, DateTime date, decimal qty, DataSet doObj)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@v_PartId", id);
            param.Add("@v_Date", date);
            param.Add("@v_Qty", qty);
            // Results land in a table named "AvgForecastWork" inside the caller's dataset, and the
            // fill helper's return code is passed back.
            return this._Fill(doObj
                , "AvgForecastWork"
                , "MPS"
                , "SQLCForecast"
                , "AvgVirtualFO"
                , EnumSqlFunctionType.StoreProcFunction
                , param);
        }


        /// <summary>
        /// 删除平均化生成的需求预测数据
        /// </summary>
        public void DelAverageFOData(int FoId)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@ForecastDId", FoId);
            this._ExecuteNonQuery("MPS"
                , "SQLCForecast"
                , "DelAverageFOData"
                , param);
        }

        /// <summary>
        /// 得取最大的数据排序号FDataSeq
        /// </summary>
        /// <param name="FoId"></param>
        /// <returns></returns>
        public int GetMaxFDataSeq(int FoId)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@ForecastId", FoId);
            object obj = this._ExecuteScalar("MPS"
                , "SQLCForecast"
                , "GetMaxFDataSeq"
                , EnumSqlFunctionType.NonFunction
                , ep);
            // Returns -1 when the scalar yields null, so a caller that adds one for the next
            // sequence number gets 0 in that case.
            if (obj == null)
            {
                return -1;
            }
            return (int)obj;
        }

        #region 需求预测数据方法
        /// <summary>
        /// 保存需求预测数据
        /// </summary>
        /// <param name="doObj"></param>
        public void SaveForecastDataDs(DataSet doObj)
        {
            // Only the forecast-data table gets keys here. A single persist with
            // EnumSqlFunctionType.All then sends its pending changes in one pass, unlike Save's
            // separate insert and delete passes.
            PKSetterParameter paramInfo = new PKSetterParameter();
            paramInfo.Add(doObj, ConstDef.DataTable_ForecastData, ConstDef.VoucherType_ForecastData);
            this._SetIdentityValue(paramInfo);
            this._Persist(doObj
                , ConstDef.DataTable_ForecastData
                , "MPS"
                , "SQLCForecast"
                , ConstDef.DataTable_ForecastData
                , EnumSqlFunctionType.All
                , null);
        }
        #endregion 需求预测数据方法


        /// <summary>
        ///  对需求预测数据
        /// </summary>
        /// <param name="AvgType">平均化类型</param>
        /// <param name="TbId">时间段Id</param>
        /// <param name="StartDate">起始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <returns></returns>
        public DataSet GetTBDate(EnumAvgType AvgType, int TbId, DateTime StartDate, DateTime EndDate)
        {
            ExecuteParameters param = new ExecuteParameters();
            
            // The averaging type enum goes to the stored procedure as it is, alongside the time
            // bucket id and the start and end dates.
            param.Add("@v_Type", AvgType);
            param.Add("@v_TbId", TbId);
            param.Add("@v_StartDate", StartDate);
            param.Add("@v_EndDate", EndDate);
            // Each call builds a new DataSet named "DateAverage" and fills a "TBDate" table in it.
            // The caller owns the returned set, and no state carries over between calls.
            DataSet doObj = new DataSet("DateAverage");
            this._Fill(doObj
                , "TBDate"
                , "MPS"
                , "SQLCForecast"
                , "GetAvgTbDate"
                , EnumSqlFunctionType.StoreProcFunction
                , param);
            return doObj;
        }

        /// <summary>
        /// 修改需求预测子表的批准有效激活标志
        /// </summary>
        /// <param name="Paras"></param>
        /// <returns></returns>
        public bool UpdateActiveFlag(Hashtable Paras)
        {
            ExecuteParameters param = new ExecuteParameters();
            // The keys "ActiveFlag", "ForecastDId", "ForecastId" and "Ufts" must be present with
            // these exact types. A missing bool or int entry makes the unboxing cast throw
            // NullReferenceException, and a wrongly typed entry throws InvalidCastException.
            param.Add("@ActiveFlag", (bool)Paras["ActiveFlag"]);
            param.Add("@FDID", (int)Paras["ForecastDId"]);
            param.Add("@FId", (int)Paras["ForecastId"]);
            param.Add("@Ufts", (byte[])Paras["Ufts"]);
            int count = this._ExecuteNonQuery("MPS"
                , "SQLCForecast"
                , "UpdateActiveFlag"
                , param);
            // True only when at least one row was updated.
            return count > 0;
        }
 
    }
}
