/*
 * Holds the screen-side state of one bill of materials being viewed or edited: a BomEntity, a
 * header proxy over it, a cached proxy for the current component row, and a map from grid property
 * names to proxy paths. Loads by id, first, last, previous, next or undo go through the BOM
 * dispatcher. Each loaded data set passes through __CreateBomEntity, which rebuilds the entity and
 * proxy, records CurrentId, switches to Browse mode and recomputes the parent routing. Save,
 * delete and the state actions send the data back through dispatcher or process classes chosen by
 * BOM type, then reload by id (save only on success). GetProperty and SetProperty route mapped
 * names through a property helper, and the header and current detail row are written to XML. The
 * parent routing id is cached lazily in __pRoutingId and reset whenever the effective date or
 * identification code changes.
 */
using System;
using System.Data;
using System.Collections;

using UFIDA.U8.WELNOREN;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using BomBFDispatcher = SelsaRo.U8.WELNOREN.BFDispatcher.BOMExecutor;
using SFBFDispatcher = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor;
using CommonBFDispatcher = SelsaRo.U8.WELNOREN.BFDispatcher.WELNORENCommonExecutor;
using CheckException = SelsaRo.U8.Framework.BE.Exceptions.CheckException;
using Component = SelsaRo.U8.BO.BE.Component;

using SelsaRo.U8.WELNOREN.Base;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.FilterStructs;
using SelsaRo.U8.WELNORENCommon.GSetup;

namespace SelsaRo.U8.BO.UIP{
	/// <summary>
	/// Abstract: subclasses supply BomType and the detail flags for WIP type, byproduct, product
	/// type, cost accumulation, optional flag and mutex rule. They may override ApplyCode,
	/// ApplySeq, __detailDSubFlag and __detailDSubDate, which here all yield empty strings.
	/// </summary>
	public abstract class BO01000New : DPBill, IPageUpDown,IDataLoad, IBillCommand
	{
        /// <summary>
        /// Null until New or a load runs, and set back to null when LoadFirst or LoadLast finds no
        /// data. Apart from _ApplyHeadXmlSchemaAndData, members assume it is set.
        /// </summary>
        protected BomEntity _bom;
        protected BomPropertyProxy _bomPropertyProxy;
        /// <summary>
        /// Cached proxy for the current component row; _CurrentCmpPropertyProxy replaces it
        /// whenever it no longer targets the current row's component or that component's part.
        /// </summary>
        protected ComponentPropertyProxy  __cmpPropertyProxy;
         
        /// <summary>
        /// -1 means no bill is shown. It is set from the loaded entity, from the id returned by a
        /// save, and through CurrentId.
        /// </summary>
        private int __currentId = -1;
        // routing of the bom parent: 0 indicates not exist; if >0, it is the routing id;
        // int.MinValue indicates not init.
        private int __pRoutingId = int.MinValue;
        /// <summary>
        /// Error data set from the last save that failed with a persistence error; read by
        /// GetCheckError and cleared by _ResetTempVriables at the start of most operations.
        /// </summary>
        private DataSet __errorDs;
        /// <summary>
        /// Denominator given to component rows at or past the end of the list. New and every load
        /// reset it to 1; DefaultQty changes it.
        /// </summary>
        private decimal __defaultBaseQtyD = 1;

        /// <summary>
        /// Names registered here are resolved by _helper in GetProperty and SetProperty; any other
        /// name falls through to the base class.
        /// </summary>
        protected PropertyObjectMapping _pn;
        /// <summary>
        /// Fetched from the application context once per instance and cast, so an object of another
        /// type makes construction throw InvalidCastException.
        /// </summary>
        protected IObjectPropertyHelper _helper = (IObjectPropertyHelper)AppContext.Instance.GetObject("ObjectPropertyHelper");

