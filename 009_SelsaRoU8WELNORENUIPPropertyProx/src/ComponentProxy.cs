/*
 * Shows a BOM component (IComponentProperty) to the UI as text properties. They read and write
 * three objects captured in the constructor: the component row, its quantity record and its option
 * record. Each property checks for null on the object that owns the field, and an empty getter
 * result means that field is null. Most setters first call __CheckComponentPart, so they throw
 * CheckException while the component's part reference is invalid. Empty input resets a field to a
 * default, to null, or to a boundary date. AppendStandardXmlData writes every property in a fixed
 * order and inserts the part proxy's own fields after OpSeq.
 */
using System;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.WELNOREN.UIP.PropertyProxy
{
    public class ComponentProxy : PropertyProxyBase
    {
        /// <summary>
        /// The component being edited. Field values go through this interface.
        /// </summary>
        IComponentProperty __cmp;
        /// <summary>
        /// The same component cast to BusinessRowItem, used for null checks on row fields. If the
        /// component is not a BusinessRowItem this is null, and every getter or setter that calls
        /// IsPropertyNull or SetPropertyNull on it throws.
        /// </summary>
        BusinessRowItem __rowBE;
        PartProperyProxy __part;
        ComponentOption __option;
        ComponentQty __cmpQty;

        public ComponentProxy(IComponentProperty aComponent)
        {
            __cmp = aComponent;
            __rowBE = aComponent as BusinessRowItem;
            // The part proxy is built once here. SetComponentId re-points it rather than replacing
            // it.
            __part = new PartProperyProxy(__cmp.ComponentPart);
            __option = aComponent.ComponentOpt;
            // The option and quantity records are fetched once. Later reads and writes go through
            // these references, not back through the component.
            __cmpQty = aComponent.ComponentQty;
        }
        public IComponentProperty InstanceComponent
        {
            get { return __cmp; }
        }

        #region ctrls
        public string SortSeq
        {
            get 
            {
                // Both a null SortSeq and 0 show as empty. For example, SortSeq 0 gives "", and so
                // does an unset SortSeq.
                if (!__rowBE.IsPropertyNull("SortSeq") && __cmp.SortSeq!=0)
                    return __cmp.SortSeq.ToString();
                return string.Empty;
            }
            set
            {
                if (value.Length == 0)
                {
                    __rowBE.SetPropertyNull("SortSeq");
                    return;
                }
                __cmp.SortSeq = DataConvertor.ToInt32(value);
            }
        }
        public string OpSeq
        {
            get
            {
                if (!__rowBE.IsPropertyNull("OpSeq"))
                    return __cmp.OpSeq;
                return string.Empty;
            }
            set
            {
                // OpSeq is checked with Utils.IsValidNum. Text that fails throws an exception
                // whose formatted message includes the rejected value. Text that passes is stored
                // in the form Utils.GetFormatNum returns.
                if (!Utils.IsValidNum(value))
                    throw new Exception(ResourceFormatter.Format(CResource.CreateResource("U8.BAS.1019905", new object[] { value })));
                __cmp.OpSeq = Utils.GetFormatNum(value);
            }
        }
        public PartProperyProxy PartProperty
        {
            get { return __part; }
        }
        public string BaseQtyN
        {
            get
            {
                if (!__rowBE.IsPropertyNull("BaseQtyN"))
                    return __cmpQty.BaseQtyN.ToString();
                return string.Empty;
            }
            set
            {
                 // The part check runs before the empty test, so even clearing the value fails
                 // while the part is invalid.
                 __CheckComponentPart();
                if (value.Length == 0)
                {
                    // Empty input stores 0 instead of null, so the getter then returns "0", not
                    // "".
                    __cmpQty.BaseQtyN = 0;
                    return;
                }
                __cmpQty.BaseQtyN = DataConvertor.ToDecimal(value);
            }
        }
        public string BaseQtyD
        {
            get
            {
                if (!__rowBE.IsPropertyNull("BaseQtyD"))
                    return __cmpQty.BaseQtyD.ToString();
                return string.Empty;
            }
            set 
            {
                __CheckComponentPart();
                if (value.Length == 0)
                {
                    // Same rule as BaseQtyN: empty input stores 0 in the quantity record.
                    __cmpQty.BaseQtyD = 0;
                    return;
                }
                __cmpQty.BaseQtyD = DataConvertor.ToDecimal(value);
            }
        }
        public string CompScrap
        {
            get 
            {
                if (!__rowBE.IsPropertyNull("CompScrap"))
                    return __cmp.CompScrap.ToString();
                return string.Empty;
            }
            set 
            {
                __CheckComponentPart();
                if (value.Length == 0)
                {
                    // Empty input sets the scrap value to 0 instead of null.
                    __cmp.CompScrap = 0;
                    return;
                }
                __cmp.CompScrap = DataConvertor.ToDecimal(value);
            }
        }
        public string Qty
        {
            // Qty has no null check and is always formatted from the quantity record.
            get { return __cmpQty.Qty.ToString(); }
        }
        public string FVFlag
        {
            get
            {
                if (!__rowBE.IsPropertyNull("FVFlag"))
                    return _GetDisplayValue(__cmp.FVFlag);
                return string.Empty;
            }
            set
            {
                if (value.Length == 0)
                {
                    // Empty input falls back to EnumFVFlag.NoUse. This setter does not run the
                    // part check.
                    __cmp.FVFlag = EnumFVFlag.NoUse;
                    return;
                }
                // Maps the displayed text back to its enum value through the EnumFVFlag display
                // table.
                int enumValue = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumFVFlag, value);
                // The enum value comes from the display table for EnumFVFlag, so the input must be
                // one of that table's display texts.
                __cmp.FVFlag = (EnumFVFlag)enumValue;
            }
        }
        public string WIPType
        {
            get
            {
                // WIPType lives on the option record, so null is checked there and not on the row.
                if (!__option.IsPropertyNull("WIPType"))
                    return _GetDisplayValue(__option.WIPType);
                return string.Empty;
            }
            set
            {
                __CheckComponentPart();
                if (value.Length == 0)
                {
                    // Empty input resets WIPType to EnumWIPType.None.
                    __option.WIPType = EnumWIPType.None;
                    return;
                }
                int enumValue = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumWIPType, value);
                __option.WIPType = (EnumWIPType)enumValue;
            }
        }
        public string EffBegDate
        {
            get
            {
                if (!__rowBE.IsPropertyNull("EffBegDate"))
                    return __cmp.EffBegDate.ToLongDateString();
                return string.Empty;
            }
            set 
            {
                if (value.Length == 0)
                {
                    // Empty input stores the system minimum date from the system context instead
                    // of null. The getter then shows that date, not "".
                    __cmp.EffBegDate = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
                    return;
                }
                __cmp.EffBegDate = DataConvertor.ToDateTime(value); 
            }
        }
        public string EffEndDate
        {
            get 
            {               
                if (!__rowBE.IsPropertyNull("EffEndDate"))
                    return __cmp.EffEndDate.ToLongDateString();
                return string.Empty;
            }
            set 
            {
                if (value.Length == 0)
                {
                    // Empty input stores the system maximum date, which leaves the effective range
                    // open at its end.
                    __cmp.EffEndDate = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
                    return;
                }
                __cmp.EffEndDate = DataConvertor.ToDateTime(value); 
            }
        }
        public string Offset
        {
            get
            {
                if (!__option.IsPropertyNull("Offset"))
                    return __option.Offset.ToString();
                return string.Empty;
            }
            set
            {
                __CheckComponentPart();
                if (value.Length == 0)
                {
                    __option.Offset = 0;
                    return;
                }
                // Offset is stored as a 16-bit integer, and empty input stores 0.
                __option.Offset = DataConvertor.ToInt16(value);
            }
        }
        public string PlanRate
        {
            get
            {
                // PlanRate is backed by the option field PlanFactor.
                if (!__option.IsPropertyNull("PlanFactor"))
                    return __option.PlanFactor.ToString();
                return string.Empty;
            }
            set
            {
                __CheckComponentPart();
                if (value.Length == 0)
                {
                    // Empty input resets PlanFactor to 100, not 0.
                    __option.PlanFactor = 100;
                    return;
                }
                __option.PlanFactor = DataConvertor.ToDecimal(value);
            }
        }
        public string ByproductFlag
        {
            get
            {
                if (!__rowBE.IsPropertyNull("ByproductFlag"))
                    return _GetDisplayValue(__cmp.ByproductFlag);
                return string.Empty;
            }
            set
            {
                __CheckComponentPart();
                if (value.Length == 0)
                {
                    // Text other than empty is turned into a bool by _GetBoolValue, and empty text
                    // gives false.
                    __cmp.ByproductFlag = false;
                    return;
                }
                __cmp.ByproductFlag = _GetBoolValue(value);
            }
        }
        public string ProductType
        {
            get
            {
                if (!__rowBE.IsPropertyNull("ProductType"))
                    return _GetDisplayValue(__cmp.ProductType);
                return string.Empty;
            }
            set
            {
                __CheckComponentPart();
                if (value.Length == 0)
                {
                    // Empty input falls back to EnumProductType._Joint.
                    __cmp.ProductType = EnumProductType._Joint;
                    return;
                }
                int enumValue = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumProductType, value);
                __cmp.ProductType = (EnumProductType)enumValue;
            }
        }
        public string AccuCostFlag
        {
            get
            {
                if (!__option.IsPropertyNull("AccuCostFlag"))
                    return _GetDisplayValue(__option.AccuCostFlag);
                return string.Empty;
            }
            set
            {
                __CheckComponentPart();
                if (value.Length == 0)
                {
                    // Empty input sets AccuCostFlag to false.
                    __option.AccuCostFlag = false;
                    return;
                }
                __option.AccuCostFlag = _GetBoolValue(value);
            }
        }
        public string OptionalFlag
        {
            get
            {
                if (!__option.IsPropertyNull("OptionalFlag"))
                    return _GetDisplayValue(__option.OptionalFlag);
                return string.Empty;
            }
            set
            {
                __CheckComponentPart();
                if (value.Length == 0)
                {
                    // Empty input sets OptionalFlag to false.
                    __option.OptionalFlag = false;
                    return;
                }
                __option.OptionalFlag = _GetBoolValue(value);
            }
        }
        public string MutexRule
        {
            get
            {
                if (!__option.IsPropertyNull("MutexRule"))
                    return _GetDisplayValue(__option.MutexRule);
                return string.Empty;
            }
            set
            {
                __CheckComponentPart();
                if (value.Length == 0)
                {
                    // Empty input resets MutexRule to EnumMutexRule.None.
                    __option.MutexRule = EnumMutexRule.None;
                    return;
                }
                int enumValue = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumMutexRule, value);
                __option.MutexRule = (EnumMutexRule)enumValue;
            }
        }
        public string WhCode
        {
            get
            {
                if (!__option.IsPropertyNull("WhCode"))
                    return __option.WhCode;
                return string.Empty;
            }
            set
            {
                __CheckComponentPart();
                if (value.Length == 0)
                {
                    // Clearing WhCode to null also empties WhName, because WhName checks the same
                    // field.
                    __option.SetPropertyNull("WhCode");
                    return;
                }
                __option.WhCode = value;
            }
        }
        public string WhName
        {
            get 
            {
                // The name comes from the Warehouse reference, which is only read once a WhCode is
                // set.
                if (!__option.IsPropertyNull("WhCode"))
                    return __option.Warehouse.WhName;
                return string.Empty;
            }
        }
        public string DeptCode
        {
            get
            {
                if (!__option.IsPropertyNull("DrawDeptCode"))
                    return __option.DrawDeptCode;
                return string.Empty;
            }
            set
            {
                __CheckComponentPart();
                if (value.Length == 0)
                {
                    // Empty input clears DrawDeptCode to null, which also empties DeptName.
                    __option.SetPropertyNull("DrawDeptCode");
                    return;
                }
                __option.DrawDeptCode =value ;
            }
        }
        public string DeptName
        {
            get
            {
                if (!__option.IsPropertyNull("DrawDeptCode"))
                {
                    DepartmentRefItem item = __option.Department;

                    // The department reference can exist and still have no DeptName, so both null
                    // checks are needed before the name is returned.
                    if (!item.IsPropertyNull("DeptName"))
                        return item.DeptName;
                }
                return string.Empty;
            }
        }

        public string SubFlag
        {
            get
            {
                // SubFlag is read-only and is formatted without a null check.
                return _GetDisplayValue(__cmp.SubFlag);
            }
        }
        #endregion

        #region tools
        public void SetComponentId(string invCode, string[] freeItem)
        {
            // SetPartId must run first. ComponentPart is then read back, so the existing part
            // proxy wraps the new part and PartProperty output reflects it.
            __cmp.SetPartId(invCode,freeItem);
            __part.PartRef = __cmp.ComponentPart;

        }       

        #endregion

        #region 输出方法
        /// <summary>
        /// 响应类似 grdRuleMapped.SimpleGrid.AddRow(ctl.Parent.VO.Attributes["command"], "Id=" + ctl.Attributes["Id"]); 之类的动态生成属性。
        /// 此方法可静态调用，传递实例对象仅输出属性而不创建代理类。
        /// </summary>
        /// <param name="aCmp"></param>
        /// <param name="aXmlCreator"></param>
        /// <param name="aPropertyPrefix"></param>
        public static void AppendStandardXmlData(Component aCmp, DPObject.XmlDataCreator aXmlCreator, string aPropertyPrefix)
        {
            // Builds a short-lived proxy around the component just to write its XML.
            new ComponentProxy(aCmp).AppendStandardXmlData(aXmlCreator, aPropertyPrefix);
        }

        public override void AppendStandardXmlData(DPObject.XmlDataCreator aXmlCreator, string aPropertyPrefix)
        {
            aXmlCreator.AddData(aPropertyPrefix + "SortSeq", SortSeq);
            aXmlCreator.AddData(aPropertyPrefix + "OpSeq", OpSeq);
            // The part proxy writes its own fields with the same prefix, between OpSeq and
            // AuxUnitCode.
            PartProperty.AppendStandardXmlData(aXmlCreator, aPropertyPrefix);
            // Reading AuxUnitCode here can null the entity's aux unit code as a side effect, when
            // the aux unit reference is invalid.
            aXmlCreator.AddData(aPropertyPrefix + "AuxUnitCode", AuxUnitCode);
            aXmlCreator.AddData(aPropertyPrefix + "AuxUnitName", AuxUnitName);            
            aXmlCreator.AddData(aPropertyPrefix + "BaseQtyN", BaseQtyN);
            aXmlCreator.AddData(aPropertyPrefix + "BaseQtyD", BaseQtyD);
            aXmlCreator.AddData(aPropertyPrefix + "ChangeRate", ChangeRate);//变更率
            aXmlCreator.AddData(aPropertyPrefix + "AuxBaseQtyN", AuxBaseQtyN);
            aXmlCreator.AddData(aPropertyPrefix + "CompScrap", CompScrap);
            aXmlCreator.AddData(aPropertyPrefix + "Qty", Qty);
            aXmlCreator.AddData(aPropertyPrefix + "AuxQty", AuxQty);//成套性 
            aXmlCreator.AddData(aPropertyPrefix + "FVFlag", FVFlag);
            aXmlCreator.AddData(aPropertyPrefix + "WIPType", WIPType);
            aXmlCreator.AddData(aPropertyPrefix + "EffBegDate", EffBegDate);
            aXmlCreator.AddData(aPropertyPrefix + "EffEndDate", EffEndDate);
            aXmlCreator.AddData(aPropertyPrefix + "Offset", Offset);
            aXmlCreator.AddData(aPropertyPrefix + "PlanRate", PlanRate);
            aXmlCreator.AddData(aPropertyPrefix + "ByproductFlag", ByproductFlag);
            aXmlCreator.AddData(aPropertyPrefix + "ProductType", ProductType);
            aXmlCreator.AddData(aPropertyPrefix + "AccuCostFlag", AccuCostFlag);
            aXmlCreator.AddData(aPropertyPrefix + "OptionalFlag", OptionalFlag);
            aXmlCreator.AddData(aPropertyPrefix + "MutexRule", MutexRule);
            aXmlCreator.AddData(aPropertyPrefix + "WhCode", WhCode);
            aXmlCreator.AddData(aPropertyPrefix + "WhName", WhName);
            aXmlCreator.AddData(aPropertyPrefix + "DeptCode", DeptCode);
            aXmlCreator.AddData(aPropertyPrefix + "DeptName", DeptName);
            aXmlCreator.AddData(aPropertyPrefix + "Remark", Remark);
            aXmlCreator.AddData(aPropertyPrefix + "SubFlag", SubFlag);
            // editprop is written without a prefix, after all the prefixed fields.
            aXmlCreator.AddData("editprop", "");
        }
        #endregion

        public override bool SameTargetInstance(object aTarget)
        {
            // Matches by reference to the wrapped component.
            return __cmp == aTarget;
        }
        public override object ID
        {
            // The proxy's identity is the component's OpComponentId.
            get { return __cmp.OpComponentId; }
        }

        /// <summary>
        /// 检查存货档案是否合法
        /// </summary>
        void __CheckComponentPart()
        {
            // Throws CheckException against the row while the component's part reference is
            // invalid. This check guards most setters.
            if (PartRef.Instance.IsInvalidRefItem(__cmp.ComponentPart))
                throw new CheckException(__rowBE, CResource.CreateResource("U8.BOM.1011083"));
        }
        public string Remark
        {
            get
            {
                // Remark's null state is read from the row.
                if (__rowBE.IsPropertyNull("Remark")) 
                {
                	return string.Empty;
                }
                return __cmp.Remark; 
            }
            set 
            {
                __CheckComponentPart();				                
                // Empty text is stored as it is, not turned into null, so a cleared remark and a
                // null remark both show as "".
                __cmp.Remark = value; 
            }
        }


        #region 变更相关
        public string ChangeRate
        {
            get
            {
                if (!__cmpQty.IsPropertyNull("ChangeRate"))
                    return __cmpQty.ChangeRate.ToString();
                return string.Empty;
            }
            set
            {
                __CheckComponentPart();
                if (value.Length == 0)
                {
                    // Empty input stores 0 in ChangeRate.
                    __cmpQty.ChangeRate = 0;
                    return;

                }
                __cmpQty.ChangeRate = DataConvertor.ToDecimal(value);

            }
        }

        public string AuxUnitCode
        {
            get
            {
                if (!__cmpQty.IsPropertyNull("AuxUnitCode"))
                {
                    // When the stored code no longer resolves to a valid unit, the getter clears
                    // AuxUnitCode on the quantity record. So a read can change the entity.
                    if (MetricUnitRef.Instance.IsValidRefItem(__cmpQty.AuxUnit))
                        return __cmpQty.AuxUnitCode.ToString();
                    else
                    {
                        __cmpQty.SetPropertyNull("AuxUnitCode");
                        return string.Empty;
                    }
                }
                return string.Empty;
            }
            set
            {
                __CheckComponentPart();
                // The value is assigned unchanged, empty text included. There is no null
                // conversion for this field.
                __cmpQty.AuxUnitCode = value;

            }
        }


        public string AuxUnitName
        {
            get
            {
                // AuxUnitName depends only on whether the aux unit reference is valid, not on
                // whether AuxUnitCode is null.
                if (MetricUnitRef.Instance.IsValidRefItem(__cmpQty.AuxUnit))
                    return __cmpQty.AuxUnit.UnitName;
                return string.Empty;
            }
        }

        public string AuxBaseQtyN
        {
            get
            {
                if (!__cmpQty.IsPropertyNull("AuxBaseQtyN"))
                    return __cmpQty.AuxBaseQtyN.ToString();
                return string.Empty;
            }
            set
            {
                __CheckComponentPart();
                if (value.Length == 0)
                {
                    // Empty input stores 0 in AuxBaseQtyN.
                    __cmpQty.AuxBaseQtyN = 0;
                    return;

                }
                __cmpQty.AuxBaseQtyN = DataConvertor.ToDecimal(value);

            }
        }

        public string AuxQty
        {
            get
            {
                // AuxQty is always formatted from the quantity record, with no null check.
                return __cmpQty.AuxQty.ToString();
            }
        }

        


        #endregion
    }
}
