using System;
using System.Collections;

namespace EVVOLIN.HR.PR.Model
{
    /// <summary>The rows of a piece-rate table in their order, found by position or by key (case ignored), with the fields of its columns.</summary>
    [Serializable]
    public class PRTableData : IEnumerable
    {
        private readonly ArrayList _rows = new ArrayList();
        public string KeyCode = "";
        public PRFields ColFields = new PRFields();

        public PRTableData()
        {
        }

        public PRTableData(string keyCode)
        {
            KeyCode = keyCode;
        }

        public int Count
        {
            get { return _rows.Count; }
        }

        public object this[int index]
        {
            get { return _rows[index]; }
        }

        /// <summary>The row of a key (null for none); setting replaces that row, or adds the row.</summary>
        public PRRowData this[string key]
        {
            get
            {
                int i = IndexOf(key);
                return i < 0 ? null : (PRRowData)_rows[i];
            }
            set
            {
                int i = IndexOf(key);
                if (i < 0)
                    _rows.Add(value);
                else
                    _rows[i] = value;
            }
        }

        public void Add(PRRowData row)
        {
            _rows.Add(row);
        }

        public void Remove(PRRowData row)
        {
            _rows.Remove(row);
        }

        public IEnumerator GetEnumerator()
        {
            return _rows.GetEnumerator();
        }

        /// <summary>A copy of the table, its rows copied too.</summary>
        public PRTableData MemberDeepClone()
        {
            PRTableData copy = (PRTableData)Activator.CreateInstance(GetType(), true);
            copy.KeyCode = KeyCode;
            copy.ColFields = ColFields;
            foreach (PRRowData row in _rows)
                copy.Add(row.MemberDeepClone());
            return copy;
        }

        private int IndexOf(string key)
        {
            for (int i = 0; i < _rows.Count; i++)
                if (string.Equals(((PRRowData)_rows[i]).Key, key, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }
    }
}
