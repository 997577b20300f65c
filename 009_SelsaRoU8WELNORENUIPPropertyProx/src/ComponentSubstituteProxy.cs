/*
 * Shows a component substitute as text properties for UI binding, with a part proxy over the
 * substitute's part. Both date getters fill in a missing date on the entity before returning it.
 * The start date is copied from the owning component row when that row has one, otherwise the
 * system minimum is used. The end date falls back to the system maximum. Reading the dates can
 * therefore change the wrapped object. AppendStandardXmlData writes Sequence, the part fields,
 * Factor, both dates and ReplaceFlag under one prefix, then an unprefixed editprop entry.
 */
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.WELNOREN.UIP.PropertyProxy
{
    public class ComponentSubstituteProxy : PropertyProxyBase
    {
        ComponentSubstitute __sub;
        PartProperyProxy __part;

        public ComponentSubstituteProxy(ComponentSubstitute aSub)
        {
            __sub = aSub;
            // The part proxy is built once. SetComponentSubstituteId re-points it when the part
            // changes.
            __part = new PartProperyProxy(aSub.Part);
        }

        public string Sequence
        {
            get 
            {
                if (!__sub.IsPropertyNull("Sequence"))
                    return __sub.Sequence.ToString();
                return string.Empty;
            }
            set 
            {
                if (value.Length == 0)
                {
                    // Empty input clears Sequence to null, so the getter shows "".
                    __sub.SetPropertyNull("Sequence");
                    return;
                }
                __sub.Sequence = DataConvertor.ToInt32(value); 
            }
        }
        public string EffBegDate
        {
            get
            {
                // The default is written into the entity, so later reads skip this branch. For
                // example, an unset start date under a component whose start date is set takes the
                // component's date.
                if (__sub.IsPropertyNull("EffBegDate"))
                {
                    // Only a component row is expected two levels above the substitute; with no
                    // such owner, item is null and the next line throws.
                    BusinessItem item = __sub.Owner.Owner;//仅判断拥有者是否为物料清单行记录
                    if (!item.IsPropertyNull("EffBegDate"))
                        __sub.EffBegDate = (__sub.Owner.Owner as IComponentProperty).EffBegDate;
                    else
                        __sub.EffBegDate = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
                }                    
                return __sub.EffBegDate.ToLongDateString();
            }
            set
            {
                if (value.Length == 0)
                {
                    // Empty input stores the system minimum date, the same fallback the getter
                    // uses when the owner has no start date.
                    __sub.EffBegDate = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
                    return;
                }
                __sub.EffBegDate = DataConvertor.ToDateTime(value); 
            }
        }
        public string EffEndDate
        {
            get
            {
                // An unset end date is replaced on the entity with the system maximum date, so
                // this getter never returns "".
                if (__sub.IsPropertyNull("EffEndDate"))
                    __sub.EffEndDate = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
                return __sub.EffEndDate.ToLongDateString();
            }
            set
            {
                if (value.Length == 0)
                {
                    __sub.EffEndDate = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
                    return;
                }
                __sub.EffEndDate = DataConvertor.ToDateTime(value); 
            }
        }
        public string Factor
        {
            get
            {
                if (!__sub.IsPropertyNull("Factor"))
                    return __sub.Factor.ToString();
                return string.Empty;
            }
            set
            {
                if (value.Length == 0)
                {
                    // Empty input stores 0, so the getter then returns "0".
                    __sub.Factor = 0;
                    return;
                }
                __sub.Factor = DataConvertor.ToDecimal(value);
            }
        }
        public PartProperyProxy PartProperty
        {
            get { return __part; }
        }

        #region tools
        public void SetComponentSubstituteId(string aInvCode, string[] aFreeItem)
        {
            // The part id must be set before Part is read back. Otherwise the proxy would keep
            // wrapping the old part.
            __sub.SetPartId(aInvCode, aFreeItem);
            __part.PartRef = __sub.Part;
        } 
        #endregion


        public string ReplaceFlag
        {
            get
            {
                if (!__sub.IsPropertyNull("ReplaceFlag"))
                    return _GetDisplayValue(__sub.ReplaceFlag);
                return string.Empty;
            }
            set
            {
                if (value.Length == 0)
                {
                    // Empty input sets ReplaceFlag to false. Other text is turned into a bool by
                    // _GetBoolValue.
                    __sub.ReplaceFlag = false;
                    return;
                }
                __sub.ReplaceFlag = _GetBoolValue(value);

            }
        }

        #region 输出方法
        /// <summary>
        /// 响应类似 grdRuleMapped.SimpleGrid.AddRow(ctl.Parent.VO.Attributes["command"], "Id=" + ctl.Attributes["Id"]); 之类的动态生成属性。
        /// 此方法可静态调用，传递实例对象仅输出属性而不创建代理类。
        /// </summary>
        /// <param name="aCmpSub"></param>
        /// <param name="aXmlCreator"></param>
        /// <param name="aPropertyPrefix"></param>
        public static void AppendStandardXmlData(ComponentSubstitute aCmpSub, DPObject.XmlDataCreator aXmlCreator, string aPropertyPrefix)
        {
            // Builds a short-lived proxy around the substitute just to write its XML.
            new ComponentSubstituteProxy(aCmpSub).AppendStandardXmlData(aXmlCreator, aPropertyPrefix);
        }
        public override void AppendStandardXmlData(DPObject.XmlDataCreator aXmlCreator, string aPropertyPrefix)
        {
            aXmlCreator.AddData(aPropertyPrefix + "Sequence", Sequence);
            // The part proxy writes its fields with the same prefix, right after Sequence.
            PartProperty.AppendStandardXmlData(aXmlCreator, aPropertyPrefix);
            aXmlCreator.AddData(aPropertyPrefix + "Factor", Factor);
            aXmlCreator.AddData(aPropertyPrefix + "EffBegDate", EffBegDate);
            aXmlCreator.AddData(aPropertyPrefix + "EffEndDate", EffEndDate);
            aXmlCreator.AddData(aPropertyPrefix + "ReplaceFlag", ReplaceFlag);
            // editprop is written without a prefix, after all the substitute's fields.
            aXmlCreator.AddData("editprop", "");
        }
        #endregion


        public override bool SameTargetInstance(object aTarget)
        {
            return __sub == aTarget;
        }
        public override object ID
        {
            // The proxy's identity is the substitute's ComponentSubId.
            get { return __sub.ComponentSubId; }
        }

    }
}
