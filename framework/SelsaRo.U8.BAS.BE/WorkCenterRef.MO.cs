/*
 * Looks up work centers through the shop-floor executor and always loads the row by id; a code is
 * first resolved to its id.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The work centers by code (loaded by id through the shop floor facade).</summary>
    public partial class WorkCenterRef
    {
        public WorkCenterRefItem this[string wcCode]
        {
            get { return (WorkCenterRefItem)_GetItem(wcCode); }
        }

        protected override object _LoadItem(object key)
        {
            // An int key, such as one from the int indexer, is used directly, while a string code
            // costs an extra call. A code that resolves to 17 then loads id 17; one that resolves
            // to 0 or less returns null with no load.
            int wcId = key is int ? (int)key : SFExecutor.BFWorkCenter_GetIdByCode((string)key, this);
            if (wcId <= 0) return null;
            DataSet ds = SFExecutor.BFWorkCenter_LoadById(wcId, this);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            return new WorkCenterRefItem(ds.Tables[0].Rows[0]);
        }
    }

    public partial class WorkCenterRefItem
    {
        public int WcId
        {
            get { return DataRow.IsNull("WcId") ? 0 : Convert.ToInt32(DataRow["WcId"]); }
        }
    }
}
