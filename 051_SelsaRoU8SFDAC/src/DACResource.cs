/*
 * Reads and writes one resource record, held in the Resource, ResQty and ResException tables of a
 * DataSet, and answers scalar lookups about resources and work centres. Each method builds an
 * ExecuteParameters list and passes it, with a statement key under SF/SQLCResource, to the
 * inherited _Fill, _ExecuteScalar or _Persist helpers. RetrieveById loads the three tables that
 * Save later writes back. The first, last, previous and next lookups back the IDataNavigateDAC
 * members used to step through records. Scalar lookups turn a null result into -1 or false, so
 * callers test for absence instead of catching errors.
 */
using System;
using System.Data;
using SelsaRo.U8;

using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;

namespace SelsaRo.U8.SF.DAC
{
    public class DACResource : DACObject, IDataNavigateDAC
    {
        public DACResource() : base() { }


        public int RetrieveById(DataSet doObj, int id)
        {
            int RecordNum = 0;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@ResId", id);
            RecordNum = this._Fill(doObj, "Resource", "SF", "SQLCResource", "Resource", EnumSqlFunctionType.SelectDataObject, paras);
            this._Fill(doObj, "ResQty", "SF", "SQLCResource", "ResQty", EnumSqlFunctionType.SelectDataObject, paras);
            this._Fill(doObj, "ResException", "SF", "SQLCResource", "SelectResException_All", EnumSqlFunctionType.SQLStatement, paras);
            return RecordNum;
        }

        public int GetIdByCode(string code)
        {
            object Id;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@Code", code);
            Id = this._ExecuteScalar("SF", "SQLCResource", "GetIdByCode", EnumSqlFunctionType.SQLStatement, paras);
            // A null scalar means no resource matched the code, and -1 is the not-found value. The
            // unboxing cast below needs the column to come back as a 32-bit int, or it throws
            // InvalidCastException.
            if (object.Equals(Id, null))
            {
                return -1;
            }
            else
            {
                return (int)Id;
            }
        }

        public int GetResQtyIdByResIdWcId(int resId, int wcId)
        {
            object Id;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@ResId", resId);
            paras.Add("@WcId", wcId);
            Id = this._ExecuteScalar("SF", "SQLCResource", "GetResQtyIdByResIdWcId", EnumSqlFunctionType.SQLStatement, paras);
            // Both ids must match a row; -1 when the query returns nothing.
            if (object.Equals(Id, null))
            {
                return -1;
            }
            else
            {
                return (int)Id;
            }
        }

        public bool IsCrpResByResIdWcId(int resId, int wcId)
        {
            object val;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@ResId", resId);
            paras.Add("@WcId", wcId);
            val = this._ExecuteScalar("SF", "SQLCResource", "IsCrpResByResIdWcId", EnumSqlFunctionType.SQLStatement, paras);
            // No matching row reads as false rather than as an error. A non-null value must be a
            // boxed bool to unbox.
            if (object.Equals(val, null))
            {
                return false;
            }
            else
            {
                return (bool)val;
            }
        }

        public bool IsIdExist(int resId)
        {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@ResId", resId);
            // The statement returns a count here, and any value above zero means the id exists.
            int val = (int)this._ExecuteScalar("SF", "SQLCResource", "IsIdExist", EnumSqlFunctionType.SQLStatement, paras);
            return (val > 0);
        }

        public void Save(DataSet doObj)
        {
            // Each DataSet table is paired with its database table so _SetIdentityValue can assign
            // key values before anything is written. It must run before the _Persist calls below,
            // so that the inserts carry those keys.
            PKSetterParameter IdentityParameters = new PKSetterParameter();
            IdentityParameters.Add(doObj, "Resource", "sfc_resource");
            IdentityParameters.Add(doObj, "ResQty", "sfc_resqty");
            IdentityParameters.Add(doObj, "ResException", "sfc_resexception");
            base._SetIdentityValue(IdentityParameters);

            // Deletes run from ResException up to Resource, and inserts then run back down from
            // Resource. Rows of the two dependent tables are therefore removed before their
            // resource row and added after it.
            this._Persist(doObj, "ResException", "SF", "SQLCResource",
                                    "ResException", EnumSqlFunctionType.DeleteDataObjectExpression, null);

            this._Persist(doObj, "ResQty", "SF", "SQLCResource",
                                    "ResQty", EnumSqlFunctionType.DeleteDataObjectExpression, null);

            this._Persist(doObj, "Resource", "SF", "SQLCResource",
                                    "Resource", EnumSqlFunctionType.DeleteDataObjectExpression, null);

            this._Persist(doObj, "Resource", "SF", "SQLCResource",
                                    "Resource", EnumSqlFunctionType.InsertDataObject, null);
            this._Persist(doObj, "ResQty", "SF", "SQLCResource",
                                    "ResQty", EnumSqlFunctionType.InsertDataObject, null);
            this._Persist(doObj, "ResException", "SF", "SQLCResource",
                                    "ResException", EnumSqlFunctionType.InsertDataObject, null);
            
        }

