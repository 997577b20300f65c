using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The values of each free item (1 to 10), loaded through the BAS facade by index.</summary>
    public partial class InvFreeRef
    {
        /// <summary>Whether the value is one of the free item's values (the first column of its archive).</summary>
        public bool Contains(int index, string value)
        {
            DataSet ds = (DataSet)_GetItem(index);
            if (ds == null || ds.Tables.Count == 0) return false;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                if (value.Equals(row[0] as string)) return true;
            }
            return false;
        }

        protected override object _LoadItem(object key)
        {
            return BASExecutor.BFInvFree_LoadData((int)key, this);
        }
    }
}