		/// <summary>
		/// Passes "BO" to the base class and builds the name map for programName. Names ending in
		/// "[]" are paired with paths holding a {0} placeholder for an item index.
		/// </summary>
		public BO01000New(string programName):base("BO")
		{
            _pn = new PropertyObjectMapping(programName);

            _pn.Add("InvCode", "_bomPropertyProxy.ProxyPart.InvCode", true, false);
            _pn.Add("InvAddCode", "_bomPropertyProxy.ProxyPart.InvAddCode", true, false);
            _pn.Add("InvName", "_bomPropertyProxy.ProxyPart.InvName", true, false);
            _pn.Add("BasEngineerFigNo", "_bomPropertyProxy.ProxyPart.BasEngineerFigNo", true, false);
            _pn.Add("InvStd", "_bomPropertyProxy.ProxyPart.InvStd", true, false);
            _pn.Add("InvUnit", "_bomPropertyProxy.ProxyPart.InvUnit", true, false);
            _pn.Add("BStrFreeItemDef[]", "_bomPropertyProxy.ProxyPart.BStrFree[{0}]", true, false);
            _pn.Add("InvFree[]", "_bomPropertyProxy.ProxyPart.InvStrFree[{0}]", true, false);
            _pn.Add("InvUserDefinedItem[]", "_bomPropertyProxy.ProxyPart.UserDefinedItem[{0}]", true, false);
            _pn.Add("Define[]", "_bom.UserDefinedItem[{0}]");
            _pn.Add("UserDefinedItem[]", "_bom.UserDefinedItem[{0}]");
            _pn.Add("InvUnitName", "_bomPropertyProxy.ProxyPart.InvUnitName", true, false);
            _pn.Add("CreateUser", "_bomPropertyProxy.ProxyCommonItem.CreateUser", true, false);
            _pn.Add("CreateDate", "_bomPropertyProxy.ProxyCommonItem.CreateDate", true, false);
            _pn.Add("ModifyUser", "_bomPropertyProxy.ProxyCommonItem.ModifyUser", true, false);
            _pn.Add("ModifyDate", "_bomPropertyProxy.ProxyCommonItem.ModifyDate", true, false);
            _pn.Add("CloseUser", "_bomPropertyProxy.BillAudit.CloseUser", true, false);
            _pn.Add("CloseDate", "_bomPropertyProxy.BillAudit.CloseDate", true, false);
            _pn.Add("CloseTime", "_bomPropertyProxy.BillAudit.CloseTime", true, false);
            _pn.Add("RelsUser", "_bomPropertyProxy.BillAudit.RelsUser", true, false);
            _pn.Add("RelsDate", "_bomPropertyProxy.BillAudit.RelsDate", true, false);
            _pn.Add("RelsTime", "_bomPropertyProxy.BillAudit.RelsTime", true, false);

            // Detail names start with __detailD and resolve through _CurrentCmpPropertyProxy or
            // _CurrentComponent, so they always act on the row given by _CurrentDetailPropertyRow.
            _pn.Add("__detailDInvCode", "_CurrentCmpPropertyProxy.ProxyPart.InvCode", true, false);
            _pn.Add("__detailDInvAddCode", "_CurrentCmpPropertyProxy.ProxyPart.InvAddCode", true, false);
            _pn.Add("__detailDInvFree[]", "_CurrentCmpPropertyProxy.ProxyPart.InvStrFree[{0}]", true, false);
            _pn.Add("__detailDInvDefine", "_CurrentCmpPropertyProxy.ProxyPart.UserDefinedItem[{0}]", true, false);
            _pn.Add("__detailDDefine", "_CurrentComponent.UserDefinedItem[{0}]");
            _pn.Add("__detailDBStrFree", "_CurrentCmpPropertyProxy.ProxyPart.BStrFree[{0}]", true, false);
            _pn.Add("__detailDInvName", "_CurrentCmpPropertyProxy.ProxyPart.InvName", true, false);
            _pn.Add("__detailDInvStd", "_CurrentCmpPropertyProxy.ProxyPart.InvStd", true, false);
            _pn.Add("__detailDBasEngineerFigNo", "_CurrentCmpPropertyProxy.ProxyPart.BasEngineerFigNo", true, false);
            _pn.Add("__detailDInvUnit", "_CurrentCmpPropertyProxy.ProxyPart.InvUnit", true, false);
            _pn.Add("__detailDInvUnitName", "_CurrentCmpPropertyProxy.ProxyPart.InvUnitName", true, false);
            _pn.Add("__detailDBaseQtyN", "_CurrentCmpPropertyProxy.BaseQtyN");
            _pn.Add("__detailDBaseQtyD", "_CurrentCmpPropertyProxy.BaseQtyD");
            _pn.Add("__detailDCompScrap", "_CurrentCmpPropertyProxy.CompScrap");
            _pn.Add("__detailDQty", "_CurrentCmpPropertyProxy.Qty", true, false);
            _pn.Add("__detailDGroupCode", "_CurrentCmpPropertyProxy.ProxyPart.GroupCode", true, false);
            _pn.Add("__detailDGroupName", "_CurrentCmpPropertyProxy.ProxyPart.GroupName", true, false);
            _pn.Add("__detailDGroupType", "_CurrentCmpPropertyProxy.ProxyPart.GroupType", true, false);
            _pn.Add("__detailDChangeRate", "_CurrentCmpPropertyProxy.ChangeRate");
            _pn.Add("__detailDAuxUnitCode", "_CurrentCmpPropertyProxy.AuxUnitCode");
            _pn.Add("__detailDAuxUnitName", "_CurrentCmpPropertyProxy.AuxUnitName", true, false);
            _pn.Add("__detailDAuxBaseQtyN", "_CurrentCmpPropertyProxy.AuxBaseQtyN");
            _pn.Add("__detailDAuxQty", "_CurrentCmpPropertyProxy.AuxQty", true, false);
            _pn.Add("__detailDSortSeq", "_CurrentCmpPropertyProxy.SortSeq");
            _pn.Add("__detailDOpSeq", "_CurrentCmpPropertyProxy.OpSeq");
            _pn.Add("__detailDInvCode", "_CurrentCmpPropertyProxy.ProxyPart.InvCode");
            _pn.Add("__detailDFVFlag", "_CurrentCmpPropertyProxy.FVFlag");
            _pn.Add("__detailDOffset", "_CurrentCmpPropertyProxy.Offset");
            _pn.Add("__detailDPlanRate", "_CurrentCmpPropertyProxy.PlanRate");
            _pn.Add("__detailDWhCode", "_CurrentCmpPropertyProxy.WhCode");
            _pn.Add("__detailDWhName", "_CurrentCmpPropertyProxy.WhName", true, false);
            _pn.Add("__detailDDeptCode", "_CurrentCmpPropertyProxy.DeptCode");
            _pn.Add("__detailDDeptName", "_CurrentCmpPropertyProxy.DeptName", true, false);

            _pn.Add("__detailDRemark", "_CurrentCmpPropertyProxy.Remark");
		}

		/// <summary>
		/// Read straight from the entity, so it needs a loaded or new bill.
		/// </summary>
		public int BomId 
		{
			get 
			{
                return _bom.BomId;
			}
		}

		public string PartId
		{
			get
			{
				return _bomPropertyProxy.ProxyPart.PartId;
			}
		}

        abstract public string BomType
        {get; set;}

		/// <summary>
		/// Same value as PartId, the part id held by the header proxy's part.
		/// </summary>
		public string ParentId
		{
			get
			{
				return PartId;
			}
		}
        #region BomHeader

        /// <summary>
		/// 工序路线Id
		/// </summary>
        public string PRoutingId 
		{
			// Lazy: the first read after a reset runs the routing lookup. For example, a lookup
			// that finds routing 57 returns "57", and one that finds none stores 0 and returns an
			// empty string.
			get
			{
                if ( __pRoutingId == int.MinValue)
                {
                    _GetSFCPRoutingInfo();
                }
                if( __pRoutingId == 0)
                {
                    return string.Empty;
                }
                return __pRoutingId.ToString();
			}
		}

