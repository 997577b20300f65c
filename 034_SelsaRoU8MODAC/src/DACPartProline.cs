/*
 * Reads, saves and navigates part routing records kept in a DataSet as PartProline header rows and
 * PartProlineDetail rows. Scalar lookups resolve a routing id from a part id, or from a part id
 * plus a work code, and check whether a given id exists. RetrieveById and Save move the header and
 * detail tables through _Fill and _Persist in a fixed order. Navigation methods find the first,
 * last, previous or next id either by routing id or by inventory code, optionally add
 * data-authority parameters, and return -1 when the scalar is null. The IDataNavigateDAC members
 * forward to the id-based set with authority filtering on.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using IDSrv = SelsaRo.U8.WELNOREN.DAC.IDSrv;

namespace SelsaRo.U8.MO.DAC
{
    public class DACPartProline : DACObject,IDataNavigateDAC
    {
        /// <summary>
        /// 根据料品Id获取唯一的料品工艺路线Id
        /// </summary>
        public int GetPartLineIdByPartId(int partid)
        {
            ExecuteParameters parameter = new ExecuteParameters();
            parameter.Add("@PartId", partid);

            object ret = this._ExecuteScalar("MO", "SQLCPartProline", "GetPartLineIdByPartId",
                EnumSqlFunctionType.Select, parameter);

            // A null scalar becomes -1; otherwise Convert.ToInt32 converts it, so numeric types
            // other than int are also accepted.
            if (object.Equals(ret, null))
            {
                return -1;
            }
            else
            {
                return Convert.ToInt32(ret);
            }
        }

        /// <summary>
        ///  根据料品行Id和作业编码获取料品工艺路线子表Id
        /// </summary>
        /// <param name="partid">料品行Id</param>
        /// <param name="wccode">作业编码</param>
        public int GetPartLineDIdByWcCode(int partid, string wccode)
        {
            ExecuteParameters parameter = new ExecuteParameters();
            // Both the part id and the work code filter the query, and the same null-to-minus-one
            // rule as GetPartLineIdByPartId applies.
            parameter.Add("@PartId", partid);
            parameter.Add("@WcCode", wccode);

            object ret = this._ExecuteScalar("MO", "SQLCPartProline", "GetPartLineDIdByWcCode",
                EnumSqlFunctionType.Select, parameter);

            if (object.Equals(ret, null))
            {
                return -1;
            }
            else
            {
                return Convert.ToInt32(ret);
            }
        }

        /// <summary>
        /// 判断料品工艺路线主表是否已经存在
        /// </summary>
        public bool IsPartProLineIdExist(int id)
        {
            ExecuteParameters paramters = new ExecuteParameters();
            paramters.Add("@PartProLineId", id);

            object ret = this._ExecuteScalar("MO", "SQLCPartProline", "IsPartProLineIdExist",
                EnumSqlFunctionType.Select, paramters);

            // Null means false. Otherwise the scalar is read through Convert.ToInt16 and any value
            // above 0 means true, so 1 gives true and 0 gives false. A value above 32767 would
            // make Convert.ToInt16 throw OverflowException.
            if (object.Equals(ret, null))
            {
                return false;
            }
            else
            {
                if (Convert.ToInt16(ret) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 根据料品工艺路线主表
        /// </summary>
        public int RetrieveById(DataSet doObj, int id)
        {
            #region 加载料品工艺路线主子表
            int ret;
            ExecuteParameters paramters = new ExecuteParameters();
            // One @PartProLineId parameter feeds both the header fill and the detail fill; only
            // the header fill's result is returned.
            paramters.Add("@PartProLineId", id);

            ret = this._Fill(doObj, "PartProline", "MO", "SQLCPartProline", "PartProline",
                EnumSqlFunctionType.QueryView, paramters);

            this._Fill(doObj, "PartProlineDetail", "MO", "SQLCPartProline", "PartProlineDetail",
                EnumSqlFunctionType.QueryView, paramters);

            #endregion

            return ret;
        }

        /// <summary>
        /// 保存料品工艺路线
        /// </summary>
        public void Save(DataSet doObj)
        {
            #region 设置表头项
            // Identity values for both tables are set before any persist call runs.
            IDSrv.PKSetterParameter setterParameter = new IDSrv.PKSetterParameter();
            setterParameter.Add(doObj, "PartProline", "mom_partproline");
            setterParameter.Add(doObj, "PartProlineDetail", "mom_partprolinedetail");
            this._SetIdentityValue(setterParameter);
            #endregion

            #region 保存料品工艺路线子表
            // Detail deletes run before the header delete, and the header update runs before the
            // detail update. Detail rows are therefore removed before their header is, and written
            // after it.
            this._Persist(doObj, "PartProlineDetail", "MO", "SQLCPartProline", "PartProlineDetail",
                EnumSqlFunctionType.Delete);
            #endregion

            #region 保存料品工艺路线主表
            this._Persist(doObj, "PartProline", "MO", "SQLCPartProline", "PartProline",
                EnumSqlFunctionType.Delete);
            this._Persist(doObj, "PartProline", "MO", "SQLCPartProline", "PartProline",
                EnumSqlFunctionType.Update);
            #endregion

            #region 保存料品工艺路线子表
            this._Persist(doObj, "PartProlineDetail", "MO", "SQLCPartProline", "PartProlineDetail",
                EnumSqlFunctionType.Update);
            #endregion
        }



        /// <summary>
        /// Authority parameters are added only when dataAuthControl is true; otherwise null goes to
        /// _ExecuteScalar, alongside null query parameters.
        /// </summary>
        public int GetFirstId(bool dataAuthControl)
        {
            int ret;
            #region 加载数据权限条件参数
            System.Collections.Hashtable authControlParams = null;
            if (dataAuthControl)
            {
                // 给数据权限参数赋值
                authControlParams = this._AddDataAuthControlParams(authControlParams);
            }
            #endregion

            object obj = this._ExecuteScalar("MO", "SQLCPartProline", "FirstId",
                EnumSqlFunctionType.Select, null, authControlParams);

            if (object.Equals(obj, null))
            {
                return -1;
            }
            else
            {
                // Null was mapped to -1 above; any other value is unboxed with (int), which needs
                // a boxed Int32, unlike the Convert.ToInt32 used by the lookups above.
                ret = (int)obj;
                return ret;
            }
        }

        /// <summary>
        /// Same pattern as GetFirstId, but running the LastId query.
        /// </summary>
        public int GetLastId(bool dataAuthControl)
        {
            int ret;
            #region 加载条件参数
            System.Collections.Hashtable authControlParams = null;
            if (dataAuthControl)
            {
                // 给数据权限参数赋值
                authControlParams = this._AddDataAuthControlParams(authControlParams);
            }
            #endregion

            object obj = this._ExecuteScalar("MO", "SQLCPartProline", "LastId",
                EnumSqlFunctionType.Select, null, authControlParams);

            if (object.Equals(obj, null))
            {
                return -1;
            }
            else
            {
                ret = (int)obj;
                return ret;
            }
        }

        public int GetPrevId(int Id, bool dataAuthControl)
        {
            int ret;
            #region 加载条件参数
            System.Collections.Hashtable authControlParams = null;
            if (dataAuthControl)
            {
                // 给数据权限参数赋值
                authControlParams = this._AddDataAuthControlParams(authControlParams);
            }
            #endregion

            ExecuteParameters parameter = new ExecuteParameters();
            // The current routing id is the reference point for the PrevId query and is sent as
            // @CurrentId.
            parameter.Add("@CurrentId", Id);

            object obj = this._ExecuteScalar("MO", "SQLCPartProline", "PrevId",
                EnumSqlFunctionType.Select, parameter, authControlParams);

            if (object.Equals(obj, null))
            {
                return -1;
            }
            else
            {
                ret = (int)obj;
                return ret;
            }
        }

        public int GetNextId(int Id, bool dataAuthControl)
        {
            int ret;
            #region 加载条件参数
            System.Collections.Hashtable authControlParams = null;
            if (dataAuthControl)
            {
                // 给数据权限参数赋值
                authControlParams = this._AddDataAuthControlParams(authControlParams);
            }
            #endregion

            ExecuteParameters parameter = new ExecuteParameters();
            // The same @CurrentId reference point is used, this time for the NextId query.
            parameter.Add("@CurrentId", Id);

            object obj = this._ExecuteScalar("MO", "SQLCPartProline", "NextId",
                EnumSqlFunctionType.Select, parameter, authControlParams);

            if (object.Equals(obj, null))
            {
                return -1;
            }
            else
            {
                ret = (int)obj;
                return ret;
            }
        }

        #region IDataNavigateDAC 成员

        /// <summary>
        /// Each interface member turns authority filtering on and delegates to the id-based
        /// methods. The object id given to next or previous must be a boxed int, or the (int) cast
        /// throws InvalidCastException.
        /// </summary>
        object IDataNavigateDAC.GetFirstId()
        {
            return this.GetFirstId(true);
        }

        object IDataNavigateDAC.GetLastId()
        {
            return this.GetLastId(true);
        }

        object IDataNavigateDAC.GetNextId(object id)
        {
            return this.GetNextId((int)id, true);

        }

        object IDataNavigateDAC.GetPrevId(object id)
        {
            return this.GetPrevId((int)id, true);
        }

        #endregion

        /// <summary>
        /// Mirrors the id-based navigation but runs the FirstIdByInvCode, LastIdByInvCode,
        /// PrevIdByInvCode and NextIdByInvCode queries. First and last take no query parameters.
        /// </summary>
        public int GetFirstIdByInvCode(bool dataAuthControl)
        {
            int ret;
            #region 加载数据权限条件参数
            System.Collections.Hashtable authControlParams = null;
            if (dataAuthControl)
            {
                // 给数据权限参数赋值
                authControlParams = this._AddDataAuthControlParams(authControlParams);
            }
            #endregion

            object obj = this._ExecuteScalar("MO", "SQLCPartProline", "FirstIdByInvCode",
                EnumSqlFunctionType.Select, null, authControlParams);

            if (object.Equals(obj, null))
            {
                return -1;
            }
            else
            {
                ret = (int)obj;
                return ret;
            }
        }

        public int GetLastIdByInvCode(bool dataAuthControl)
        {
            int ret;
            #region 加载条件参数
            System.Collections.Hashtable authControlParams = null;
            if (dataAuthControl)
            {
                // 给数据权限参数赋值
                authControlParams = this._AddDataAuthControlParams(authControlParams);
            }
            #endregion

            object obj = this._ExecuteScalar("MO", "SQLCPartProline", "LastIdByInvCode",
                EnumSqlFunctionType.Select, null, authControlParams);

            if (object.Equals(obj, null))
            {
                return -1;
            }
            else
            {
                ret = (int)obj;
                return ret;
            }
        }

        public int GetPrevIdByInvCode(string invcode, bool dataAuthControl)
        {
            int ret;
            #region 加载条件参数
            System.Collections.Hashtable authControlParams = null;
            if (dataAuthControl)
            {
                // 给数据权限参数赋值
                authControlParams = this._AddDataAuthControlParams(authControlParams);
            }
            #endregion

            ExecuteParameters parameter = new ExecuteParameters();
            // Previous is located from an inventory code sent as @InvCode, not from a routing id.
            // The scalar is returned as the id, or -1 when it is null.
            parameter.Add("@InvCode", invcode);
            object obj = this._ExecuteScalar("MO", "SQLCPartProline", "PrevIdByInvCode",
                EnumSqlFunctionType.Select, parameter, authControlParams);

            if (object.Equals(obj, null))
            {
                return -1;
            }
            else
            {
                ret = (int)obj;
                return ret;
            }
        }

        public int GetNextIdByInvCode(string invcode, bool dataAuthControl)
        {
            int ret;
            #region 加载条件参数
            System.Collections.Hashtable authControlParams = null;
            if (dataAuthControl)
            {
                // 给数据权限参数赋值
                authControlParams = this._AddDataAuthControlParams(authControlParams);
            }
            #endregion

            ExecuteParameters parameter = new ExecuteParameters();
            // Next is located from @InvCode in the same way as GetPrevIdByInvCode.
            parameter.Add("@InvCode", invcode);
            object obj = this._ExecuteScalar("MO", "SQLCPartProline", "NextIdByInvCode",
                EnumSqlFunctionType.Select, parameter, authControlParams);

            if (object.Equals(obj, null))
            {
                return -1;
            }
            else
            {
                ret = (int)obj;
                return ret;
            }
        }

    }
}
