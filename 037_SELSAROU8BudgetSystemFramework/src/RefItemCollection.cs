using System.Collections;

namespace SELSARO.U8.Budget.SystemFramework
{
    /// <summary>
    /// 编码集合项
    /// </summary>
    public class RefItemCollection
    {
        /// <summary>
        /// 数组
        /// </summary>
        ArrayList items = new ArrayList();

        /// <summary>
        /// 构造函数
        /// </summary>
        public RefItemCollection()
        {
        }

        /// <summary>
        /// 添加编码集合项
        /// </summary>
        /// <param name="obj">编码集合项</param>
        public void Add(RefItem obj)
        {
            items.Add(obj);
        }

        /// <summary>
        /// 获取IEnumerator
        /// </summary>
        /// <returns>IEnumerator</returns>
        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

}