		/// <summary>
		/// 母件损耗率
		/// </summary>
		public string ParentScrap
		{
			get
			{
                // A null scrap rate reads as an empty string rather than "0".
                return _bom.Bom.IsPropertyNull("ParentScrap") ? 
						string.Empty : _bom.Bom.ParentScrap.ToString();
			}
			set
			{
                // Throws CheckException when the parent part reference is invalid, before any
                // value is stored.
                _CheckBomParentPart();

						// if is null then default 0
						if (value.Length == 0)	value = "0";

                        // After the empty-to-"0" step, an input of "" stores 0m and "5" stores 5m.
                        _bom.Bom.ParentScrap = DataConvertor.ToDecimal(value);
			}
		}

				/// <summary>
		/// 版本号
		/// </summary>
		public string Version
		{
			get
			{
                // A null VersionInfo and a null Version field both read as an empty string.
                return (_bom.VersionInfo == null || _bom.VersionInfo.IsPropertyNull("Version")) ? 
						String.Empty : _bom.VersionInfo.Version.ToString();
			}
			set
			{
                // Silently ignored while VersionInfo is null. An empty string clears the field
                // instead of storing 0.
                if( _bom.VersionInfo == null ) return;

				if (value.Length == 0) 
				{
                    _bom.VersionInfo.SetPropertyNull("Version");	
				}
				else
				{	
                    _bom.VersionInfo.Version = DataConvertor.ToInt32(value);
				}
			}
		}

		/// <summary>
		/// 版本描述
		/// </summary>
		public string VersionDesc
		{
			get
			{
                return (_bom.VersionInfo == null || _bom.VersionInfo.IsPropertyNull("VersionDesc")) ? 
						String.Empty : _bom.VersionInfo.VersionDesc;
			}
			set
			{
                // Ignored while VersionInfo is null; an empty string clears the description.
                if (_bom.VersionInfo == null) return;

				if (value.Length == 0) 
				{
                    _bom.VersionInfo.SetPropertyNull("VersionDesc");	
				}
				else
				{	
                    _bom.VersionInfo.VersionDesc = value;
				}
			}
		}


		/// <summary>
		/// 版本生效日期
		/// </summary>
		public string VersionEffDate
		{
			get
			{
                // Only version BOMs with VersionInfo yield a date; every other bill reads as an
                // empty string.
                if (_bom.BomType == EnumBOMCatalogType.BomVersion && _bom.VersionInfo != null)
                {
                    if (_bom.VersionInfo.IsPropertyNull("VersionEffDate"))
                    {
                        // With VersionDateDup set, a null date stays null and reads as empty.
                        // Otherwise the read writes the default version date into the entity, so a
                        // getter changes the bill.
                        if (_bom.InstanceBom.Bom.VersionDateDup)
                        {
                            return string.Empty;
                        }
                        _bom.VersionInfo.VersionEffDate = MParameters.Instance.DefaultVersionDate;
                    }
                    // ToLongDateString formats by the current culture, so the text depends on the
                    // machine's settings.
                    return _bom.VersionInfo.VersionEffDate.ToLongDateString();
                }
                return string.Empty;
			}
			set
			{
                if( _bom.VersionInfo == null ) return;

				if (value.Length == 0) 
				{
                    // Clearing the date also clears the cached routing, and the next PRoutingId
                    // read looks it up again.
                    _bom.VersionInfo.SetPropertyNull("VersionEffDate");
                    _ResetSFCPRoutingInfo();    //default PRouting depend on the EffDate( is null imply the min date)
				}
				else
				{	
                    _bom.VersionInfo.VersionEffDate = DataConvertor.ToDateTime(value);
                    // The first check warning raised by the entity after the assignment becomes a
                    // plain Exception carrying the formatted resource text.
                    if (_bom.VersionInfo.CountOfCheckWarnnings > 0)
                    {
                        object[] warnnings = _bom.VersionInfo.GetCheckWarnnings(true);
                        CResource err = (CResource)warnnings[0];
                        throw new Exception(ResourceFormatter.Format(err));
                    }
                    // A valid date triggers an immediate routing lookup by that date.
                    _GetSFCPRoutingInfo();
				}
			}
		}

		/// <summary>
		/// 替代识别码
		/// </summary>
		public string IdentCode
		{
			get
			{
                return (_bom.SubstituteInfo == null || _bom.SubstituteInfo.IsPropertyNull("IdentCode")) ? 
						String.Empty : _bom.SubstituteInfo.IdentCode;
			}
			set
			{
                // Ignored while SubstituteInfo is null. Clearing the code resets the cached
                // routing, and a new code triggers an immediate lookup by that code.
                if( _bom.SubstituteInfo == null ) return;

				if (value.Length == 0) 
				{
                    _bom.SubstituteInfo.SetPropertyNull("IdentCode");	
                    _ResetSFCPRoutingInfo();    //default PRouting depend on the identCode
                }
				else
				{	
                    _bom.SubstituteInfo.IdentCode = value;
                    _GetSFCPRoutingInfo();
                }
			}
		}

		/// <summary>
		/// 替代识别码描述
		/// </summary>
		public string IdentDesc
		{
			get
			{
                return (_bom.SubstituteInfo == null || _bom.SubstituteInfo.IsPropertyNull("IdentDesc")) ? 
						String.Empty : _bom.SubstituteInfo.IdentDesc;
			}
			set
			{
                // Ignored while SubstituteInfo is null; an empty string clears the description.
                if( _bom.SubstituteInfo == null ) return;

				if (value.Length == 0) 
				{
                    _bom.SubstituteInfo.SetPropertyNull("IdentDesc");	
				}
				else
				{	
                    _bom.SubstituteInfo.IdentDesc = value;
				}
			}
		}

