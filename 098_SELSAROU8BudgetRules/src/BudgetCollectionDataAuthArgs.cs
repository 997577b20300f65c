/*
 * Extends the shared permission-check arguments with an untyped IDictionary and a single object,
 * so a check can walk a keyed collection while pointing at the entry in hand; both are plain
 * stored references that readers must cast to the type they expect.
 */
using System.Collections.Generic;
using System.Collections;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 数据集合权限方法参数
    /// </summary>
    public class BudgetCollectionDataAuthArgs : DataAuthMethodEventArgs
    {
        private IDictionary collection;
        private object item;

        /// <summary>
        /// 数据集合
        /// </summary>
        public IDictionary DataCollection
        {
            get { return collection; }
            set { collection = value; }
        }

        /// <summary>
        /// 当前数据
        /// </summary>
        public object Item
        {
            get { return item; }
            set { item = value; }
        }
    }
}
