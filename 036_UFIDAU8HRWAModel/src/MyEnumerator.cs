/*
 * Adapts the Hashtable dictionary enumerator so that foreach yields stored values instead of
 * DictionaryEntry pairs, in hashtable order rather than add order.
 */
using System.Collections.Generic;

namespace UFIDA.U8.HR.WA.Model
{
    public class MyEnumerator:System.Collections.IEnumerator
    {
        Collection _dict;
        System.Collections.IDictionaryEnumerator enumerator;
        public MyEnumerator(Collection col)
        {
            _dict = col;
            enumerator = col.GetEnumerator();
        }

        #region IEnumerator 成员

        public bool MoveNext()
        {
            return enumerator.MoveNext();
        }

        public void Reset()
        {
            enumerator.Reset();
        }

        public object Current
        {
            // Value of the current DictionaryEntry. Reading it before MoveNext or after the end
            // throws InvalidOperationException.
            get { return enumerator.Value; }
        }

        #endregion
    }

}
