using System.Collections;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DAC.IDSrv
{
    /// <summary>
    /// The tables whose new rows a save numbers (DACObject._SetIdentityValue): each table of a data
    /// set with the voucher type its ids are counted under ("mom_order", ...), parents first.
    /// </summary>
    public class PKSetterParameter : IEnumerable
    {
        /// <summary>One table to number.</summary>
        public sealed class Entry
        {
            public readonly DataSet DataSet;
            public readonly string TableName;
            public readonly string VoucherType;

            internal Entry(DataSet dataSet, string tableName, string voucherType)
            {
                DataSet = dataSet;
                TableName = tableName;
                VoucherType = voucherType;
            }
        }

        private readonly ArrayList __entries = new ArrayList();

        public void Add(DataSet dataSet, string tableName, string voucherType)
        {
            __entries.Add(new Entry(dataSet, tableName, voucherType));
        }

        public IEnumerator GetEnumerator()
        {
            return __entries.GetEnumerator();
        }
    }
}
