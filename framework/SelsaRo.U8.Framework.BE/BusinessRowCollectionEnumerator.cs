using System;
using System.Collections;

namespace SelsaRo.U8.Framework.BE
{
    /// <summary>Walks a business collection by position.</summary>
    public class BusinessRowCollectionEnumerator : IEnumerator, IDisposable
    {
        protected BusinessRowCollection _coll;
        protected int _nIndex = -1;

        public BusinessRowCollectionEnumerator(BusinessRowCollection coll)
        {
            _coll = coll;
        }

        public object Current
        {
            get { return ((IBusinessRowItemContainer)_coll)[_nIndex]; }
        }

        public bool MoveNext()
        {
            _nIndex++;
            return _nIndex < _coll.Count;
        }

        public void Reset()
        {
            _nIndex = -1;
        }

        /// <summary>Holds nothing to free; a walk may end in a using block.</summary>
        public void Dispose()
        {
        }
    }
}
