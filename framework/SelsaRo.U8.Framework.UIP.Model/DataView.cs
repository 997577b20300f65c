using System;
using System.Collections;
using System.Collections.Specialized;

namespace SelsaRo.U8.Framework.UIP.Model
{
    /// <summary>
    /// The data a controller hands to its screen: structures (one record each), tables and single
    /// values, each under its name; adding under a name that is there replaces it.
    /// </summary>
    [Serializable]
    public class DataView
    {
        private readonly OrderedDictionary structures = new OrderedDictionary();
        private readonly OrderedDictionary tables = new OrderedDictionary();
        private readonly OrderedDictionary items = new OrderedDictionary();

        public void AddStructure(string name, IStructure structure)
        {
            structures[name] = structure;
        }

        public void AddTable(string name, ITable table)
        {
            tables[name] = table;
        }

        /// <summary>The structure under the name, or null.</summary>
        public IStructure GetStructure(string name)
        {
            return (IStructure)structures[name];
        }

        /// <summary>The table under the name, or null.</summary>
        public ITable GetTable(string name)
        {
            return (ITable)tables[name];
        }

        public void SetProperty(string name, object value)
        {
            DataItem item = (DataItem)items[name];
            if (item == null)
            {
                items[name] = new DataItem(name, value);
            }
            else
            {
                item.Value = value;
            }
        }

        /// <summary>The single value under the name, or null.</summary>
        public object GetProperty(string name)
        {
            DataItem item = (DataItem)items[name];
            return item == null ? null : item.Value;
        }

        public ICollection StructureNames
        {
            get { return structures.Keys; }
        }

        public ICollection TableNames
        {
            get { return tables.Keys; }
        }

        public ICollection Items
        {
            get { return items.Values; }
        }
    }
}
