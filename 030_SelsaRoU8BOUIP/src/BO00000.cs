/*
 * Exposes a bill of materials' header fields and the current component's detail fields as display
 * strings for the UI, converting between stored enum and boolean values and their display text.
 * Setting the parent item clears temporary state and stores the parent. For a standard BOM with a
 * parent and an empty version, it then asks BOMExecutor for a new version. It reloads or clears
 * routing information only when the parent id actually changed. Detail properties read and write
 * through _CurrentCmpProxy or _CurrentComponent, which SetComponentId prepares by setting
 * _CurrentDetailPropertyRow before resetting state and setting the component.
 */
using System;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BO.UIP
{
    public class BO00000 : BO01000 //BOMStandard
    {
        #region UI字段
        public override string BomType
        {
            get
            {
                // The stored enum is converted to its display text, so the getter and setter
                // round-trip through the same display mapping.
                return _GetDisplayValue(_bom.BomType );
            }
            set
            {
                //设置了BOM类型
                EnumBOMCatalogType emVal = EnumBOMCatalogType.Standard;
                // An empty display value falls back to Standard instead of being looked up; any
                // other text is mapped back to the enum through the EnumBOMCatalogType display
                // table.
                if (value.Length == 0)
                    _bom.BomType = emVal;
                else
                    _bom.BomType =
                        (EnumBOMCatalogType)_GetEnumValueFromDisplayValue(
                            EnumDisplayType.EnumBOMCatalogType, value);
            }
        }
        #endregion

        #region 设置表头属性的方法
        /// <summary>
        /// 设置物料编码时，处理物料编码、自由项、版本号及工艺路线信息。
        /// </summary>
        /// <param name="invCode"></param>
        /// <param name="freeItem"></param>
        public void SetParentId(string invCode, string[] freeItem)
        {
            // The old id is captured before anything changes so the comparison below can tell
            // whether the parent really changed.
            string strOldParentId = ParentId;

            _ResetTempVriables();

            //1、设置BOM母件的物料编码
            _SetBomParentId(invCode, freeItem);

            //2、处理版本号
            if (_bom.BomType == EnumBOMCatalogType.Standard && !_bom.Bom.IsPropertyNull("ParentId") && this.Version=="")
            {
                //BOM类型是标准BOM,母件有值，版本号为空。
                //2-1、 基于BOM母件、获得版本号信息
                _bom.VersionInfo.Version = BOMExecutor.BFStandardBom_GetNewVersion(
                        _bom.Bom.ParentId, this);
            }

            // Reselecting the same item leaves ParentId equal to strOldParentId, so routing
            // information is not fetched again.
            if (ParentId != strOldParentId)
            {
                // An empty ParentId means the item code was cleared, so routing data is reset
                // rather than looked up.
                if (ParentId.Length == 0)
                    _ResetSFCPRoutingInfo();//用户清空物料编码
                else
                    _GetSFCPRoutingInfo();
            }
        }
        #endregion

        #region 设置并处理表体属性的方法
        /// <summary>
        /// 设置行号和物料编码，并推送子件的检查警告
        /// </summary>
        /// <param name="row"></param>
        /// <param name="invCode"></param>
        /// <param name="freeItem"></param>
        public void SetComponentId(int row, string invCode, string[] freeItem)
        {
            //参考BO、BS状态初始化_CurrentDetailPropertyRow变量
            _CurrentDetailPropertyRow = row;

            _ResetTempVriables();

            //设置BOM子件的部件
            _CheckBomParentPart();
            _SetBomComponentId(invCode, freeItem);

            // Warnings are pushed only when the component reports at least one, so a clean
            // component produces no warning call.
            if (_CurrentComponent.CountOfCheckWarnnings > 0)
            {
                object[] warnning = _CurrentComponent.GetCheckWarnnings(true);
                _PushWarnings(warnning);
            }
        }

        protected override string __detailDWIPType
        {
            get
            {
                return _CurrentCmpProxy.WIPType;
            }
            set
            {
                _CurrentCmpProxy.WIPType = value;
            }
        }

        protected override string __detailDByproductFlag
        {
            get
            {
                return _CurrentCmpProxy.ByproductFlag;
            }
            set
            {
                _CurrentCmpProxy.ByproductFlag = value;
            }
        }

        protected override string __detailDProductType
        {
            get
            {
                return _CurrentCmpProxy.ProductType;
            }
            set
            {
                _CurrentCmpProxy.ProductType = value;
            }
        }

        protected override string __detailDAccuCostFlag
        {
            get
            {
                return _CurrentCmpProxy.AccuCostFlag;
            }
            set
            {
                _CurrentCmpProxy.AccuCostFlag = value;
            }
        }

        protected override string __detailDOptionalFlag
        {
            get
            {
                ComponentOption opt = _CurrentComponent.ComponentOpt;
                // OptionalFlag is filled lazily on first read: with no parent the getter returns
                // an empty string and leaves the flag unset; otherwise the flag copies whether the
                // parent inventory is an option class, so an option-class parent shows true.
                if (opt.IsPropertyNull("OptionalFlag"))
                {
                    if (_bom.Bom.IsPropertyNull("ParentId"))
                        return string.Empty;

                    if (_bom.Bom.Parent.Inventory.InvAttr.IsOptionClass)
                        opt.OptionalFlag =true;
                    else
                        opt.OptionalFlag = false;
                }

                return _GetDisplayValue(opt.OptionalFlag );
            }
            set
            {
                // The setter goes through the proxy while the getter reads ComponentOpt directly.
                _CurrentCmpProxy.OptionalFlag =value;
            }
        }

        protected override string __detailDMutexRule
        {
            get
            {
                return _CurrentCmpProxy.MutexRule;
            }
            set
            {
                _CurrentCmpProxy.MutexRule = value;
            }
        }
        #endregion

        #region  重载基类处理并关联到后续处理的方法
        public override string ApplyCode
        {
            get
            {
                // The code is shown only when ApplyDetail is a valid reference; otherwise the
                // caller gets an empty string.
                if (EcnApplyRef.Instance.IsValidRefItem(_bom.ApplyDetail))
                    return _bom.ApplyDetail.ApplyCode;
                else
                    return string.Empty;
            }
        }

        public override string ApplySeq
        {
            get
            {
                // SortSeq is formatted as plain text, so a sequence of 10 displays as "10".
                if (EcnApplyRef.Instance.IsValidRefItem(_bom.ApplyDetail))
                    return _bom.ApplyDetail.SortSeq.ToString();
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Only a getter is overridden here, so this class adds no way to set the substitution
        /// flag.
        /// </summary>
        protected override string __detailDSubFlag
        {
            get
            {
                return _CurrentCmpProxy.SubFlag;
            }
        }

        protected override string __detailDSubDate
        {
            get
            {
                // Part, inventory and a non-null SubDate must all be present; if any check fails
                // the date shows as empty. ToLongDateString uses the current culture's long date
                // format.
                if (PartRef.Instance.IsValidRefItem(_CurrentComponent.ComponentPart) &&
                    InventoryRef.Instance.IsValidRefItem(_CurrentComponent.ComponentPart.Inventory) &&
                    !(_CurrentComponent.ComponentPart.Inventory.IsPropertyNull("SubDate")))
                    return _CurrentComponent.ComponentPart.Inventory.SubDate.ToLongDateString();

                return string.Empty;
            }
        }
        #endregion

        #region  供业务处理器调用的方法

        public void SetApplySeq(string applyCode, int applySeq)
        {
            // The code and sequence are handed to _bom as a pair to set the change application
            // detail.
            _bom.SetEcnApplyDid(applyCode, applySeq);
        }

        /// <summary>
        /// 设置BOM母件的ID
        /// </summary>
        /// <param name="parentid"></param>
        public void SetBomParentId(int parentid)
        {
            // ParentId must be assigned before the proxy call, because that call runs the logic
            // that depends on the new parent.
            _bom.Bom.ParentId = parentid;
            _bomProxy.SetParentId(null,null);   //执行被依赖属性改变时所需执行的语句
        }


        /// <summary>
        /// 按BOM ID加载
        /// </summary>
        /// <param name="id"></param>
        public void LoadByBomId(int id)
        {
            // Thin public wrapper over the inherited LoadById.
            LoadById(id);
        }

        /// <summary>
        /// 等待指定的秒数
        /// </summary>
        /// <param name="seconds"></param>
        /// <returns></returns>
        public string LoadByWait(int seconds)
        {
            // The executor's string result is returned unchanged, with this object passed as its
            // context.
            return WELNORENCommonExecutor.BFSystem_TestThreadSleeps(seconds, this);
        }

        #endregion

    }
}