		/// <summary>
		/// 凭证模板
		/// </summary>
		public string  VoucherTemplateID
		{
			get
			{
                // Null-ness is tested on InstanceBom, while the value comes from
                // _bom.VoucherTemplateID.
                return _bom.InstanceBom.IsPropertyNull("VoucherTemplateID") ? 
						string.Empty : _bom.VoucherTemplateID.ToString();
			}
			set
			{
                // An empty string clears the template; any other text is parsed as an int by
                // DataConvertor.
                if (value.Length == 0)
                {
                    _bom.InstanceBom.SetPropertyNull("VoucherTemplateID");
                }
                else
                {
                    _bom.VoucherTemplateID = DataConvertor.ToInt32(value);
                }
			}
		}
	    /// <summary>
	    /// Kept only in this object, not in the entity. An empty string becomes "0", so "" stores
	    /// 0m and "2.5" stores 2.5m.
	    /// </summary>
	    public string DefaultQty
		{
			get
			{
                return __defaultBaseQtyD.ToString();
			}
			set
			{
                if (value.Length == 0) value = "0";
                __defaultBaseQtyD = DataConvertor.ToDecimal(value);
			}    
		}
        public string BomState
        {
            get
            {
                // Shown as display text; the setter maps that text back to the enum's integer
                // through the BomState display type and casts it.
                return _GetDisplayValue(_bom.BomState);
            }
            set
            {
                int id = _GetEnumValueFromDisplayValue(EnumDisplayType.BomState, value);
                _bom.BomState = (EnumBomState)id;
            }
        }

        /// <summary>
        /// Display-only header fields that subclasses may override.
        /// </summary>
        public virtual string ApplyCode
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string ApplySeq
        {
            get
            {
                return string.Empty;
            }
        }
        #endregion

        #region BomDetail

        protected string __detailDEffBegDate
        {
            get
            {
                // A null begin date is filled on read. A version BOM with a set effective date
                // takes that date, unless DateRangeDup is set, in which case it stays null and
                // reads as empty; every other case takes the minimum system date.
                if (_CurrentComponent.IsPropertyNull("EffBegDate"))
                {
                    if (_bom.BomType == EnumBOMCatalogType.BomVersion
                        && !_bom.VersionInfo.IsPropertyNull("VersionEffDate"))
                    {
                        if (_CurrentComponent.DateRangeDup)
                        {
                            return string.Empty;
                        }
                        _CurrentComponent.EffBegDate = _bom.VersionInfo.VersionEffDate;
                    }
                    else
                    {
                        _CurrentComponent.EffBegDate = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
                    }
                }
                
                return _CurrentCmpPropertyProxy.EffBegDate;
            }
            set
            {
                // The value is written through the proxy, then the component at
                // _CurrentDetailPropertyRow is checked. Its first warning is thrown as
                // CheckException with code -1011030.
                _CurrentCmpPropertyProxy.EffBegDate = value;

                if (_bom.Bom.Components[_CurrentDetailPropertyRow].CountOfCheckWarnnings > 0)
                {
                    object[] warnnings = _bom.Bom.Components[_CurrentDetailPropertyRow].GetCheckWarnnings(true);
                    CResource err = (CResource)warnnings[0];
                    throw new CheckException(-1011030, _bom, err);
                }
            }
        }

        protected string __detailDEffEndDate
        {
            get
            {
                // A null end date reads as empty when DateRangeDup is set; otherwise the read
                // stores the maximum system date.
                if (_CurrentComponent.IsPropertyNull("EffEndDate"))
                {
                    if (_CurrentComponent.DateRangeDup)
                    {
                        return string.Empty;
                    }
                    _CurrentComponent.EffEndDate = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
                }
                
                return _CurrentCmpPropertyProxy.EffEndDate;
            }
            set
            {
                // Same write-then-check order as the begin date, with the same CheckException
                // code.
                _CurrentCmpPropertyProxy.EffEndDate = value;

                if (_bom.Bom.Components[_CurrentDetailPropertyRow].CountOfCheckWarnnings > 0)
                {
                    object[] warnnings = _bom.Bom.Components[_CurrentDetailPropertyRow].GetCheckWarnnings(true);
                    CResource err = (CResource)warnnings[0];
                    throw new CheckException(-1011030, _bom, err);
                }
            }
        }

        /// <summary>
        /// Per-row flags whose text and parsing each subclass defines.
        /// </summary>
        abstract protected string __detailDWIPType{get;set;}
        abstract protected string __detailDByproductFlag{get;set;}
        abstract protected string __detailDProductType { get; set; }
        abstract protected string __detailDAccuCostFlag{get;set;}
        abstract protected string __detailDOptionalFlag { get; set; }
        abstract protected string __detailDMutexRule { get; set; }
        /// <summary>
        /// Substitute flag and date read as empty here unless a subclass overrides them.
        /// </summary>
        protected virtual string __detailDSubFlag
        {
            get
            {
                return string.Empty;
            }
        }

