using System;
using System.Collections;

namespace EVVOLIN.HR.PR.Model
{
    /// <summary>The fields of a piece-rate table in their order, found by code (case ignored).</summary>
    [Serializable]
    public class PRFields : IEnumerable
    {
        private readonly ArrayList _fields = new ArrayList();

        public int Count
        {
            get { return _fields.Count; }
        }

        /// <summary>The field of a code; null for none.</summary>
        public object this[string code]
        {
            get
            {
                foreach (PRFieldBaseClass f in _fields)
                    if (string.Equals(f.Code, code, StringComparison.OrdinalIgnoreCase))
                        return f;
                return null;
            }
        }

        public void Add(PRFieldBaseClass field)
        {
            _fields.Add(field);
        }

        public IEnumerator GetEnumerator()
        {
            return _fields.GetEnumerator();
        }

        /// <summary>A copy of the list, each field copied.</summary>
        public PRFields MemberDeepClone()
        {
            PRFields copy = new PRFields();
            foreach (PRFieldBaseClass f in _fields)
                copy.Add(f.Clone());
            return copy;
        }
    }
}
