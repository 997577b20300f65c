/*
 * Keeps data-exchange objects in a Hashtable keyed by the string each one returns from GetId, so
 * an id maps to exactly one object. Adding is internal to the assembly. Lookup, existence checks,
 * counting and enumeration are public.
 */
using System.Collections;

namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
    /// <summary>
    /// 数据传递集合
    /// </summary>
    public class IDataExchangeCollection
    {
        Hashtable ht = new Hashtable();

        #region IDataExchangeCollection 成员

        /// <summary>
        /// 添加数据传递类
        /// </summary>
        /// <param name="exchange">传递对象</param>
        internal void Add(IDataExchange exchange)
        {
            // A second object with an id already stored is rejected with an AppException instead
            // of replacing the first. For example, two ArchiveSource instances both return
            // "BGData", so registering both fails.
            if (ht.ContainsKey(exchange.GetId()))
            {
                throw new AppException("数据传递ID(" + exchange.GetId() + ")重复!", 0);
            }
            ht.Add(exchange.GetId(), exchange);
        }

        /// <summary>
        /// 根据ID获取传递数据类
        /// </summary>
        /// <param name="id">传递对象ID</param>
        /// <returns>传递对象实例</returns>
        public IDataExchange this[string id]
        {
            get
            {
                // An unknown id gives null rather than an exception, so callers must check the
                // result.
                if (ht.ContainsKey(id))
                {
                    return (IDataExchange)ht[id];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 是否存在指定ID的传递数据类
        /// </summary>
        /// <param name="id">传递对象ID</param>
        /// <returns>真假值</returns>
        public bool Contain(string id)
        {
            return ht.ContainsKey(id);
        }

        /// <summary>
        /// 传递数据类个数
        /// </summary>
        public int Count
        {
            get { return ht.Keys.Count; }
        }

        /// <summary>
        /// 返回集合的数值枚举器
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            // Yields the stored objects, not their ids, in the Hashtable's own order, which need
            // not match the order of the Add calls.
            return ht.Values.GetEnumerator();
        }

        #endregion

    }
}
