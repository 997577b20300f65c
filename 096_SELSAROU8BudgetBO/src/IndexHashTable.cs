/*
 * Extends Hashtable with an ArrayList of keys in the order they were first added, so Keys, the
 * enumerator and the integer indexer all follow insertion order. Add, the setter, Remove and Clear
 * keep the list in step with the table.
 */
using System;
using System.Collections;

namespace SELSARO.U8.Budget.BO
{
    public class IndexHashTable : Hashtable
    {
        private ArrayList keys = new ArrayList();

        public IndexHashTable() : base()
        {
        }

        /// <summary>
        /// Copies through the overridden Add, so the order follows the source's enumeration and a
        /// repeated key throws.
        /// </summary>
        public IndexHashTable(IDictionary d)
        {
            foreach (DictionaryEntry entry in d)
            {
                this.Add(entry.Key, entry.Value);
            }
        }

        public override void Add(object key, object value)
        {
            base.Add(key, value);
            keys.Add(key);
        }

        public override object this[object key]
        {
            get
            {
                return base[key];
            }
            set
            {
                // Checked before assigning, since afterwards the key always exists. Replacing a
                // value keeps the key at its first position.
                bool isNew = !base.ContainsKey(key);
                base[key] = value;
                if (isNew)
                {
                    keys.Add(key);
                }
            }
        }

        public override void Clear()
        {
            base.Clear();
            keys.Clear();
        }

        public override ICollection Keys
        {
            get
            {
                return keys;
            }
        }

        public override void Remove(object key)
        {
            base.Remove(key);
            // Removes the first equal key from the list; a missing key leaves both stores as they
            // were.
            keys.Remove(key);
        }

        public override IDictionaryEnumerator GetEnumerator()
        {
            return new IndexHashTableEnumerator(this);
        }

        /// <summary>
        /// Returns the key, not the value, at that position. An int argument picks this overload,
        /// so an int key must be cast to object to reach its value.
        /// </summary>
        public object this[int index]
        {
            get
            {
                return keys[index];
            }
        }
    }

    internal class IndexHashTableEnumerator : IDictionaryEnumerator
    {
        private DictionaryEntry[] items;
        private int index = -1;

        /// <summary>
        /// Copies the entries when created, so later changes to the table do not show in this
        /// enumerator.
        /// </summary>
        public IndexHashTableEnumerator(IndexHashTable obj)
        {
            items = new DictionaryEntry[obj.Count];
            for (int i = 0; i < obj.Count; i++)
            {
                // Example: with keys "a" then "b", obj[1] returns "b" and obj[obj[1]] returns its
                // value.
                items[i] = new DictionaryEntry(obj[i], obj[obj[i]]);
            }
        }

        public DictionaryEntry Entry
        {
            get
            {
                return (DictionaryEntry)Current;
            }
        }

        public object Key
        {
            get
            {
                ValidateIndex();
                return items[index].Key;
            }
        }

        public object Value
        {
            get
            {
                ValidateIndex();
                return items[index].Value;
            }
        }

        public object Current
        {
            get
            {
                ValidateIndex();
                return items[index];
            }
        }

        public bool MoveNext()
        {
            // With no items, Length - 1 is -1, so the first call returns false.
            if (index < items.Length - 1)
            {
                index++;
                return true;
            }
            return false;
        }

        public void Reset()
        {
            index = -1;
        }

        private void ValidateIndex() 
        {
            // Index is -1 before the first MoveNext and after Reset, so reading at those points
            // throws.
            if (index < 0 || index >= items.Length)
                throw new InvalidOperationException("Enumerator is before or after the collection.");
        }
    }
}
