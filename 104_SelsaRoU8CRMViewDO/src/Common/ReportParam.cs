/*
 * Bundles a name with a VariableCollection. Unlike the view classes, it does not derive from
 * EntityObject and is not marked serializable, so its setters write only the private fields.
 */
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.Common
{
    /// <summary>
    /// 查询条件对象
    /// </summary>
    public class ReportParam
    {
        public ReportParam()
        {
        }
        /// <summary>
        /// 获取或设置查询条件名称
        /// </summary>
        public string Name
        {
            set { name = value; }
            get { return name; }
        }
        /// <summary>
        /// 获取或设置全局信息集合的类实例
        /// </summary>
        public VariableCollection VariableCollection
        {
            // The collection is stored by reference, so changes made through the caller's instance
            // are seen here as well.
            set { variableCollection = value; }
            get { return variableCollection; }
        }
        /// <summary>
        /// 查询条件名称
        /// </summary>
        private string name;
        /// <summary>
        /// 全局信息集合实例
        /// </summary>
        private VariableCollection variableCollection;
    }
}
