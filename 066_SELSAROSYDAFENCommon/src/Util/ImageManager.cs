using System;
using System.Collections.Specialized;

namespace SELSARO.SYDAFEN.Common.Util
{
    /// <summary>
    /// ImageManager 取出需要显示的图片
    /// </summary>
    [Serializable]
    public class ImageManager
    {
        /// <summary>
        /// 过滤表。 如果包含则取表示选择的图片,
        /// 比如树形选择时可以取用 ProjectLookUpData.SELECTED_ALIAS 
        /// 列表选择时可以区分 ProjectLookUpData.ITEMCHECKED_ALIAS
        /// 数据行选择(用于网格)时可以区分 ProjectLookUpData.METCHECK_ALIAS
        /// </summary>
        private StringCollection filterCollection = new StringCollection();

        /// <summary>
        /// 设置过滤StringCollection
        /// </summary>
        /// <param name="filterCollection"></param>
        public void SetFilter(StringCollection filterCollection)
        {
            // The collection is kept by reference, so later changes the caller makes to it affect
            // results. Passing null makes GetImagePath throw.
            this.filterCollection = filterCollection;
        }

        /// <summary>
        /// 得到图片的完整路径包括文件名
        /// </summary>
        /// <param name="imageKey">不同的类型的图片需要使用不同的键</param>
        /// <param name="code">表示 是否被选择的代码,这个值可以取自该行的选择或者被选择,
        /// 也可以是网格被点击行一定有被选择标记 。</param>
        /// <returns></returns>
        public string GetImagePath(string imageKey, string code)
        {
            // The image counts as selected only when code exactly equals one of the filter
            // strings. With the default empty filter, it never does.
            return CommonFunction.GetImagePath(imageKey, filterCollection.Contains(code));
        }
    }
}
