/*
 * Runs named DAC frames through DACPlayer for customer value data. The query methods run a frame
 * with the caller's Hashtable and map its first result table into typed arrays. The save and
 * delete methods pass their parameters to PersistData. Each call makes a new DACPlayer from the
 * shared context, except saveHistoryValue, which reuses one player for all its rows.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.DO.CusValue;
using SelsaRo.U8.CRM.ViewDO.CusValue;
using SelsaRo.U8.Framework.DAC.Provider;

namespace SelsaRo.U8.CRM.Persist.CusValue
{
    /// <summary>
    /// Customer value: models, values, history and the cost work table, each through the SQL
    /// framework (DAC engine) its frame ID names, with the parameters the business object gives.
    /// </summary>
    public class CusValuePersist : PersistBase
    {
        public CusValuePersist(CalledContext context)
            : base(context)
        {
        }

        private DataTable QueryFrame(string frameId, Hashtable parameters)
        {
            DataSet data = new DACPlayer(context).QueryDataSet(frameId, parameters);
            // A frame that returns no tables gives an empty DataTable, so the query methods return
            // an empty array instead of failing; when there are several tables, only the first is
            // read.
            return data.Tables.Count == 0 ? new DataTable() : data.Tables[0];
        }

        private static T[] ToArray<T>(DataTable table)
        {
            IList list = EntityBroker.PopulateEntityList(typeof(T), table);
            // Copies the untyped list into a T[]; CopyTo throws if any element is not a T.
            T[] result = new T[list.Count];
            list.CopyTo(result, 0);
            return result;
        }

        public CusValueViewData[] queryCusValue(string frameId, Hashtable parameters)
        {
            return ToArray<CusValueViewData>(QueryFrame(frameId, parameters));
        }

        public CusValueViewData[] queryHistoryValue(string frameId, Hashtable parameters)
        {
            return ToArray<CusValueViewData>(QueryFrame(frameId, parameters));
        }

        public CusModelMainData[] queryCusModelMainValue(string frameId, Hashtable parameters)
        {
            return ToArray<CusModelMainData>(QueryFrame(frameId, parameters));
        }

        public CusModelSubData[] queryCusModelSubValue(string frameId, Hashtable parameters)
        {
            return ToArray<CusModelSubData>(QueryFrame(frameId, parameters));
        }

        /// <summary>Saves the values as history, one row each (the frame's parameters are the value's columns).</summary>
        public void saveHistoryValue(string frameId, CusValueData[] values)
        {
            DACPlayer player = new DACPlayer(context);
            foreach (CusValueData value in values)
            {
                Hashtable row = new Hashtable();
                // Builds one parameter per mapped field of CusValueData, named "@" plus its column
                // name (a column X becomes "@X"), with the value passed through the field's
                // storage conversion.
                foreach (FieldMap map in EntityMetaDataCache.GetMetaData(typeof(CusValueData)).FieldMaps)
                {
                    row["@" + map.ColumnName] = map.DataType.GetStorageValue(map.Member.GetValue(value));
                }
                // Makes one PersistData call per value, in array order; an empty array makes none.
                player.PersistData(frameId, row);
            }
        }

        public void deleteHistoryValue(string frameId, Hashtable parameters)
        {
            // deleteHistoryValue, deleteCusCost and execCusCost differ only in the frame they are
            // given; the frame decides what each one does, not this code.
            new DACPlayer(context).PersistData(frameId, parameters);
        }

        public void deleteCusCost(string frameId, Hashtable parameters)
        {
            new DACPlayer(context).PersistData(frameId, parameters);
        }

        public void execCusCost(string frameId, Hashtable parameters)
        {
            new DACPlayer(context).PersistData(frameId, parameters);
        }
    }
}
