/*
 * Defines a key-value cache contract with add, update, remove, clear, lookup and membership
 * checks.
 */
namespace UFIDA.U8.HR.Framework.Biz
{
    public interface ICache
    {
        void Add(string key, object value);
        void Update(string key, object value);
        void Remove(string key);
        void Clear();
        object GetValue(string key);
        bool Contains(string key);
    }
}
