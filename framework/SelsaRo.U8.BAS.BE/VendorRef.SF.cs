/*
 * Looks up vendors by code through the BAS executor and takes the row that RefRows.First picks
 * from the result. The item reads its code and names through RefRows.Text.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The vendors by code.</summary>
    public partial class VendorRef
    {
        public VendorRefItem this[string code]
        {
            get { return (VendorRefItem)_GetItem(code); }
        }

        protected override object _LoadItem(object key)
        {
            DataRow row = null;
            // Only string keys reach the executor. Any other key leaves row null, so no item is
            // made and null is returned.
            if (key is string)
                row = RefRows.First(BASExecutor.BFVendor_LoadByCode((string)key, this));
            return row == null ? null : new VendorRefItem(row);
        }
    }

    /// <summary>A vendor: its code and names.</summary>
    public partial class VendorRefItem
    {
        public string VenCode
        {
            get { return RefRows.Text(DataRow, "VenCode"); }
        }

        public string VenName
        {
            get { return RefRows.Text(DataRow, "VenName"); }
        }

        public string VenAbbName
        {
            get { return RefRows.Text(DataRow, "VenAbbName"); }
        }
    }
}
