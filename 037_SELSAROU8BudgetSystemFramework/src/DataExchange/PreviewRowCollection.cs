using System.Collections;

namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
    /// <summary>
    /// 行集合
    /// </summary>
    public class PreviewRowCollection
    {
        /// <summary>
        /// Keeps the rows in insertion order; items are only type-checked when read through the
        /// indexer.
        /// </summary>
        private ArrayList mList = new ArrayList();

        /// <summary>
        /// 构造函数
        /// </summary>
        public PreviewRowCollection()
        {

        }

        /// <summary>
        /// 返回行
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns>行</returns>
        public PreviewRow this[int index]
        {
            get
            {
                // An index out of range throws ArgumentOutOfRangeException, and an entry that is
                // not a PreviewRow throws InvalidCastException.
                return (PreviewRow)mList[index];
            }
        }

        /// <summary>
        /// 添加行
        /// </summary>
        /// <param name="obj">行</param>
        public void Add(PreviewRow obj)
        {
            mList.Add(obj);
        }

        /// <summary>
        /// 删除指定位置行
        /// </summary>
        /// <param name="index">索引</param>
        public void RemoveAt(int index)
        {
            mList.RemoveAt(index);
        }

        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="obj">行</param>
        public void Remove(PreviewRow obj)
        {
            // Compares with Equals, which for PreviewRow is reference equality, and removes only
            // the first match; no error if the row is absent.
            mList.Remove(obj);
        }

        /// <summary>
        /// 返回IEnumerator
        /// </summary>
        /// <returns>返回IEnumerator</returns>
        public IEnumerator GetEnumerator()
        {
            // Lets foreach run over the rows; the list must not change while enumerating.
            return mList.GetEnumerator();
        }
    }
}
