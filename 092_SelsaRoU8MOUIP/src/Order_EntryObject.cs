/*
 * Turns one loaded production order and its current detail row into display strings, then packs
 * them into a single XML data row for the head schema. The display properties, except MoCode and
 * IsOpSchedule, read _orderDetail. They typically return an empty string when IsPropertyNull
 * reports the field unset; otherwise they format the value or pass it through _GetDisplayValue.
 * _ApplyHeadXmlSchemaAndData calls these properties in a fixed order and lets a subclass add
 * fields through _AppendCurrentHeadDataXmlEx. A subclass's LoadById must fill _mom and
 * _orderDetail before the XML is built, because the properties dereference them directly.
 */
using System;
using System.Collections;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BR;
namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    /// MO_coordinate表现对象基类。
    /// 对象以主键Id加载。
    /// </summary>
    public abstract class Order_EntryObject : MOBillUIPBase,
        SelsaRo.U8.WELNOREN.DP.IDataLoad
    {
        #region 加载参数

        /// <summary>
        /// 加载单据。
        /// </summary>
        /// <param name="Id">Id</param>
        public abstract void LoadById(object Id);

        /// <summary>
        /// Explicit IDataLoad entry point. The (int) cast unboxes Id, so anything other than a
        /// boxed int throws InvalidCastException and null throws NullReferenceException. The int is
        /// then boxed again for the abstract LoadById(object).
        /// </summary>
        void IDataLoad.LoadById(object Id)
        {
            LoadById((int)Id);
        }

        /// <summary>
        /// Holds -1 until an id is assigned through CurrentId or through the IDataLoad property.
        /// </summary>
        protected int __currentId = -1;

        /// <summary>
        /// CurrentId
        /// </summary>
        public int CurrentId
        {
            get { return __currentId; }
            set { __currentId = value; }
        }

        #endregion


        #region 内置参数

        /// <summary>
        /// 当前主表实体。
        /// </summary>
        protected IOrder _mom = null;

        /// <summary>
        /// 当前数据实体
        /// </summary>
        protected IOrderDetail _orderDetail = null;

        /// <summary>
        /// 当前从表实体
        /// </summary>
        protected IOrderDetail _CurrentOrderDetail
        {
            get
            {
                return _orderDetail;
            }
            set
            {
                _orderDetail = value;
            }
        }
        /// <summary>
        /// 当前主表实体
        /// </summary>
        protected IOrder _CurrentOrder
        {
            get
            {
                return _mom;
            }
        }
        #endregion
        #region 内置参数

        protected OrderUIPBase __parentUIP = null;

        protected ArrayList __moAllocateSubsLoaded = new ArrayList();


        protected string __guid = string.Empty;

        #endregion

        #region 属性赋值

        #region 表头属性

        /// <summary>
        /// IDataLoad view of CurrentId. The setter unboxes, so a value that is not a boxed int
        /// throws instead of being converted.
        /// </summary>
        object IDataLoad.CurrentId
        {
            get
            {
                return this.CurrentId;
            }
            set
            {
                this.CurrentId = (int)value;
            }
        }

        /// <summary>
        /// MoCode
        /// </summary>
        public string MoCode
        {
            get
            {
                // MoCode is the one field taken from the order entity _mom; the remaining fields
                // read the current detail row.
                return
                  this._mom.IsPropertyNull("MoCode") ? string.Empty
                  : _mom.MoCode;
            }
        }
        /// <summary>
        /// SortSeq
        /// </summary>
        public string SortSeq
        {
            get
            {
                return
                   this._orderDetail.IsPropertyNull("SortSeq") ? string.Empty
                   : _orderDetail.SortSeq.ToString();
            }
        }
        /// <summary>
        /// MoClass
        /// </summary>
        public string MoClass
        {
            get
            {
                // Enum-like fields go through _GetDisplayValue to turn the stored value into
                // display text, while plain code fields are returned as stored.
                return
                    this._orderDetail.IsPropertyNull("MoClass") ? string.Empty
                    : _GetDisplayValue(_orderDetail.MoClass);
            }
        }
        /// <summary>
        /// InvCode
        /// </summary>
        public string InvCode
        {
            get
            {
                return
                     this._orderDetail.IsPropertyNull("InvCode") ? string.Empty
                     : _orderDetail.InvCode;
            }
        }

        /// <summary>
        /// 获取单个明细自定义项
        /// </summary>
        public string GetDefineProperty(int index)
        {
            // The index goes unchanged to UserDefinedItem, so callers use the collection's own
            // numbering; _ApplyHeadXmlSchemaAndData asks for 22 to 37.
            return _orderDetail.UserDefinedItem[index].ToString();
        }

        /// <summary>
        /// 获取单个存货档案自定义项
        /// </summary>
        public string GetInvDefineProperty(int index)
        {
            // Reads through the detail's Inventory reference with no InvCode test, unlike InvName
            // and the properties next to it.
            return _orderDetail.Inventory.InvDefined[index].ToString();
        }

        /// <summary>
        /// 获取存货档案单个特征值
        /// </summary>
        public string GetInvFreeProperty(int index)
        {
            // The FreeItems entry is returned as it is, with no ToString call, unlike the two
            // other indexed getters.
            return _orderDetail.FreeItems[index];
        }

        /// <summary>
        /// InvName
        /// </summary>
        public string InvName
        {
            get
            {
                // The InvCode null test protects the Inventory reference: with no code set, the
                // name is never looked up. InvStd, InvAddCode and InvUnit use the same test.
                return
                     this._orderDetail.IsPropertyNull("InvCode") ? string.Empty
                     : _orderDetail.Inventory.InvName;
            }
        }
        /// <summary>
        /// InvStd
        /// </summary>
        public string InvStd
        {
            get
            {
                return
                      this._orderDetail.IsPropertyNull("InvCode") ? string.Empty
                      : _orderDetail.Inventory.InvStd;
            }
        }
        /// <summary>
        /// BasEngineerFigNo
        /// </summary>
        public string BasEngineerFigNo
        {
            get
            {
                // Both tests are needed. PartId protects the Part reference, and the second test
                // checks the field on the part itself; if either is unset the result is an empty
                // string.
                return
                   (!this._orderDetail.IsPropertyNull("PartId") && !this._orderDetail.Part.IsPropertyNull("BasEngineerFigNo")) ? _orderDetail.Part.BasEngineerFigNo
                   : string.Empty;
            }
        }
        /// <summary>
        /// InvAddCode
        /// </summary>
        public string InvAddCode
        {
            get
            {
                return this._orderDetail.IsPropertyNull("InvCode") ? string.Empty
                      : this._orderDetail.Inventory.InvAddCode;
            }
        }

        public string InvUnit
        {
            get
            {
                // The unit name comes two references deep, from the inventory's ComMetricUnit
                // record.
                return this._orderDetail.IsPropertyNull("InvCode") ? string.Empty
                        : this._orderDetail.Inventory.ComMetricUnit.UnitName;
            }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get
            {
                return
                    this._orderDetail.IsPropertyNull("Status") ? string.Empty
                    : _GetDisplayValue(_orderDetail.Status);
            }

        }

        /// <summary>
        /// 计划生产量
        /// </summary>
        public string Qty
        {
            get
            {
                // Quantities live on the QtyInfo sub-object, so the null test runs there and not
                // on the detail row. Qty, AuxQty and ChangeRate all follow this pattern.
                return
                  this._orderDetail.QtyInfo.IsPropertyNull("Qty") ? string.Empty
                  : this._orderDetail.QtyInfo.Qty.ToString();
            }
        }

        /// <summary>
        /// 辅计划生产量
        /// </summary>
        public string AuxQty
        {
            get
            {
                return
                  this._orderDetail.QtyInfo.IsPropertyNull("AuxQty") ? string.Empty
                  : this._orderDetail.QtyInfo.AuxQty.ToString();
            }
        }

        /// <summary>
        /// 换算率
        /// </summary>
        public string ChangeRate
        {
            get
            {
                return
                  this._orderDetail.QtyInfo.IsPropertyNull("ChangeRate") ? string.Empty
                  : this._orderDetail.QtyInfo.ChangeRate.ToString();
            }
        }


        /// <summary>
        /// 辅计量单位名称
        /// </summary>
        public string AuxUnitName
        {
            get
            {
                // Tests AuxUnitCode, then reads the name from the AuxUnit reference.
                return
                  this._orderDetail.IsPropertyNull("AuxUnitCode") ? string.Empty
                  : this._orderDetail.AuxUnit.UnitName;
            }
        }

        /// <summary>
        /// 业务类型
        /// </summary>
        public string SoType
        {
            get
            {
                return
                  this._orderDetail.IsPropertyNull("SoType") ? string.Empty
                  : _GetDisplayValue(_orderDetail.SoType);
            }
        }

        /// <summary>
        /// 销售单号
        /// </summary>
        public string SoCode
        {
            get
            {
                return
                  this._orderDetail.IsPropertyNull("SoCode") ? string.Empty
                  : this._orderDetail.SoCode;
            }
        }
        /// <summary>
        /// SoSeq
        /// </summary>
        public string SoSeq
        {
            get
            {
                return
                   this._orderDetail.IsPropertyNull("SoSeq") ? string.Empty
                   : _orderDetail.SoSeq.ToString();
            }
        }
        /// <summary>
        /// SoDId
        /// </summary>
        public string SoDId
        {
            get
            {
                return
                   this._orderDetail.IsPropertyNull("SoDId") ? string.Empty
                   : _orderDetail.SoDId.ToString();
            }
        }

        /// <summary>
        /// 物料清单类型
        /// </summary>
        public string BomType
        {
            get
            {
                // Three outcomes. BomId unset or 0 gives the display text of
                // EnumBOMCatalogType.BOM without touching the BOM. A BOM accepted by IsValidBom
                // gives the text for its own BomType via Convert.ToInt16 and an enum cast. Any
                // other BOM falls back to the BOM text.
                return
                  this._orderDetail.IsPropertyNull("BomId") || this._orderDetail.BomId == 0 ? _GetDisplayValue(EnumBOMCatalogType.BOM)
                  : BASBEValidater.IsValidBom(_orderDetail.bom)
                      ? _GetDisplayValue((EnumBOMCatalogType)Convert.ToInt16(_orderDetail.bom.BomType))
                      : _GetDisplayValue(EnumBOMCatalogType.BOM);
            }
        }

        /// <summary>
        /// Id of the entity held in __bom. -1 matches no loaded id, so the first read with a
        /// non-zero BomId always loads.
        /// </summary>
        private int __bomid = -1;

        private BomEntity __bom = null;

        /// <summary>
        /// Lazily loads a BomEntity for the detail's BomId and caches it per id. Unset or 0 returns
        /// null, and an id that BOMExecutor reports missing also returns null. For example, reading
        /// with BomId 57 twice loads once; switching to 58 loads again and replaces the cached
        /// entity.
        /// </summary>
        private BomEntity bom
        {
            get
            {
                if (this._orderDetail.IsPropertyNull("BomId") || this._orderDetail.BomId == 0)
                {
                    return null;
                }
                int current = this._orderDetail.BomId;
                if (current != this.__bomid)
                {
                    // A missing id returns before __bomid or __bom change, so the same id is
                    // checked again on the next read.
                    if (!BOMExecutor.BFBom_IsBomIdExist(current, this)) return null;
                    StandardBomDs ds = BOMExecutor.BFStandardBom_LoadData("LoadById", current, this);
                    // Id and entity are updated together, so __bom always belongs to __bomid.
                    this.__bomid = current;
                    this.__bom = new BomEntity(ds);
                }
                return this.__bom;
            }
        }
        /// <summary>
        /// 物料清单版本
        /// </summary>
        public string BomVersion
        {
            get
            {
                // Version fields are filled only when the BOM type converts to 1, and identity
                // fields only when it converts to 2. A BOM of type 2 therefore yields empty
                // BomVersion, BomVersionDesc and BomVersionDate but a filled BomIdentCode.
                return
                     BASBEValidater.IsValidBom(_orderDetail.bom) && Convert.ToInt16(_orderDetail.bom.BomType) == 1 ? _orderDetail.bom.Version.ToString()
                     : string.Empty;
            }
        }

        /// <summary>
        /// 物料清单版本生效日
        /// </summary>
        public string BomVersionDate
        {
            get
            {
                // ToLongDateString uses the current culture's long date pattern, so the text
                // differs between locales.
                return
                    BASBEValidater.IsValidBom(_orderDetail.bom) && Convert.ToInt16(_orderDetail.bom.BomType) == 1 ? _orderDetail.bom.VersionEffDate.ToLongDateString()
                    : string.Empty;
            }
        }

        /// <summary>
        /// 物料清单版本说明
        /// </summary>
        public string BomVersionDesc
        {
            get
            {
                return
                     BASBEValidater.IsValidBom(_orderDetail.bom) && Convert.ToInt16(_orderDetail.bom.BomType) == 1 ? _orderDetail.bom.VersionDesc
                     : string.Empty;
            }
        }
        /// <summary>
        /// 物料清单标识代码
        /// </summary>
        public string BomIdentCode
        {
            get
            {
                return
                     BASBEValidater.IsValidBom(_orderDetail.bom) && Convert.ToInt16(_orderDetail.bom.BomType) == 2 ? _orderDetail.bom.IdentCode
                     : string.Empty;
            }
        }

        /// <summary>
        /// 物料清单标识说明
        /// </summary>
        public string BomIdentDesc
        {
            get
            {
                return
                    BASBEValidater.IsValidBom(_orderDetail.bom) && Convert.ToInt16(_orderDetail.bom.BomType) == 2 ? _orderDetail.bom.IdentDesc
                    : string.Empty;
            }
        }

        /// <summary>
        /// 工艺路线类型标识
        /// </summary>
        public string RoutingType
        {
            get
            {
                // Same three-way choice as BomType. An unset or 0 RoutingId, or a routing rejected
                // by IsValidRouting, shows the EnumPRoutingCatalogType.PRouting text; a valid
                // routing shows its RoutingType cast to EnumRountingType.
                return
                  this._orderDetail.IsPropertyNull("RoutingId") || this._orderDetail.RoutingId == 0 ? _GetDisplayValue(EnumPRoutingCatalogType.PRouting)
                  : BASBEValidater.IsValidRouting(_orderDetail.prouting)
                      ? _GetDisplayValue((EnumRountingType)Convert.ToInt16(_orderDetail.prouting.RoutingType))
                      : _GetDisplayValue(EnumPRoutingCatalogType.PRouting);
            }
        }

        /// <summary>
        /// -1 forces a load on the first read with a non-zero RoutingId.
        /// </summary>
        private int __routingid = -1;

        private PRoutingEntity __routing = null;

        /// <summary>
        /// Routing cache with the same pattern as bom. It returns null for unset, 0 or nonexistent
        /// ids, and rebuilds the entity from a PRoutingDs only when RoutingId differs from the
        /// cached id.
        /// </summary>
        private PRoutingEntity prouting
        {
            get
            {
                if (this._orderDetail.IsPropertyNull("RoutingId") || this._orderDetail.RoutingId == 0)
                {
                    return null;
                }
                int current = this._orderDetail.RoutingId;
                if (this.__routingid != current)
                {
                    // A missing routing id returns before the cached id or entity change.
                    if (!SFExecutor.BFPRouting_IsPRoutingIdExist(current, this)) return null;
                    SelsaRo.U8.WELNOREN.DOSchema.SF.PRoutingDs ds = SFExecutor.BFPRouting_LoadById(current, this);
                    // Here the entity is assigned before the id; both change before the getter
                    // returns, so they stay paired.
                    this.__routing = new PRoutingEntity(ds);
                    this.__routingid = current;
                }
                return this.__routing;
            }
        }
        /// <summary>
        /// 工艺路线版本
        /// </summary>
        public string RoutingVersion
        {
            get
            {
                // Routing version fields use type 1 and identity fields use type 2, mirroring the
                // BOM fields.
                return BASBEValidater.IsValidRouting(_orderDetail.prouting) && Convert.ToInt16(_orderDetail.prouting.RoutingType) == 1 ? _orderDetail.prouting.Version.ToString()
                      : string.Empty;
            }
        }

        /// <summary>
        /// 工艺路线版本生效日
        /// </summary>
        public string RoutingVersionDate
        {
            get
            {
                return
                    BASBEValidater.IsValidRouting(_orderDetail.prouting) && Convert.ToInt16(_orderDetail.prouting.RoutingType) == 1 ? _orderDetail.prouting.VersionEffDate.ToLongDateString()
                    : string.Empty;
            }
        }

        /// <summary>
        /// 工艺路线版本说明
        /// </summary>
        public string RoutingVersionDesc
        {
            get
            {
                return
                    BASBEValidater.IsValidRouting(_orderDetail.prouting) && Convert.ToInt16(_orderDetail.prouting.RoutingType) == 1 ? _orderDetail.prouting.VersionDesc
                    : string.Empty;
            }
        }

        /// <summary>
        /// 工艺路线标识代码
        /// </summary>
        public string RoutingIdentCode
        {
            get
            {
                return
                    BASBEValidater.IsValidRouting(_orderDetail.prouting) && Convert.ToInt16(_orderDetail.prouting.RoutingType) == 2 ? _orderDetail.prouting.IdentCode
                    : string.Empty;
            }
        }

        /// <summary>
        /// 工艺路线标识说明
        /// </summary>
        public string RoutingIdentDesc
        {
            get
            {
                return
                    BASBEValidater.IsValidRouting(_orderDetail.prouting) && Convert.ToInt16(_orderDetail.prouting.RoutingType) == 2 ? _orderDetail.prouting.IdentDesc
                    : string.Empty;
            }
        }

        /// <summary>
        /// 工艺路线ID
        /// </summary>
        public string RoutingId
        {
            get
            {
                // RoutingId and BomId are emitted raw, so 0 appears as "0" here, while RoutingType
                // and BomType show their default catalog text.
                return
                    this._orderDetail.IsPropertyNull("RoutingId") ? string.Empty
                    : _orderDetail.RoutingId.ToString();
            }
        }
        /// <summary>
        /// BomId
        /// </summary>
        public string BomId
        {
            get
            {
                return
                   this._orderDetail.IsPropertyNull("BomId") ? string.Empty
                   : _orderDetail.BomId.ToString();
            }
        }
        /// <summary>
        /// MoDId
        /// </summary>
        public string MoDId
        {
            get
            {
                return
                    this._orderDetail.IsPropertyNull("MoDId") ? string.Empty
                    : _orderDetail.MoDId.ToString();
            }
        }

        /// <summary>
        /// 是否工序计划
        /// </summary>
        public string IsSfc
        {
            get
            {
                return
                  this._orderDetail.IsPropertyNull("IsSfc") ? string.Empty
                  : this._GetDisplayValue(_orderDetail.IsSfc);
            }
        }

        /// <summary>
        /// 是否工序计划
        /// </summary>
        public string IsOpSchedule
        {
            get
            {
                // Reads the global MParameters flag, not the detail row, so every order shows the
                // same value.
                return this._GetDisplayValue(MParameters.Instance.UpdMoDateFlag);
            }
        }


        /// <summary>
        /// 当前生产订单在工作日历上自动调整有效开工时间大于实际开工时间时，用于记录原始日期, 重开订单时清空，改状态会赋真实值
        /// </summary>
        public string OrgClsTime
        {
            get
            {
                return
                    this._orderDetail.IsPropertyNull("OrgClsTime") ? string.Empty
                    : _orderDetail.OrgClsTime.ToString();
            }
        }

        /// <summary>
        /// 领料单种类【领料领用,普通领料,委外领料,其他入库】
        /// </summary>
        public string WIPType
        {
            get
            {
                return
                    this._orderDetail.IsPropertyNull("WIPType") ? string.Empty
                    : _GetDisplayValue(_orderDetail.WIPType);
            }
        }

        /// <summary>
        /// 供应仓库编号
        /// </summary>
        public string SupplyWhCode
        {
            get
            {
                return
                  this._orderDetail.IsPropertyNull("SupplyWhCode") ? string.Empty
                  : this._orderDetail.SupplyWhCode;
            }
        }

        /// <summary>
        /// 供应仓库名称
        /// </summary>
        public string SupplyWhName
        {
            get
            {
                // The name comes from the SupplyWarehouse reference and is tested on the code
                // field. ReasonName, DeptName and WhName work the same way.
                return
                  this._orderDetail.IsPropertyNull("SupplyWhCode") ? string.Empty
                  : this._orderDetail.SupplyWarehouse.WhName;
            }
        }


        /// <summary>
        /// 生产订单排序方式标识
        /// </summary>
        public string OpScheduleType
        {
            get
            {
                return
                    this._orderDetail.IsPropertyNull("OpScheduleType") ? string.Empty
                     : _GetDisplayValue(_orderDetail.OpScheduleType);
            }
        }
        /// <summary>
        /// ReasonCode
        /// </summary>
        public string ReasonCode
        {
            get
            {
                return
                  this._orderDetail.IsPropertyNull("ReasonCode") ? string.Empty
                  : _orderDetail.ReasonCode;
            }
        }
        /// <summary>
        /// ReasonName
        /// </summary>
        public string ReasonName
        {
            get
            {
                return
                  this._orderDetail.IsPropertyNull("ReasonCode") ? string.Empty
                  : _orderDetail.Reason.ReasonName;
            }
        }

        /// <summary>
        /// 批号
        /// </summary>
        public string MoLotCode
        {
            get
            {
                return
                    this._orderDetail.IsPropertyNull("MoLotCode") ? string.Empty
                    : _orderDetail.MoLotCode;
            }
        }
        /// <summary>
        /// MDeptCode
        /// </summary>
        public string MDeptCode
        {
            get
            {
                return
                 this._orderDetail.IsPropertyNull("MDeptCode") ? string.Empty
                 : _orderDetail.MDeptCode;
            }
        }

        /// <summary>
        /// DeptName
        /// </summary>
        public string DeptName
        {
            get
            {
                return
                  this._orderDetail.IsPropertyNull("MDeptCode") ? string.Empty
                  : _orderDetail.Department.DeptName;
            }
        }


        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get
            {
                return
                   this._orderDetail.IsPropertyNull("Remark") ? string.Empty
                   : _orderDetail.Remark;
            }
        }


        /// <summary>
        /// SourceQCCode
        /// </summary>
        public string SourceQCCode
        {
            get
            {
                return
                    this._orderDetail.IsPropertyNull("SourceQCCode") ? string.Empty
                    : _orderDetail.SourceQCCode;
            }
        }

        /// <summary>
        /// SourceQCSeq
        /// </summary>
        public string SourceQCSeq
        {
            get
            {
                // SourceQCSeq is taken from the SourceQCDId field, so it shows that id's text.
                return
                   this._orderDetail.IsPropertyNull("SourceQCDId") ? string.Empty
                   : _orderDetail.SourceQCDId.ToString();
            }
        }


        /// <summary>
        /// SourceMoCode
        /// </summary>
        public string SourceMoCode
        {
            get
            {
                return
                    this._orderDetail.IsPropertyNull("SourceMoCode") ? string.Empty
                    : _orderDetail.SourceMoCode;
            }
        }

        /// <summary>
        /// SourceMoSeq
        /// </summary>
        public string SourceMoSeq
        {
            get
            {
                return
                   this._orderDetail.IsPropertyNull("SourceMoSeq") ? string.Empty
                   : _orderDetail.SourceMoSeq.ToString();
            }
        }

        /// <summary>
        /// CloseUser
        /// </summary>
        public string CloseUser
        {
            get
            {
                return
                   this._orderDetail.IsPropertyNull("CloseUser") ? string.Empty
                   : _orderDetail.CloseUser;
            }
        }
        /// <summary>
        /// CloseUserName
        /// </summary>
        public string CloseUserName
        {
            get
            {
                // Three cases: no CloseUserRef gives empty; a user record with an empty UserName
                // falls back to the CloseUser code; otherwise the user's name is returned. This
                // property tests the reference, not IsPropertyNull.
                return
                   _orderDetail.CloseUserRef == null ? string.Empty
                   : _orderDetail.CloseUserRef.UserName.Length == 0 ? CloseUser
                   : _orderDetail.CloseUserRef.UserName;
            }
        }
        /// <summary>
        /// CloseDate
        /// </summary>
        public string CloseDate
        {
            get
            {
                return
                    this._orderDetail.IsPropertyNull("CloseDate") ? string.Empty
                    : _orderDetail.CloseDate.ToString();
            }
        }
        /// <summary>
        /// CloseTime
        /// </summary>
        public string CloseTime
        {
            get
            {
                return
                  this._orderDetail.IsPropertyNull("CloseTime") ? string.Empty
                  : _orderDetail.CloseTime.ToString();
            }
        }

        /// <summary>
        /// RelsDate
        /// </summary>
        public string RelsDate
        {
            get
            {
                return
                   this._orderDetail.IsPropertyNull("RelsDate") ? string.Empty
                   : _orderDetail.RelsDate.ToString();
            }
        }
        /// <summary>
        /// RelsTime
        /// </summary>
        public string RelsTime
        {
            get
            {
                return
                   this._orderDetail.IsPropertyNull("RelsTime") ? string.Empty
                   : _orderDetail.RelsTime.ToString();
            }
        }
        /// <summary>
        /// RelsUser
        /// </summary>
        public string RelsUser
        {
            get
            {
                // Raw release user value as text; _ApplyHeadXmlSchemaAndData turns a non-empty
                // value into a user name.
                return
                  this._orderDetail.IsPropertyNull("RelsUser") ? string.Empty
                  : _orderDetail.RelsUser.ToString();
            }
        }


        /// <summary>
        /// 仓库编码
        /// </summary>
        public string WhCode
        {
            get
            {
                return
                   this._orderDetail.IsPropertyNull("WhCode") ? string.Empty
                   : _orderDetail.WhCode;
            }
        }

        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WhName
        {
            get
            {
                return
                  this._orderDetail.IsPropertyNull("WhCode") ? string.Empty
                  : _orderDetail.Warehouse.WhName;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Header data
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {

            // schemaName is an out parameter that every path must assign, including the early
            // return, so it is set first.
            schemaName = _HeadUIPSchemaName;

            // With no order loaded, the method reports success with empty data. Only _mom is
            // tested here; the property reads below also need _orderDetail.
            if (_mom == null)
            {
                dataXml = string.Empty;
                return true;
            }

            // A new builder is made for each call, so no rows carry over between calls.
            DPObject.XmlDataCreator xml = new DPObject.XmlDataCreator();

            // All fields go into the one row opened here, which EndDataRow closes before PushData.
            xml.NewDataRow();

            xml.AddData("MoCode", MoCode);
            xml.AddData("MoClass", MoClass);

            xml.AddData("SortSeq", SortSeq);
            xml.AddData("InvCode", InvCode);
            xml.AddData("InvName", InvName);
            xml.AddData("InvStd", InvStd);
            xml.AddData("BasEngineerFigNo", BasEngineerFigNo);
            xml.AddData("InvAddCode", InvAddCode);
            xml.AddData("InvUnit", InvUnit);

            // Key numbers match the index passed: InvFree_1 to InvFree_10 read FreeItems[1] to
            // [10], and InvDefine_1 to InvDefine_16 read InvDefined[1] to [16].
            for (int i = 1; i <= 10; i++)
            {
                xml.AddData("InvFree_" + i, GetInvFreeProperty(i));
            }

            for (int i = 1; i <= 16; i++)
            {
                xml.AddData("InvDefine_" + i, GetInvDefineProperty(i));
            }

            // Detail user-defined items 22 to 37 give 16 keys, Define_22 through Define_37.
            for (int i = 22; i <= 37; i++)
            {
                xml.AddData("Define_" + i, GetDefineProperty(i));
            }

            xml.AddData("Status", Status);
            // Only Qty is written here; AuxQty, ChangeRate and AuxUnitName are written later with
            // the other detail fields.
            xml.AddData("Qty", Qty);

            xml.AddData("SoType", SoType);
            xml.AddData("SoCode", SoCode);
            xml.AddData("SoSeq", SoSeq);
            xml.AddData("SoDId", SoDId);

            xml.AddData("BomType", BomType);
            xml.AddData("BomVersion", BomVersion);
            xml.AddData("BomVersionDesc", BomVersionDesc);
            xml.AddData("BomVersionDate", BomVersionDate);
            xml.AddData("BomIdentCode", BomIdentCode);
            xml.AddData("BomIdentDesc", BomIdentDesc);
            xml.AddData("RoutingType", RoutingType);
            xml.AddData("RoutingVersion", RoutingVersion);
            xml.AddData("RoutingVersionDesc", RoutingVersionDesc);
            xml.AddData("RoutingVersionDate", RoutingVersionDate);
            xml.AddData("RoutingIdentCode", RoutingIdentCode);
            xml.AddData("RoutingIdentDesc", RoutingIdentDesc);

            xml.AddData("RoutingId", RoutingId);
            xml.AddData("BomId", BomId);
            xml.AddData("MoDId", MoDId);
            xml.AddData("IsSfc", IsSfc);
            xml.AddData("IsOpSchedule", IsOpSchedule);
            xml.AddData("AuxQty", AuxQty);
            xml.AddData("ChangeRate", ChangeRate);
            xml.AddData("AuxUnitName", AuxUnitName);

            xml.AddData("WIPType", WIPType);
            xml.AddData("SupplyWhCode", SupplyWhCode);
            xml.AddData("SupplyWhName", SupplyWhName);
            xml.AddData("OpScheduleType", OpScheduleType);
            xml.AddData("ReasonCode", ReasonCode);
            xml.AddData("ReasonName", ReasonName);
            xml.AddData("MoLotCode", MoLotCode);
            xml.AddData("MDeptCode", MDeptCode);
            xml.AddData("DeptName", DeptName);
            xml.AddData("Remark", Remark);

            xml.AddData("SourceQCCode", SourceQCCode);
            xml.AddData("SourceMoCode", SourceMoCode);
            xml.AddData("SourceMoSeq", SourceMoSeq); 

            // The CloseUser key carries CloseUserName, which is the display name with its code
            // fallback, not the raw code.
            xml.AddData("CloseUser", CloseUserName);
            xml.AddData("CloseDate", CloseDate);
            xml.AddData("CloseTime", CloseTime);
            // A non-empty release user is resolved to a name through UserRef.Instance; an empty
            // one is written as the empty string.
            if (RelsUser.Length > 0)
                xml.AddData("RelsUser", UserRef.Instance[RelsUser].UserName);
            else
                xml.AddData("RelsUser", RelsUser);

            xml.AddData("RelsDate", RelsDate);
            xml.AddData("RelsTime", RelsTime);
            xml.AddData("OrgClsTime", OrgClsTime);

            xml.AddData("WhCode", WhCode);
            xml.AddData("WhName", WhName);

            // Subclass fields are appended after the built-in ones and before editprop and
            // EndDataRow, so they land in the same row.
            _AppendCurrentHeadDataXmlEx(xml);


            // editprop is always written, always empty, as the last field of the row.
            xml.AddData("editprop", string.Empty);
            xml.EndDataRow();

            // PushData turns the finished row into the XML text passed back to the caller; this
            // path returns true, like the empty one.
            dataXml = xml.PushData();

            return true;

        }

    }
}