        protected virtual string __detailDSubDate
        {
            get
            {
                return string.Empty;
            }
        }
        #endregion
        #region BomAction
        protected override bool _ApplyHeadXmlSchemaAndData(IXmlDataCreator xml)
        {
            // Returns false when no bill is loaded, so no header data is written.
            if ( _bom == null){ return false;}

            xml.AddData("BomId", BomId.ToString());
            xml.AddData("BomType", BomType);
            // Reading PRoutingId here may run the routing lookup, and reading VersionEffDate below
            // may write a default date into the entity.
            xml.AddData("PRoutingId", PRoutingId);
            xml.AddData("ParentId", ParentId);
            _bomPropertyProxy.ProxyPart.AppendStandardXmlData(xml, false);
            xml.AddData("ParentScrap",           ParentScrap);  
            // Version fields are written only for version BOMs and identification fields only for
            // substitute BOMs; order BOMs get neither.
            if ( _bom.BomType == EnumBOMCatalogType.BomVersion)
            {
                xml.AddData("Version",           Version);
                xml.AddData("VersionDesc",       VersionDesc);
                xml.AddData("VersionEffDate",    VersionEffDate);
            }
            else if ( _bom.BomType == EnumBOMCatalogType.BomSubstitute)
            {
                xml.AddData("IdentCode",                   IdentCode);
                xml.AddData("IdentDesc",                   IdentDesc);
            }
            // A new proxy over _bom supplies the header user-defined items on each call.
            new MasterUserDefineItemPropertyProxy(_bom).AppendStandardXmlData(xml, false);
            xml.AddData("VoucherTemplateID", VoucherTemplateID);
            _bomPropertyProxy.ProxyCommonItem.AppendStandardXmlData(xml, false);
                    // logical display column
            xml.AddData("ApplyCode",                    ApplyCode);
            xml.AddData("ApplySeq",                    ApplySeq);
            xml.AddData("DefaultQty",             DefaultQty);
            xml.AddData("BomState", BomState);
            _bomPropertyProxy.ProxyBillAudit.AppendStandardXmlData(xml, false);

            return true;
        }
       protected override bool _AppendCurrentDetailDataXml(IXmlDataCreator xml)
        {
            // Writes the current row's component fields and then its user-defined items.
            // _CurrentComponent must be castable to IDocDetailUserDefinedItems.
            _CurrentCmpPropertyProxy.AppendStandardXmlData(xml, true);
            new DetailUserDefineItemPropertyProxy((IDocDetailUserDefinedItems)_CurrentComponent).AppendStandardXmlData(xml, true);
            return true;
        }
        public void New()
        {
            // Clears the error set, builds an empty data set through BomNewProcess and wraps it.
            // Audit defaults are applied before the proxy is built, and the bill enters Add mode
            // with routing not yet computed and a default quantity of 1.
            _ResetTempVriables();
            StandardBomDs bomEntDs = BomNewProcess.NewEmpty(this);
            _bom = new BomEntity(bomEntDs);
            __SetDefaultValue();
            _bomPropertyProxy = new BomPropertyProxy(_bom);

            _BillEditingMode = EnumBillEditingMode.Add;

            _ResetSFCPRoutingInfo();
            __defaultBaseQtyD = 1;
        }

        // this the created method after LoadById, Undo and so on
        private void __CreateBomEntity(StandardBomDs bomDs)
        {
            // A null data set keeps the previous _bom and CurrentId, but the mode still becomes
            // Browse and the routing is recomputed against the kept entity.
            if (bomDs != null)
            {
                //装载lookup参照时827上传的lookup参照数据
                BomBEReferenceDataUtils.LoadBOMReferenceData(bomDs);

                _bom = new BomEntity(bomDs);
                _bomPropertyProxy = new BomPropertyProxy(_bom);
                // CurrentId follows the loaded bill, which is the anchor for LoadPrev, LoadNext,
                // Undo, Delete and the state actions.
                CurrentId = _bom.BomId;
            }
            _BillEditingMode = EnumBillEditingMode.Browse;

            _GetSFCPRoutingInfo();
            __defaultBaseQtyD = 1;
        }

        public void LoadById(int id)
        {
            _ResetTempVriables();
            StandardBomDs bomEntDs;
            try
            {
                bomEntDs = BomBFDispatcher.BFStandardBom_LoadData("LoadById", id, this);
            }
            catch (UFArgumentException ufargexp)
            {
                // Argument errors from the dispatcher are rewrapped as runtime exceptions; every
                // other exception passes through unchanged.
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFStandardBom_LoadData!", ufargexp);
            }
            __CreateBomEntity(bomEntDs);
        }
        public void LoadFirst()
        {
            _ResetTempVriables();
            StandardBomDs bomEntDs;
            try
            {
                bomEntDs = BomBFDispatcher.BFStandardBom_LoadData("LoadFirst", -1, this);
            }
            catch (UFArgumentException ufargexp)
            {
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFStandardBom_LoadData!", ufargexp);
            }
            catch (UFNoDataException ufnodataexp)
            {
                // With no bill to show, the entity and CurrentId are cleared before the exception
                // is rethrown, so callers see an empty screen state.
                _bom = null;
                CurrentId = -1;
                throw  ufnodataexp;
            }
            __CreateBomEntity(bomEntDs);
        }
        public void LoadLast()
        {
            _ResetTempVriables();
            StandardBomDs bomEntDs;
            try
            {
                bomEntDs = BomBFDispatcher.BFStandardBom_LoadData("LoadLast", -1, this);
            }
            catch (UFArgumentException ufargexp)
            {
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFStandardBom_LoadData!", ufargexp);
            }
            catch (UFNoDataException ufnodataexp)
            {
                _bom = null;
                CurrentId = -1;
                throw ufnodataexp;
            }
            __CreateBomEntity(bomEntDs);
        }
        public void LoadPrev()
        {
            _ResetTempVriables();
            StandardBomDs bomEntDs;
            try
            {
                // Uses CurrentId as the anchor, so it depends on CurrentId matching the shown
                // bill.
                bomEntDs = BomBFDispatcher.BFStandardBom_LoadData("LoadPrev", CurrentId, this);
            }
            catch (UFArgumentException ufargexp)
            {
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFStandardBom_LoadData!", ufargexp);
            }
            __CreateBomEntity(bomEntDs);
        }
        public void LoadNext()
        {
            _ResetTempVriables();
            StandardBomDs bomEntDs;
            try
            {
                bomEntDs = BomBFDispatcher.BFStandardBom_LoadData("LoadNext", CurrentId, this);
            }
            catch (UFArgumentException ufargexp)
            {
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFStandardBom_LoadData!", ufargexp);
            }
            __CreateBomEntity(bomEntDs);
        }

