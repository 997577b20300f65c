/*
 * Exposes the key under which Collection lowercases and stores an element.
 */
namespace UFIDA.U8.HR.WA.Model
{
    /// <summary>
    /// 可比较的对集合的接口
    /// </summary>
    public interface ICollectionEle
    {
        string CollectionKey
        {
            get; 
        }
    }
}
