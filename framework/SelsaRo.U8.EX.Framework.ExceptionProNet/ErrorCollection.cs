using System;
using System.Collections;

namespace SelsaRo.U8.EX.Framework.ExceptionProNet
{
    /// <summary>
    /// The errors a UFBizException collects: Errors maps each error's key to its UFException. A key is the
    /// one the caller gave (such as "stockcheck", which callers look for by prefix), else the resource id;
    /// a key given twice gets a counter after it.
    /// </summary>
    [Serializable]
    public class ErrorCollection : IEnumerable
    {
        private readonly Hashtable errors = new Hashtable();
        private readonly ArrayList order = new ArrayList();

        public Hashtable Errors
        {
            get { return errors; }
        }

        public int Count
        {
            get { return order.Count; }
        }

        public int GetCount()
        {
            return order.Count;
        }

        public UFException this[int index]
        {
            get { return (UFException)order[index]; }
        }

        public void Add(string key, UFException error)
        {
            string unique = key;
            for (int i = 1; errors.ContainsKey(unique); i++)
            {
                unique = key + "#" + i;
            }
            errors[unique] = error;
            order.Add(error);
        }

        public IEnumerator GetEnumerator()
        {
            return order.GetEnumerator();
        }
    }
}
