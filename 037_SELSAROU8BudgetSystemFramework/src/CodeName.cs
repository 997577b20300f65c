namespace SELSARO.U8.Budget.SystemFramework
{
    /// <summary>
    /// 公共的代码/名称结构类。
    /// </summary>
    public class CodeName
    {

        /// <summary>
        /// 构造函数。
        /// </summary>
        public CodeName()
        {
        }

        /// <summary>
        /// Plain code/name pair; neither property checks its value, so both may be null or empty,
        /// and both start as null.
        /// </summary>
        private string code;

        /// <summary>
        /// 代码。
        /// </summary>
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        private string name;

        /// <summary>
        /// 名称。
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
