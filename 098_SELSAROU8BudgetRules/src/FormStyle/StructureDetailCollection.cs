/*
 * Keeps StructureDetail objects in the order they were added and can also look them up by Code,
 * using an ArrayList for order and a Hashtable for lookup. ToDataTable turns that order into one
 * string column of codes.
 */
namespace SELSARO.U8.Budget.Rules.FormStyle
{
    using System.Collections;
    using System.Data;
    using System.Runtime.CompilerServices;

    public class StructureDetailCollection
    {
        private Hashtable hashItems = new Hashtable();
        private ArrayList items = new ArrayList();

        public StructureDetailCollection()
        {
        }

        public void Add(StructureDetail obj)
        {
            // A duplicate Code makes Hashtable.Add throw before the list is touched, so the two
            // stores stay in step.
            this.hashItems.Add(obj.Code, obj);
            this.items.Add(obj);
        }

        public void Clear()
        {
            this.hashItems.Clear();
            this.items.Clear();
        }

        public bool Contain(string code)
        {
            return this.hashItems.ContainsKey(code);
        }

        public IEnumerator GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        /// <summary>
        /// Each detail becomes one row whose only column, named by the caller, holds its Code. An
        /// empty collection gives a table with the column and no rows.
        /// </summary>
        public DataTable ToDataTable(string columName)
        {
            DataTable table = new DataTable();
            table.Columns.Add(columName, typeof(string));
            foreach (StructureDetail detail in this.items)
            {
                DataRow row = table.NewRow();
                row[columName] = detail.Code;
                table.Rows.Add(row);
            }
            return table;
        }

        public int Count
        {
            get
            {
                return this.items.Count;
            }
        }

        public StructureDetail this[int index]
        {
            get
            {
                return (StructureDetail) this.items[index];
            }
        }

        public StructureDetail this[string code]
        {
            get
            {
                // An unknown code returns null instead of throwing.
                return (StructureDetail) this.hashItems[code];
            }
        }
    }
}
