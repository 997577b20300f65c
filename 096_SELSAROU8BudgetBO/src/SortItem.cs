/*
 * Represents a tree node made of a code, an arbitrary payload object and a child collection. Code
 * and payload are fixed by the constructor. Children is created with each item, and only its
 * contents change afterwards.
 */
namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// 此类实现了带子节点的树形项，业务层的类如果需要实现类似的功能可以借鉴之。
    /// </summary>
    public class SortItem
    {

        private object itemData;
        private string code = "";
        private SortItemCollection children = new SortItemCollection();
        public SortItem(string code, object itemData)
        {
            this.code = code;
            this.itemData = itemData;
        }
        public string Code
        {
            get { return code; }
        }
        public object ItemData
        {
            get { return itemData; }
        }
        public SortItemCollection Children
        {
            get
            {
                return children;
            }
        }

    }
}
