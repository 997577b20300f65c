/*
 * Declares three generic cache callback delegates, hidden from COM, that pass the key and the
 * value by reference; the timeout delegate adds a ref bool.
 */
using System.Runtime.InteropServices;

namespace SelsaRo.U8.EX.Common
{
    [ComVisible(false)]
    public delegate void CacheOnHit<TKey, TValue>(object sender, TKey key, ref TValue value);
    [ComVisible(false)]
    public delegate void CacheOffHit<TKey, TValue>(object sender, TKey key, ref TValue value);
    [ComVisible(false)]
    public delegate void CacheTimeOut<TKey, TValue>(object sender, TKey key, ref TValue value, ref bool reserved);
}
