using System.Collections;
using System.Collections.Specialized;

namespace SelsaRo.U8.Framework.UIProcess
{
    /// <summary>
    /// Named values passed between a screen and its controller; the base of Task and TaskResult.
    /// A value may itself be a NamedValue (AddNamedValue), so results can nest. Values keep the
    /// order they were added in, and enumerate as DictionaryEntry.
    /// </summary>
    public class NamedValue : IDictionary
    {
        private readonly OrderedDictionary values = new OrderedDictionary();

        public object this[string name]
        {
            get { return values[name]; }
            set { values[name] = value; }
        }

        /// <summary>Adds a value; a name that is already there is an error, as in a Hashtable.</summary>
        public void Add(string name, object value)
        {
            values.Add(name, value);
        }

        /// <summary>Adds and returns an empty nested NamedValue under the name.</summary>
        public NamedValue AddNamedValue(string name)
        {
            NamedValue child = new NamedValue();
            values.Add(name, child);
            return child;
        }

        public bool Contains(string name)
        {
            return values.Contains(name);
        }

        /// <summary>The value under the name, or null when there is none.</summary>
        public object GetProperty(string name)
        {
            return values[name];
        }

        public void Remove(string name)
        {
            values.Remove(name);
        }

        public virtual void Clear()
        {
            values.Clear();
        }

        public ICollection Keys
        {
            get { return values.Keys; }
        }

        public int Count
        {
            get { return values.Count; }
        }

        /// <summary>The name of the value at this position.</summary>
        public string GetName(int index)
        {
            int i = 0;
            foreach (object key in values.Keys)
            {
                if (i++ == index)
                {
                    return (string)key;
                }
            }
            throw new System.ArgumentOutOfRangeException("index");
        }

        /// <summary>The value at this position.</summary>
        public object GetItem(int index)
        {
            return values[index];
        }

        IDictionaryEnumerator IDictionary.GetEnumerator() { return values.GetEnumerator(); }
        object IDictionary.this[object key] { get { return values[key]; } set { values[key] = value; } }
        ICollection IDictionary.Values { get { return values.Values; } }
        bool IDictionary.Contains(object key) { return values.Contains(key); }
        void IDictionary.Add(object key, object value) { values.Add(key, value); }
        void IDictionary.Remove(object key) { values.Remove(key); }
        bool IDictionary.IsReadOnly { get { return false; } }
        bool IDictionary.IsFixedSize { get { return false; } }
        void ICollection.CopyTo(System.Array array, int index) { values.CopyTo(array, index); }
        object ICollection.SyncRoot { get { return this; } }
        bool ICollection.IsSynchronized { get { return false; } }

        public IEnumerator GetEnumerator()
        {
            return values.GetEnumerator();
        }
    }
}
