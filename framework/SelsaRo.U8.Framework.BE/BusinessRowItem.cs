using System.Data;

namespace SelsaRo.U8.Framework.BE
{
    /// <summary>One row of a business collection; its Owner is the collection.</summary>
    public class BusinessRowItem : BusinessItem
    {
        public BusinessRowItem(DataRow data)
            : this(null, data)
        {
        }

        public BusinessRowItem(string name, DataRow data)
            : base(name)
        {
            _Init(data);
        }

        /// <summary>The row under this item.</summary>
        public DataRow DataRow
        {
            get { return _DataSource; }
        }
    }
}
