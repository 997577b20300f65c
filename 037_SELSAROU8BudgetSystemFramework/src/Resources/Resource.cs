using SelsaRo.U8.Framework.LoginContext;

namespace SELSARO.U8.Budget.SystemFramework.Resources
{
    /// <summary>
    /// 资源枚举类，用户初始化时选择工作任务。
    /// </summary>
    public class Resource
    {
        //id
        private string id;
        //资源名称
        private string name;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">
        /// 唯一的标识。
        /// </param>
        /// <param name="name">
        /// 资源名称。
        /// </param>
        public Resource(string id, string name)
        {
            // Values are stored as given, without checks. With only getters, id and name cannot
            // change after construction.
            this.id = id;
            this.name = name;
        }

        /// <summary>
        /// 属性，id。
        /// </summary>
        public string Id
        {
            get { return id; }
        }
        /// <summary>
        /// 属性，资源名称。
        /// </summary>
        public string Name
        {
            get { return name; }
        }
    }
}