        public void Edit()
        {
            // Only changes the mode; the entity is edited in place by the property setters.
            _BillEditingMode = EnumBillEditingMode.Modify;
        }
        public void Delete()
        {
            // The data set is taken before the instance is marked deleted, and that same set is
            // then saved.
            StandardBomDs bomEntDs = (StandardBomDs)_bom.InstanceBom.DataObject;
            _bom.InstanceBom.Delete();
            // Version BOMs go to the standard save, substitute BOMs to the substitute save, and
            // any other type to the order save.
            if (_bom.BomType == EnumBOMCatalogType.BomVersion)
            {
                BomBFDispatcher.BFStandardBom_Save(bomEntDs, this);
            }
            else if (_bom.BomType == EnumBOMCatalogType.BomSubstitute)
            {
                BomBFDispatcher.BFSubstituteBom_Save(bomEntDs, this);
            }
            else
            {
                 BomBFDispatcher.BFOrderBom_Save(bomEntDs, this);
            }
            _BillEditingMode = EnumBillEditingMode.Browse;
            // Reloads by CurrentId, which this method leaves unchanged.
            LoadById(CurrentId);            
        }

        public void Undo()
        {
            // Discards unsaved edits by reloading CurrentId from the store.
            _ResetTempVriables();
            StandardBomDs bomEntDs;
            try
            {
                bomEntDs = BomBFDispatcher.BFStandardBom_LoadData("LoadById", CurrentId, this);
            }
            catch (UFArgumentException ufargexp)
            {
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFStandardBom_LoadData!", ufargexp);
            }
            __CreateBomEntity(bomEntDs);
        }
        /// <summary>
        /// 导入共用组件时调用
        /// </summary>
        /// <returns>保存成功返回1， 节点检查错误返回0， 逻辑检查错误返回-1.</returns>
        public int  SaveByImport()
        {
            // Runs the same save path as Save.
            return __Save(false);
        }
        private int __Save(bool withReLoad)
        {
            _ResetTempVriables();
            StandardBomDs bomEntDs;
            try
            {

                // A blank bill or a data set without changes returns 0 and saves nothing.
                if (_bom.InstanceBom.IsBlank())
                {
                    return 0;
                }

                bomEntDs = (StandardBomDs)_bom.InstanceBom.DataObject;
                
                if (!bomEntDs.HasChanges()) //数据没有变化
                {
                    return 0;
                }

                // Only NullReferenceException is caught here, for example when _bom is null.
                // Failures from CheckStructureIntegrity or Pack propagate to the caller.
                _bom.InstanceBom.CheckStructureIntegrity();

                //pack operation also change the modify state
                ((BusinessRowItem)_bom.InstanceBom).Pack();
            }
            catch (NullReferenceException nullError)
            {
                throw new UFRunTimeException("the bom entity object is null", nullError);
            }


            // check component eff date overlap!
            _bom.Bom.Components.CheckComponentEffDateOverlap();

            try
            {
                CResource errors = null;
                System.Collections.ArrayList multiBomWarnings = null;            
                // Version and substitute saves report one CResource through errors, while order
                // saves report a list through multiBomWarnings. Only the matching variable can
                // become non-null.
                if (_bom.BomType == EnumBOMCatalogType.BomVersion)
                {
                    // The returned id replaces __currentId, so the reload at the end shows the
                    // saved bill.
                    __currentId = BomBFDispatcher.BFStandardBom_Save(bomEntDs, this,out errors);
                }
                else if (_bom.BomType == EnumBOMCatalogType.BomSubstitute)
                {
                    __currentId = BomBFDispatcher.BFSubstituteBom_Save(bomEntDs, this,out errors);
                }
                else
                {
                    __currentId = BomBFDispatcher.BFOrderBom_Save(bomEntDs, this, out multiBomWarnings);
                }

                //有错误返回时，不影响错误的显示
                if(errors != null)
                {
                    _PushWarnings(new object[] { errors });
                }

                //多BOM校验返回时，不影响错误的显示
                if ( multiBomWarnings != null)
                {
                    _PushWarnings((CResource[])multiBomWarnings.ToArray(typeof(CResource)));
                }
            }
            catch (WELNORENPersistenceError e)
            {
                // __errorDs was cleared at the top of this method, so GetCheckError returns only
                // this save's errors. Returning -1 skips the reload and leaves the edits in place.
                __errorDs = e.ErrorDataSet;
                return -1;
            }
            LoadById(__currentId);
            return 1;
        }
        public int Save()
        {
            return __Save(true);
        }
        public override void  GetCheckError(out DataSet errorDataSet, out CResource errorDesc)
        {
            // Null when no save has failed since the last reset; the description is always the
            // same fixed resource.
            errorDataSet = __errorDs;
            errorDesc = CResource.CreateResource("U8.WELNOREN.CheckLogic.BOMLogic.Error");
        }
        public void DeleteDetail(int row)
        {
            _ResetTempVriables();
            // Removes the row from the component container. A bill in Add mode stays in Add mode;
            // any other mode becomes Modify.
            IBusinessRowItemContainer containerOBj = _bom.Bom.Components;
            containerOBj.Remove(row);
            if (_BillEditingMode != EnumBillEditingMode.Add)
                _BillEditingMode = EnumBillEditingMode.Modify;
        }
        public override Hashtable GetEntryData(string entryType, int row)
        {
            _ResetTempVriables();
            Hashtable returnData = new Hashtable();
            try
            {
                switch (entryType)
                {
                   // Items added to returnData before a failed check are lost, because the
                   // exception replaces the return.
                   case "CommonBom":     // 使用该数据的（共用BOM）子表部分已删除
                        returnData.Add("BomId", BomId);
                       returnData.Add("BomEntity", _bom);
                       if (!BomBFDispatcher.BFBom_IsBomIdExist(BomId, this))
                       {
                           throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011092"));
                        }
                       // Asks for version BOMs of the same parent in the Audit, Abate or 0 states;
                       // an empty result throws.
                       int[] ints = BomBFDispatcher.BFBom_GetBomIdsByPartIdStatus(_bom.Bom.ParentId, new int[3] { (int)EnumBomState.Audit, (int)EnumBomState.Abate, 0 }, EnumBOMCatalogType.BomVersion, this);
                        if (ints.Length < 1)
                        {
                            throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020021"));
                        }
                        break;
                    case "ComponentSubstitute":
                        Component currentComponent = _bom.Bom.Components[row];
                        // Substitution needs both a parent id and a component id. The parent must
                        // be neither PTO nor an option class, and the component must not be a
                        // byproduct by flag or by WIP type.
                        if (_bom.Bom.IsPropertyNull("ParentId") || currentComponent.IsPropertyNull("ComponentId"))
                        {
                            throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011061"));
                        }

                        PartAttribute currentInvAttrItem = _bom.Bom.Parent.Inventory.InvAttr;
                        if (currentInvAttrItem.IsPto || currentInvAttrItem.IsOptionClass)
                        {
                            throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011098"));
                        }
                        if (currentComponent.ByproductFlag || currentComponent.ComponentOpt.WIPType == EnumWIPType.WIPTypeByproduct)
                        {
                            throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011015"));
                        }

                        returnData.Add("BomEntity", _bom);
                        returnData.Add("BomComponent", _bom.Bom.Components[row]);
                        returnData.Add("Row", row);

                        break;
                    default:
                        returnData.Add("BomEntity", _bom);
                        returnData.Add("BomComponent", _bom.Bom.Components[row]);
                        returnData.Add("Row", row);
                        break;
                }
            }
            catch (NullReferenceException nullexp)
            {
                // Any null reference in these branches, such as a missing _bom, is rewrapped as a
                // runtime exception.
                throw new UFRunTimeException("The bom entity object is null", nullexp);
            }

            return returnData;
        }
        public override void GetEntryReturnData(object data)
        {
            _ResetTempVriables();
            Hashtable inData = (Hashtable)data;
            // CommonBom returns change nothing here.
            if ((string)inData["EntryType"] == "CommonBom")
            {
                return;
            }
            
            bool closeType = (bool)inData["CloseType"];
            Hashtable returnData = (Hashtable)inData["Data"];

            // When CloseType is false, the entity is rebuilt from the returned "EntityDataSet";
            // when it is true, the bill is left as it was. The stale component proxy is replaced
            // on next use, because _CurrentCmpPropertyProxy compares targets.
            if (!closeType)
            {
                StandardBomDs ds;
                string entryType = (string)inData["EntryType"];
                switch (entryType)
                {
                    default:
                        ds = (StandardBomDs)returnData["EntityDataSet"];
                        _bom = new BomEntity(ds);
                        _bomPropertyProxy = new BomPropertyProxy(_bom);
                        break;
                }
            }
        }

