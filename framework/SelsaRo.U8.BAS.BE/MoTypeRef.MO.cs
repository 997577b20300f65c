/*
 * Finds order types in two ways. By id, the indexer goes through _GetItem, whose _LoadItem
 * override loads through the MOM facade. By code, each access calls the facade directly and builds
 * a fresh item. Both wrap the first row of the returned data set.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The order types by id and by code.</summary>
    public partial class MoTypeRef
    {
        public MoTypeRefItem this[int moTypeId]
        {
            get { return (MoTypeRefItem)_GetItem(moTypeId); }
        }

        /// <summary>The type of the code (not cached: the cache is by id); null when there is none.</summary>
        public MoTypeRefItem this[string moTypeCode]
        {
            get
            {
                // Every read calls the facade again and returns a new MoTypeRefItem, so two reads
                // of one code give two distinct objects.
                DataSet ds = MOMExecutor.BFMoType_LoadByCode(moTypeCode, this);
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
                return new MoTypeRefItem(ds.Tables[0].Rows[0]);
            }
        }

        protected override object _LoadItem(object key)
        {
            // (int)key unboxes the key; a key that is not a boxed int throws InvalidCastException.
            DataSet ds = MOMExecutor.BFMoType_LoadById((int)key, this);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            return new MoTypeRefItem(ds.Tables[0].Rows[0]);
        }
    }

    public partial class MoTypeRefItem
    {
        public int MoTypeId
        {
            get { return DataRow.IsNull("MoTypeId") ? 0 : Convert.ToInt32(DataRow["MoTypeId"]); }
        }

        public string MotypeCode
        {
            get { return DataRow.IsNull("MotypeCode") ? null : (string)DataRow["MotypeCode"]; }
        }

        public string Description
        {
            get { return DataRow.IsNull("Description") ? null : (string)DataRow["Description"]; }
        }
    }
}