        public int GetFirstResId()
        {
            object firstId;
            // Takes no parameters, so the statement alone picks the first id; -1 means the query
            // returned nothing.
            firstId = this._ExecuteScalar("SF", "SQLCResource", "FirstResId", null);
            if (object.Equals(firstId, null))
            {
                return -1;
            }
            else
            {
                return (int)firstId;
            }
        }

        public int GetLastResId()
        {
            object lastId;
            lastId = this._ExecuteScalar("SF", "SQLCResource", "LastResId", null);
            if (object.Equals(lastId, null))
            {
                return -1;
            }
            else
            {
                return (int)lastId;
            }
        }

        public int GetPrevResId(int bomId)
        {
            object prevId;
            ExecuteParameters paras = new ExecuteParameters();
            // The current id goes in as @CurrentId, and -1 comes back when the query finds
            // nothing. The navigation members pass that -1 on unchanged.
            paras.Add("@CurrentId", bomId);
            prevId = this._ExecuteScalar("SF", "SQLCResource", "PrevResId", paras);
            if (object.Equals(prevId, null))
            {
                return -1;
            }
            else
            {
                return (int)prevId;
            }
        }

        public int GetNextResId(int bomId)
        {
            object nextId;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@CurrentId", bomId);
            nextId = this._ExecuteScalar("SF", "SQLCResource", "NextResId", paras);
            if (object.Equals(nextId, null))
            {
                return -1;
            }
            else
            {
                return (int)nextId;
            }
        }

        /// <summary>
        /// 根据工作中心获取当期间最大工时
        /// 返回值检查说明：decimal.compara(value,new decimal(-1))=0未找到相关记录
        /// </summary>
        public decimal GetMaxWorkHourByWcId(int wcId, DateTime sdate, DateTime edate)
        {
            object maxHour;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@WcId", wcId);
            paras.Add("@sDate", sdate);
            paras.Add("@eDate", edate);
            // The period bounds go in as @sDate and @eDate. A non-null result must already be a
            // boxed decimal, because it is unboxed rather than converted.
            maxHour = this._ExecuteScalar("SF", "SQLCResource", "GetMaxWorkHourByWcId", EnumSqlFunctionType.SQLStatement, paras);
            if (object.Equals(maxHour, null))
            {
                return new decimal( -1);
            }
            else
            {
                return (decimal)maxHour;
            }
        }
        /// <summary>
        /// 根据工作中心获取当期间最小工时
        /// 返回值检查说明：decimal.compara(value,new decimal(-1))=0未找到相关记录
        /// </summary>
        public decimal GetMinWorkHourByWcId(int wcId, DateTime sdate, DateTime edate)
        {
            object minHour;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@WcId", wcId);
            paras.Add("@sDate", sdate);
            paras.Add("@eDate", edate);
            minHour = this._ExecuteScalar("SF", "SQLCResource", "GetMinWorkHourByWcId", EnumSqlFunctionType.SQLStatement, paras);
            if (object.Equals(minHour, null))
            {
                return new decimal( -1);
            }
            else
            {
                return (decimal)minHour;
            }
        }


        #region IDataNavigateDAC 成员

        /// <summary>
        /// These explicit interface members box the int results, so a -1 from the wrapped methods
        /// reaches navigating callers as a boxed -1.
        /// </summary>
        object IDataNavigateDAC.GetFirstId()
        {
            return this.GetFirstResId();
        }

        object IDataNavigateDAC.GetLastId()
        {
            return this.GetLastResId();
        }

        /// <summary>
        /// The incoming id is unboxed, so callers must pass a boxed int, such as a value an earlier
        /// navigation call returned; any other type throws InvalidCastException.
        /// </summary>
        object IDataNavigateDAC.GetNextId(object id)
        {
            return this.GetNextResId((int)id);
        }

        object IDataNavigateDAC.GetPrevId(object id)
        {
            return this.GetPrevResId((int)id);
        }

        #endregion
    }
}
