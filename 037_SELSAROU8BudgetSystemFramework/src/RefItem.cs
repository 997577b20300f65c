/*
 * Plain holder for one coded item: a code, a name and a sort code, each a string that is null
 * until set and stored without any check.
 */
namespace SELSARO.U8.Budget.SystemFramework
{
    /// <summary>
    /// 编码类
    /// </summary>
    public class RefItem
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public RefItem()
        {
        }

        private string code;

        /// <summary>
        /// 代码
        /// </summary>
        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        private string name;

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Held as a string, so any ordering by it compares text rather than numbers; in an ordinal
        /// comparison "10" sorts before "9".
        /// </summary>
        private string sortCode;

        /// <summary>
        /// 排序代码
        /// </summary>
        public string SortCode
        {
            get
            {
                return sortCode;
            }
            set
            {
                sortCode = value;
            }
        }
    }
}
