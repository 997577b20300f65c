using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 项目基类
    /// </summary>
    public class ItemClass
    {
        /// <summary>
        /// 行
        /// </summary>
        private int _row;
        private UFDataTable _detail;
        /// <summary>
        /// 项目规则
        /// </summary>
        /// <param name="detail"></param>
        public ItemClass(UFDataTable detail)
        {
            _detail = detail;
        }
        /// <summary>
        /// 项目分类变更
        /// </summary>
        /// <param name="row"></param>
        public void ItemClassChanged(int row)
        {
            _row = row;
            // Changing the item class invalidates the chosen item, so the item code and name on
            // this row are cleared and must be picked again.
            _detail.PrimaryView[_row]["citemcode"] = string.Empty;
            _detail.PrimaryView[_row]["citemname"] = string.Empty;
        }
    }
}
