/*
 * Wraps a BomEntity for the UI layer. The constructor builds a part proxy over the bill's parent
 * part once, and the common-item proxy is created only on first access. The static
 * AppendStandardXmlData builds a short-lived proxy and hands off to the instance override. ID and
 * SameTargetInstance let callers tie a proxy back to the entity it wraps.
 */
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.Framework.BE.Exceptions;

namespace SelsaRo.U8.WELNOREN.UIP.PropertyProxy
{
    /// <summary>
    /// Bom信息基础属性代理(数据类UFSoft.U8.BO.BE.Entity.Bom)
    /// BOMParent1、BomParent1Property、BOMParent2、BomParent2Property
    /// </summary>
    public class BomProxy : PropertyProxyBase
    {
        /// <summary>
        /// The wrapped entity. The constructor dereferences it through Bom, so it must be non-null.
        /// </summary>
        BomEntity __bom;
        /// <summary>
        /// Cached proxy for the common item. It stays null until CommonItem is first read.
        /// </summary>
        EntityCommonItemProxy __commonItem;

        public BomProxy(BomEntity aBom)
        {
            __bom = aBom;
            // Parent is read only when ParentId is set. Otherwise the part proxy wraps null, so
            // PartProperty never returns null itself.
            if (!__bom.Bom.IsPropertyNull("ParentId"))
                __parentPart = new PartProperyProxy(__bom.Bom.Parent);
            else
                __parentPart = new PartProperyProxy(null);
        }

        #region 各种控制点
        PartProperyProxy __parentPart;
        public EntityCommonItemProxy CommonItem
        {
            get
            {
                // The proxy is created on the first read and reused afterwards. Later reads do not
                // look at __bom.CommonItem again.
                if (__commonItem == null)
                {
                    if (__bom != null)
                    {
                        __commonItem = new EntityCommonItemProxy(__bom.CommonItem);
                    }
                    else
                    {
                        __commonItem = new EntityCommonItemProxy(null);
                    }
                }
                return __commonItem;
            }
        }
        public PartProperyProxy PartProperty
        {
            get { return __parentPart; }
        }
        #endregion

        #region 返回Code
        public void SetParentId(string invCode, string[] freeItem)
        {
            // Re-points the existing part proxy at the bill's current Parent, so anyone already
            // holding PartProperty sees the new part.
            __parentPart.PartRef = __bom.Bom.Parent;

        }       

        #endregion

        #region 输出方法
        /// <summary>
        /// 响应类似 grdRuleMapped.SimpleGrid.AddRow(ctl.Parent.VO.Attributes["command"], "Id=" + ctl.Attributes["Id"]); 之类的动态生成属性。
        /// 此方法可静态调用，传递实例对象仅输出属性而不创建代理类。
        /// </summary>
        /// <param name="aBom"></param>
        /// <param name="aXmlCreator"></param>
        /// <param name="aPropertyPrefix"></param>
        public static void AppendStandardXmlData(BomEntity aBom, DPObject.XmlDataCreator aXmlCreator, string aPropertyPrefix)
        {
            new BomProxy(aBom).AppendStandardXmlData(aXmlCreator, aPropertyPrefix);
        }

        public override void AppendStandardXmlData(DPObject.XmlDataCreator aXmlCreator, string aPropertyPrefix)
        {
            
        }
        #endregion

        /// <summary>
        /// ID
        /// </summary>
        public override object ID
        {
            get { return __bom.BomId; }
        }

        public override bool SameTargetInstance(object aTarget)
        {
            // Matches by reference, not by ID.
            return __bom == aTarget;
        }
    }
}
