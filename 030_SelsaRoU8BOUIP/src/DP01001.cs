/*
 * Restricts a bill of materials to the standard kind by overriding the BO01000 type and
 * component-detail properties. Setters fill a default for empty input, store allowed values and
 * throw U8MUIPException for any other non-empty value. Getters coerce a stored disallowed value to
 * the allowed one and write it back, so reading a property can change the component. SetParentId
 * and SetComponentId run existence and parent checks, reset temporary state, then refresh the
 * version, routing, warnings and optional flag. DP01001_CommonBom only supplies its own
 * check-error resource key, and the other two classes add nothing to their bases.
 */
using System;

using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.DP.Exceptions;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BO.UIP
{
    /// <summary> 物料清单
    ///</summary> 
    public class DP01001 : BO01000
    {
        #region 重载 属性

        /// <summary>
        /// 物料清单类型重载
        /// </summary>
        public override string BomType
        {
            get
            {
                // Converts the stored enum to the text shown to the caller, so the getter never
                // returns the raw enum value.
                return _GetDisplayValue(_bom.BomType);
            }
            set
            {
                // An empty string falls back to Standard; value must not be null, because reading
                // Length on null throws.
                if (value.Length == 0)
                {
                    _bom.BomType = EnumBOMCatalogType.Standard;
                }
                else
                {
                    //限制类型只有 标准型BOM
                    EnumBOMCatalogType aType = (EnumBOMCatalogType)this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumBOMCatalogType, value);
                    // Any display text that maps to a type other than Standard is refused with
                    // -1011801 before assignment, so the stored type stays unchanged.
                    if (aType != EnumBOMCatalogType.Standard)
                    {
                        //要发送的BOM类型不是标准件，提示不允许
                        throw new U8MUIPException(-1011801, CResource.CreateResource("U8.BOM.1011801"));
                    }
                    _bom.BomType = aType;
                }
            }
        }

        #endregion 重载 属性

        #region 定制 属性 主件编码

        /// <summary>
        /// 设置主件编码
        /// </summary>
        /// <param name="invCode">主件编码</param>
        /// <param name="freeItem">自由项数组</param>
        public void SetParentId(string invCode, string[] freeItem)
        {
            // The previous parent id is kept so that, after the new part is applied, the method
            // can tell whether routing information needs to be cleared or fetched again.
            string aOldID = this.ParentId;

            // The duplicate-BOM check runs only for a non-empty code; an empty code goes straight
            // to resetting and clearing the parent.
            if (invCode.Length > 0)
            {
                int pid = BASExecutor.BFPart_GetIdByInvFree(invCode, freeItem, this);
                // A BOM's existence is checked only when the lookup returns a positive part id;
                // the exception is thrown before any state is touched, so the old parent remains
                // set.
                if (pid > 0 && BOMExecutor.BFBom_IsExistBomByParentId(pid, this))
                {
                    //如果存在相应物料清单则提示错误
                    throw new U8MUIPException(-1011802, CResource.CreateResource("U8.BOM.1011802"));
                }
            }

            // Temporary values are reset before the new parent is stored, so nothing cached for
            // the old parent carries over.
            _ResetTempVriables();
            this._SetBomParentId(invCode, freeItem);

            //设置主件之后自动获取一个默认版本号。
            if (_bom.BomType == EnumBOMCatalogType.Standard
                && !_bom.Bom.IsPropertyNull("ParentId")
                && this.Version == "")
            {
                // A new version is requested only for a standard BOM with a parent set and an
                // empty Version; a version already present is kept.
                _bom.VersionInfo.Version = BOMExecutor.BFStandardBom_GetNewVersion(
                    _bom.Bom.ParentId, this);
            }
            //如果主件编码有修改，重置或重新获取工艺路线相关信息
            if (this.ParentId != aOldID)
            {
                // Routing is cleared when the parent becomes empty and fetched again otherwise; if
                // ParentId did not change, neither call runs.
                if (this.ParentId.Length == 0)
                {
                    this._ResetSFCPRoutingInfo();
                }
                else
                {
                    this._GetSFCPRoutingInfo();
                }
            }
        }

        #endregion 定制 属性 主件编码

        #region 设置子件物料编码
        /// <summary>
        /// 设置子件物料编码的方法
        /// </summary>
        /// <param name="row">物料结构分录行号属性</param>
        /// <param name="invCode">物料编码</param>
        /// <param name="freeItem">自由项数组</param>
        public void SetComponentId(int row, string invCode, string[] freeItem)
        {
            // The row is recorded before the parent check and the component assignment, so it is
            // already set even if either of them throws.
            this._CurrentDetailPropertyRow = row;
            _ResetTempVriables();

            //把把编码在内部保存后,需要检查检查一下主件本身，这样可以确保，如果主件没有设置
            //的话，不会可以设置从件，而不出任何的提示。
            this._CheckBomParentPart();
            //检查物料是否重复
            this._SetBomComponentId(invCode, freeItem);
            //如果可以对检查警告进行处理则算法会抛出一个检查警告，目前只可以处理一对多成发的情况。
            if (_CurrentComponent.CountOfCheckWarnnings > 0)
            {
                // Collected warnings are passed upward through _PushWarnings rather than thrown,
                // so the component assignment still completes.
                object[] warnnigs = _CurrentComponent.GetCheckWarnnings(true);
                //这里加入了一对多成发的处理结果向上传
                _PushWarnings(warnnigs);
            }
            //自动把可选件属性设置成否
            if (PartRef.Instance.IsValidRefItem(_CurrentComponent.ComponentPart)
                && _CurrentComponent.ComponentOpt.IsPropertyNull("OptionalFlag"))
            {//只在件号存在且可选件属性未设情况下进行
                // Defaults only when the part reference is valid and OptionalFlag was never set;
                // an explicitly set value is left alone.
                _CurrentComponent.ComponentOpt.OptionalFlag = false;
            }
        }
        #endregion

        #region detail 属性

        /// <summary>
        /// 子件的WIP类型
        /// </summary>
        protected override string __detailDWIPType
        {
            get
            {
                ComponentOption opt = _CurrentComponent.ComponentOpt;
                // An unset WIP type reads as an empty string; unlike the other flags, the getter
                // writes no default.
                if (!opt.IsPropertyNull("WIPType"))
                {
                    return _GetDisplayValue(opt.WIPType);
                }
                return string.Empty;
            }
            set
            {
                // Empty text becomes Other; any other WIP type that resolves from its display text
                // is accepted without restriction.
                _CheckComponentPart();
                ComponentOption opt = _CurrentComponent.ComponentOpt;
                if (value.Length == 0)
                {
                    opt.WIPType = EnumWIPType.Other;
                }
                else
                {
                    EnumWIPType aType = (EnumWIPType)this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumWIPType, value);
                    opt.WIPType = aType;
                }
            }
        }
        /// <summary>
        /// 子件是否是副产品
        /// </summary>
        protected override string __detailDByproductFlag
        {
            get
            {
                // Reading forces the flag to false when it is unset or true, and stores that
                // value, so the getter always reports false.
                if (_CurrentComponent.IsPropertyNull("ByproductFlag") || _CurrentComponent.ByproductFlag)
                {
                    _CurrentComponent.ByproductFlag = false;
                }
                return _GetDisplayValue(this._CurrentComponent.ByproductFlag);
            }
            set
            {
                _CheckComponentPart();
                if (value.Length == 0)
                {
                    this._CurrentComponent.ByproductFlag = false;
                }
                else
                {
                    // A true value is refused with -1011806, because a standard BOM component
                    // cannot be a byproduct.
                    bool aValue = _GetBoolValue(value);
                    if (aValue)
                    {
                        //算法说产品清单的组件不应该是副产品
                        throw new U8MUIPException(-1011806, CResource.CreateResource("U8.BOM.1011806"));
                    }
                    this._CurrentComponent.ByproductFlag = aValue;
                }
            }
        }
        //物料产出类型
        protected override string __detailDProductType
        {
            get
            {
                // Reading forces Co_prod and stores it, so any other product type is replaced the
                // first time the property is read.
                if (this._CurrentComponent.IsPropertyNull("ProductType") || _CurrentComponent.ProductType
                    != EnumProductType.Co_prod)
                {
                    _CurrentComponent.ProductType = EnumProductType.Co_prod;
                }
                return this._GetDisplayValue(this._CurrentComponent.ProductType);
            }
            set
            {
                _CheckComponentPart();
                if (value.Length == 0)
                {
                    this._CurrentComponent.ProductType = EnumProductType.Co_prod;
                    return;
                }
                // An empty value returns after the default above, so only a non-empty value
                // reaches the display lookup.
                EnumProductType aType = (EnumProductType)this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumProductType, value);
                // Only Co_prod is accepted; any other resolved type throws, and the stored product
                // type is left as it was.
                if (aType != EnumProductType.Co_prod)
                {
                    throw new U8MUIPException(-1011806, CResource.CreateResource("U8.BOM.1020016"));
                }
                else
                {
                    _CurrentComponent.ProductType = aType;
                }
            }
        }
        //标准件的固定项属性只允许为“是”
        protected override string __detailDAccuCostFlag
        {
            get
            {
                ComponentOption opt = _CurrentComponent.ComponentOpt;
                // An unset flag reads as empty with no default written; a stored false is turned
                // into true and saved before it is displayed.
                if (!opt.IsPropertyNull("AccuCostFlag"))
                {
                    if (!opt.AccuCostFlag)
                    {
                        opt.AccuCostFlag = true;
                    }
                    return _GetDisplayValue(opt.AccuCostFlag);
                }
                return string.Empty;
            }
            set
            {
                _CheckComponentPart();
                ComponentOption opt = _CurrentComponent.ComponentOpt;
                if (value.Length == 0)
                {
                    // Empty text defaults the flag to true, the only value allowed for a standard
                    // BOM.
                    opt.AccuCostFlag = true;
                }
                else
                {
                    bool aValue = _GetBoolValue(value);
                    if (!aValue)
                    {
                        //标准型BOM物料的固定项不允许为“否”
                        throw new U8MUIPException(-1011804, CResource.CreateResource("U8.BOM.1011804"));
                    }
                    else
                    {
                        opt.AccuCostFlag = aValue;
                    }
                }
            }
        }
        //标准型BOM可选项默认为否
        protected override string __detailDOptionalFlag
        {
            get
            {
                ComponentOption opt = _CurrentComponent.ComponentOpt;
                // An unset flag reads as empty; a stored true is replaced by false and saved
                // before it is displayed.
                if (!opt.IsPropertyNull("OptionalFlag"))
                {
                    if (opt.OptionalFlag)
                    {
                        opt.OptionalFlag = false;
                    }
                    return _GetDisplayValue(opt.OptionalFlag);
                }
                return string.Empty;
            }
            set
            {
                _CheckComponentPart();
                ComponentOption opt = _CurrentComponent.ComponentOpt;
                if (value.Length == 0)
                {
                    opt.OptionalFlag = false;
                }
                else
                {
                    bool aValue = _GetBoolValue(value);
                    if (aValue)
                    {
                        //标准型BOM物料的可选项不允许为“是”
                        throw new U8MUIPException(-1011807, CResource.CreateResource("U8.BOM.1011807"));
                    }
                    // This line is reached only when the parsed value is false, so false is what
                    // gets stored.
                    opt.OptionalFlag = _GetBoolValue(value);
                }
            }
        }

        //标准型BOM互斥规则为空
        protected override string __detailDMutexRule
        {
            get
            {
                ComponentOption opt = _CurrentComponent.ComponentOpt;
                if (!opt.IsPropertyNull("MutexRule"))
                {
                    // A stored rule other than None is reset to None and saved on read; an unset
                    // rule still reads as empty.
                    if (opt.MutexRule != EnumMutexRule.None)
                    {
                        opt.MutexRule = EnumMutexRule.None;
                    }
                    return _GetDisplayValue(opt.MutexRule);
                }
                return string.Empty;
            }
            set
            {
                _CheckComponentPart();
                ComponentOption opt = _CurrentComponent.ComponentOpt;

                if (value.Length == 0)
                {
                    // An empty value sets the rule to None, while a non-empty value must be None or
                    // is refused.
                    opt.MutexRule = EnumMutexRule.None;
                }
                else
                {
                    EnumMutexRule aType = (EnumMutexRule)this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumMutexRule, value);
                    if (aType != EnumMutexRule.None)
                    {
                        //标准型BOM物料的互斥规则不允许设置
                        throw new U8MUIPException(-1011808, CResource.CreateResource("U8.BOM.1011808"));
                    }
                    opt.MutexRule = aType;
                }
            }
        }

        #endregion detail 属性
    }//class DP01001

    /// <summary> 通用件物料清单
    /// </summary> 
    public class DP01001_CommonBom : BO01000_CommonBom
    {
        #region 重载
        /// <summary>
        /// 检查错误的Resource ID
        /// </summary>
        protected override string _CheckErrorResourceID
        {
            // Supplies the resource key returned through this override in place of the
            // BO01000_CommonBom one.
            get { return "U8.WELNOREN.CheckLogic.DP01001CommonBOM.Error"; }
        }
        #endregion
    }//class DP01001_CommonBom

    /// <summary>替代料物料清单
    /// </summary> 
    public class DP01001_ComponentLoc : BO01000_ComponentLoc
    {}//class DP01001_ComponentLoc

    /// <summary>组件替代分录
    /// </summary> 
    public class DP01001_ComponentSubstitute : BO01000_ComponentSubstitute
    {}//class DP01001_ComponentSubstitute
}//namespace SelsaRo.U8.BO.UIP
