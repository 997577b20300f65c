/*
 * Abstract base shared by the property proxies. Each subclass supplies an ID and a reference test
 * against the entity it wraps, and overrides the prefixed XML writer. The bool overload turns a
 * detail flag into a key prefix and then calls the virtual writer, so subclasses only handle the
 * prefix form.
 */
using SelsaRo.U8.WELNOREN.DP;

namespace SelsaRo.U8.WELNOREN.UIP.PropertyProxy
{
    /// <summary>
    /// 属性代理基类。
    /// </summary>
    public abstract class PropertyProxyBase : WELNOREN.DP.DPObject
    {
        public abstract object ID
        {
            get;
        }

        public abstract bool SameTargetInstance(object aTarget);
        
        /// <summary>
        /// The module name passed to the base is the same text as ConstDef.ModuleName.
        /// </summary>
        public PropertyProxyBase():base("DP")
        {
        }
        /// <summary>
        /// 格式化输出账套参数。
        /// </summary>
        /// <param name="aXmlCreator"></param>
        /// <param name="aPropertyPrefix"></param>
        public virtual void AppendStandardXmlData(DPObject.XmlDataCreator aXmlCreator, string aPropertyPrefix)
        { }
        public void AppendStandardXmlData(DPObject.XmlDataCreator aXmlCreator, bool aDetailFlag)
        {
            string prefix = string.Empty;
            // A detail flag of true makes the prefix "D", so a field such as SortSeq is written as
            // DSortSeq. A flag of false leaves keys unprefixed.
            if (aDetailFlag)
                prefix = ConstDef.UIPXmlDetailPrefix;

            AppendStandardXmlData(aXmlCreator, prefix);
        }
    }
}
