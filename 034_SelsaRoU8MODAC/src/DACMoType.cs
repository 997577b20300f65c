/*
 * Reads and saves production order type rows in the MoType table of a DataSet. Rows are fetched by
 * code, by id or all at once through named SQLCMoType queries. GetIdByCode resolves a code to its
 * id through a scalar query and returns -1 when the scalar is null.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using IDSrv = SelsaRo.U8.WELNOREN.DAC.IDSrv;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.MO.DAC
{
    /// <summary>
    /// DACMoType 数据库外连接类
    /// </summary>
    public class DACMoType : DACObject
    {
        /// <summary>
        /// 根据编码获取生产订单类别
        /// </summary>
        public int RetrieveByCode(DataSet doObj, string code)
        {
            ExecuteParameters paramters = new ExecuteParameters();
            paramters.Add("@MoTypeCode", code);

            return _Fill(doObj, "MoType", "MO", "SQLCMoType", "GetMoTypeDsByCode", EnumSqlFunctionType.Select, paramters);
        }

        /// <summary>
        /// 根据生产订单类型内码获取生产订单类型
        /// </summary>
        public int RetrieveById(DataSet doObj, int id)
        {
            ExecuteParameters paramters = new ExecuteParameters();
            paramters.Add("@MoTypeId", id);

            return _Fill(doObj, "MoType", "MO", "SQLCMoType", "MoType", EnumSqlFunctionType.QueryView, paramters);
        }

        /// <summary>
        /// 获取所有生产订单类型
        /// </summary>
        public int RetrieveAll(DataSet doObj)
        {
            ExecuteParameters paramters = new ExecuteParameters();

            // SelectAll receives an empty parameter set, not null, so no filter value is sent.
            return _Fill(doObj, "MoType", "MO", "SQLCMoType", "SelectAll", EnumSqlFunctionType.Select, paramters);
        }

        /// <summary>
        /// 根据编码获取ID
        /// </summary>
        public int GetIdByCode(string code)
        {
            ExecuteParameters paramters = new ExecuteParameters();
            paramters.Add("@MoTypeCode", code);

            object id = this._ExecuteScalar("MO", "SQLCMoType", "GetIdByCode",
                 EnumSqlFunctionType.Select, paramters);

            // A null scalar maps to -1; any other value is passed to DataConvertor.ToInt32 rather
            // than unboxed.
            if (object.Equals(id, null))
            {
                return -1;
            }
            return DataConvertor.ToInt32(id);
        }

        /// <summary>
        /// 保存生产订单类别
        /// </summary>
        public void Save(DataSet doObj)
        {
            #region 设置表单
            // Identity values are set before the delete-then-update pair, so whatever
            // _SetIdentityValue assigns is in place before either persist call.
            IDSrv.PKSetterParameter setterParameter = new IDSrv.PKSetterParameter();
            setterParameter.Add(doObj, "MoType", "mom_motype");
            this._SetIdentityValue(setterParameter);
            #endregion

            // Deleted rows are processed before changed rows are written for the same table.
            _Persist(doObj, "MoType", "MO", "SQLCMoType", "MoType",
                EnumSqlFunctionType.Delete);
            _Persist(doObj, "MoType", "MO", "SQLCMoType", "MoType",
                EnumSqlFunctionType.Update);
        }
    }
}
