using System.Collections;

namespace SelsaRo.U8.Framework.BE
{
    /// <summary>Walks a business collection by position.</summary>
    public class BusinessRowCollectionEnumerator : IEnumerator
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
    }
}