        // return enum reqiuredEntryData
        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                return EnumRequirmentOfEntryData.NotRequired;
            }
        }
        #endregion

		#region IDataLoad Members
		void IDataLoad.LoadById(object Id)
		{	
			// Unboxes the id, so any value that is not a boxed int throws InvalidCastException.
			LoadById((int)Id);
		}
		public int CurrentId 
		{
			get
			{
				return __currentId;
			}
			set
			{
				__currentId = value;
			}
		}
		object IDataLoad.CurrentId 
		{
			get
			{
				return CurrentId;
			}
			set
			{
				// Unboxes the same way as IDataLoad.LoadById.
				CurrentId = (int)value;
			}
		}
		public IDataLoad DataLoader 
		{
			get
			{
				// The bill loads itself, so paging and id loads act on this instance.
				return this;
			}
		}

		#endregion
        public bool CanBomCopy()
        {
            return BomCopyProcess.CanBomCopy(_bom);

        }
        public void BomCopy(int bomId,bool append)
        {
            _ResetTempVriables();
            // _bom is passed by ref, so the copy process may replace the entity object itself.
            BomCopyProcess.BomCopy(ref _bom, bomId, append,this);
        }

        /// <summary>
        /// 得到SFCR的标准OPRouting，self.pRoutingId ,没有__pRoutingId的属性属性求取
        /// </summary>
        protected void _GetSFCPRoutingInfo()
        {
            int routingId = int.MinValue;

            // Starts from the reset state and leaves 0 when there is no parent id or no lookup
            // applies.
            _ResetSFCPRoutingInfo();

            if (!_bom.Bom.IsPropertyNull("ParentId"))
            {
                if (_bom.BomType == EnumBOMCatalogType.BomVersion
                    && !_bom.VersionInfo.IsPropertyNull("VersionEffDate"))
                {
                    // Version BOMs with an effective date use the standard routing valid at that
                    // date.
                    routingId = SFBFDispatcher.BFStdPRouting_GetIdByDate(_bom.Bom.ParentId, _bom.VersionInfo.VersionEffDate, this);
                }
                else if (_bom.BomType == EnumBOMCatalogType.BomSubstitute
                    && !_bom.SubstituteInfo.IsPropertyNull("IdentCode")
                    )
                {
                    routingId = SFBFDispatcher.BFSubPRouting_GetIdByIdentCode(_bom.Bom.ParentId, _bom.SubstituteInfo.IdentCode, this);
                    // When no substitute routing matches the identification code (a result below
                    // 1), the lookup falls back to the standard routing at the current system
                    // date.
                    if (routingId < 1)
                    {
                        routingId = SFBFDispatcher.BFStdPRouting_GetIdByDate(_bom.Bom.ParentId, CommonBFDispatcher.BFSystem_GetSystemDate(this), this);
                    }
                }
            }
            // Any result of 0 or less is stored as 0. For example, substitute lookup 0 with
            // fallback 12 stores 12, and both 0 store 0, which PRoutingId shows as empty.
            if (routingId > 0)
            {
                __pRoutingId = routingId;
            }
            else
            {
                __pRoutingId = 0;
            }
        }
        protected void _ResetSFCPRoutingInfo()
        {
            // int.MinValue marks the routing as not yet computed, so the next PRoutingId read
            // looks it up again.
            __pRoutingId = int.MinValue;
        }
        #region Bom CheckStruct

        protected void _CheckComponentPart()
        {
            // Throws CheckException against the current component when its part reference is
            // invalid.
            if (PartRef.Instance.IsInvalidRefItem(_CurrentComponent.ComponentPart))
            {
                CheckException exp = new CheckException(_CurrentComponent, CResource.CreateResource("U8.BOM.1011083"));
                throw exp;
            }
        }
        protected void _CheckBomParentPart()
        {
            // Throws CheckException against the header when the parent part reference is invalid.
            if (PartRef.Instance.IsInvalidRefItem(_bom.Bom.Parent))
            {
                CheckException exp = new CheckException(_bom.Bom, CResource.CreateResource("U8.BOM.1011084"));
                throw exp;
            }
        }
        #endregion

        protected override int _DetailCount
        {
            get
            {
                return _bom.Bom.Components.Count;
            }
        }
        /// <summary>
        /// just for string to match the datagrid!
        /// </summary>
        protected Component _CurrentComponent
        {
            get
            {
                Component cmpItem;
                // if create new Component, make sure the BaseQtyD is the defaultBaseQtyD
                if (_CurrentDetailPropertyRow >= _bom.Bom.Components.Count)
                {
                    cmpItem = _bom.Bom.Components[_CurrentDetailPropertyRow];
                    cmpItem.ComponentQty.BaseQtyD = __defaultBaseQtyD;
                }
                else
                {
                    cmpItem = _bom.Bom.Components[_CurrentDetailPropertyRow];
                }
                return cmpItem;
            }
        }

        protected void _ResetTempVriables()
        {
            // Only the error set is cleared; the routing cache and the default quantity are reset
            // elsewhere.
            __errorDs = null;
        }

        #region   Bom StateAction
        public void StateAuditing()
        {
            // Each state action hands the entity to BomStateProcess and then reloads CurrentId, so
            // the screen shows the stored state.
            BomStateProcess.StateAuditing(_bom, this);
            LoadById(CurrentId);
        }
        public void StateUnauditing()
        {          
            BomStateProcess.StateUnauditing(_bom, this);
            LoadById(CurrentId);  
        }
        public void StateUnabate()
        {
            BomStateProcess.StateUnabate(_bom, this);
            LoadById(CurrentId);  
        }
        public void StateDisuse()
        {
            BomStateProcess.StateDisuse(_bom, this);
            LoadById(CurrentId);  
        }
        #endregion
        public ComponentPropertyProxy _CurrentCmpPropertyProxy
        {
            get
            {
                // The proxy is rebuilt when none exists, when the row moved to another component,
                // or when the component's part object changed. _CurrentComponent is evaluated up
                // to three times here.
                if (__cmpPropertyProxy == null
                    || !__cmpPropertyProxy.SameTargetInstance(_CurrentComponent)
                    || !__cmpPropertyProxy.ProxyPart.SameTargetInstance(_CurrentComponent.ComponentPart)
                    )
                {
                    __cmpPropertyProxy = new ComponentPropertyProxy(_CurrentComponent);
                }
                return __cmpPropertyProxy;
            }
        }

        protected void _SetBomParentId(string invCode, string[] freeItem)
        {
            // Updates the entity and then the proxy. Warnings are pushed for display rather than
            // thrown, unlike the date setters.
            _bom.Bom.SetPartId(invCode, freeItem);
            _bomPropertyProxy.SetParentId(invCode, freeItem);
            if (_bom.Bom.CountOfCheckWarnnings > 0)
            {
                object[] warnings = _bom.Bom.GetCheckWarnnings(true);
                _PushWarnings(warnings);
            }
        }

        protected void _SetBomComponentId(string invCode, string[] freeItem)
        {
            // Sets the part on the current component and its proxy without checking for warnings.
            _CurrentComponent.SetPartId(invCode, freeItem);
            _CurrentCmpPropertyProxy.SetComponentId(invCode, freeItem);
        }

        private void __SetDefaultValue()
        {
            // Audited bills copy the creator, date and time into the close fields, and abated
            // bills copy them into the release fields. Other states are left untouched.
            switch (_bom.BomState)
            {
                case EnumBomState.BomAudit:
                    _bom.BillAudit.CloseUser = _bom.CommonItem.CreateUser;
                    _bom.BillAudit.CloseDate = _bom.CommonItem.CreateDate;
                    _bom.BillAudit.CloseTime = _bom.CommonItem.CreateTime;
                    break;
                case EnumBomState.BomAbate:
                    _bom.BillAudit.RelsUser = _bom.CommonItem.CreateUser;
                    _bom.BillAudit.RelsDate = _bom.CommonItem.CreateDate;
                    _bom.BillAudit.RelsTime = _bom.CommonItem.CreateTime;
                    break;
            }
        }

        #region IPgExtendMethods 成员


        override public string GetProperty(string pn)
        {
            if (_pn.Exist(pn))
            {
                // The helper's result is converted with ToString, so a null result throws
                // NullReferenceException.
                return _helper.GetProperty(this, pn).ToString();
            }
            else
            {
                return base.GetProperty(pn);
            }
        }

        override public void SetProperty(string pn, string data)
        {
            // Mapped names are written through the helper; the text is passed on as given.
            if (_pn.Exist(pn))
            {
                _helper.SetProperty(this, pn, data);
            }
            else
            {
                base.SetProperty(pn, data);
            }
        }

        #endregion
    }
}
