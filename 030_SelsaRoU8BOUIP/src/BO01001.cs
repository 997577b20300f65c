/*
 * Standard BOM form logic on top of BO01000. It maps the BOM type display text, sets the parent
 * part and component parts, and forwards the component detail columns to the proxy of the current
 * component row. Setting the parent can fetch a new version number, and it reloads or clears
 * routing information when the parent actually changes. Setting a component moves the row cursor
 * first, so every later step acts on that row. Applied change-request fields and the substitute
 * date are read-only and fall back to an empty string when the referenced item is not valid.
 */
using System;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNORENCommon.GSetup;

namespace SelsaRo.U8.BO.UIP
{
    public class BO01001 : BO01000
    {
        #region 属性
        public override string BomType
        {
            get { return _GetDisplayValue(_bom.BomType); }
            set
            {
                // An empty selection means a standard BOM; any other text is turned back into the
                // enum value it displays.
                if (value.Length == 0)
                {
                    _bom.BomType = EnumBOMCatalogType.Standard;
                }
                else
                {
                    _bom.BomType = (EnumBOMCatalogType)(_GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumBOMCatalogType, value));
                }
            }
        }


        #endregion

        #region 业务方法
        public void SetParentId(string invCode, string[] freeItem)
        {
            // The old parent id is kept so that routing data is only reloaded or reset when the
            // parent really changes.
            string __oldId = ParentId;

            _ResetTempVriables();
            _SetBomParentId(invCode, freeItem);
            // A new version is fetched only for a standard BOM that has a parent and a still-empty
            // version, so a version that is already set is kept.
            if (_bom.BomType == EnumBOMCatalogType.Standard && !_bom.Bom.IsPropertyNull("ParentId"))
            {
                if (this.Version == "")
                {
                    _bom.VersionInfo.Version = BOMExecutor.BFStandardBom_GetNewVersion(_bom.Bom.ParentId, this);
                }
            }

            // Clearing the parent drops the routing info, and moving to another parent fetches the
            // new parent's routing; setting the same parent again does neither.
            if (ParentId != __oldId)
            {
                if (ParentId.Length == 0)
                {
                    _ResetSFCPRoutingInfo();
                }
                else
                {
                    _GetSFCPRoutingInfo();
                }
            }
        }

        public void SetComponentId(int row, string invCode, string[] freeItem)
        {
            // The row cursor is set first because the reset, the parent check and the component
            // update all act on the current component row.
            _CurrentDetailPropertyRow = row;

            _ResetTempVriables();

            _CheckBomParentPart();

            _SetBomComponentId(invCode, freeItem);

            // Check warnings raised by the new component are passed on to the caller; nothing is
            // pushed when the count is zero.
            if (_CurrentComponent.CountOfCheckWarnnings > 0)
            {
                object[] warnningKeys = _CurrentComponent.GetCheckWarnnings(true);
                _PushWarnings(warnningKeys);
            }
        }
        #endregion

        #region 表头属性划分
        
        #endregion

        #region 表体属性划分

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
                ComponentOption option = _CurrentComponent.ComponentOpt;
                // This getter fills in a missing flag. With no parent it shows empty text and
                // stores nothing. Otherwise it stores true when the parent part is an option class
                // and false if not, so the first read changes the component.
                if (option.IsPropertyNull("OptionalFlag"))    //为null
                {
                    if (_bom.Bom.IsPropertyNull("ParentId"))
                    {
                        return string.Empty;
                    }
                    else if (_bom.Bom.Parent.Inventory.InvAttr.IsOptionClass)
                    {
                        option.OptionalFlag = true;
                    }
                    else
                    {
                        option.OptionalFlag = false;
                    }
                }
                return _GetDisplayValue(option.OptionalFlag);
            }
            set
            {
                // Writes go through the proxy, unlike the read above, which works on the option
                // object directly.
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

        public override string ApplyCode
        {
            get
            {
                // Both apply fields show text only while the BOM points at a valid change-request
                // apply line; otherwise they show an empty string.
                if (EcnApplyRef.Instance.IsValidRefItem(_bom.ApplyDetail))
                {
                    return _bom.ApplyDetail.ApplyCode;
                }
                return string.Empty;
            }
        }

        public override string ApplySeq
        {
            get
            {
                if (EcnApplyRef.Instance.IsValidRefItem(_bom.ApplyDetail))
                {
                    return _bom.ApplyDetail.SortSeq.ToString();
                }
                return string.Empty;
            }
        }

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
                // All three conditions must hold: a valid part, a valid inventory and a substitute
                // date that is set. If any one fails, an empty string is returned instead of a
                // date.
                if (PartRef.Instance.IsValidRefItem(_CurrentComponent.ComponentPart)
                    && InventoryRef.Instance.IsValidRefItem(_CurrentComponent.ComponentPart.Inventory)
                    && !_CurrentComponent.ComponentPart.Inventory.IsPropertyNull("SubDate"))
                {
                    // The date is formatted with the long date pattern of the current culture.
                    return _CurrentComponent.ComponentPart.Inventory.SubDate.ToLongDateString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        #endregion

        #region 对话框加载相关方法
       

        #endregion

        public void SetApplySeq(string applyCode, int applySeq)
        {
            _bom.SetEcnApplyDid(applyCode, applySeq);
        }

        public void SetBomParentId(int parentid)
        {
            // The id is written straight into the BOM header, and then the proxy's SetParentId is
            // called with a null code and null free items.
            _bom.Bom.ParentId=parentid;
            _bomProxy.SetParentId(null, null);
            

        }

        

        /// <summary>
        /// Loads the BOM with the given id through LoadById.
        /// </summary>
        public void LoadByBomId(int id)
        {
            LoadById(id);
        }
       
    }
}
