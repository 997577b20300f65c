/*
 * An ordered list of DataItem objects with indexed access, enumeration in the order they were
 * added, and lookup by caption.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.Ex.QueryDefinition
{
    /// <summary>The data items of a filter, in order.</summary>
    [Serializable]
    public partial class DataItems : IEnumerable
    {
        private readonly ArrayList items = new ArrayList();

        public int Count
        {
            get { return items.Count; }
        }

        public DataItem this[int index]
        {
            get { return (DataItem)items[index]; }
        }

        public void Add(DataItem item)
        {
            items.Add(item);
        }

        /// <summary>The item with this caption, or null.</summary>
        public DataItem getDataItemByCaption(string caption)
        {
            // Scans in the order items were added, so with duplicate captions the first one added
            // is returned; a null caption matches an item whose Caption is null.
            foreach (DataItem item in items)
                if (item.Caption == caption)
                    return item;
            return null;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
