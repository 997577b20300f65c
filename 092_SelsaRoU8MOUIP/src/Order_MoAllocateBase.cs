/*
 * Provides the editing logic for the material allocation rows of one production order line. Each
 * allocation row is exposed as string properties that read and write the row chosen by
 * _CurrentDetailPropertyRow, and all rows are serialized to XML for the detail grid. InitEntryData
 * builds a sorted list mapping navigation index to order-line id, taking it either from the caller
 * or from the order entity passed by a parent editor. Every navigation call goes through
 * __LoadById, which then refreshes the DataSet snapshot that Undo and QueryClose rely on.
 * ComponentATPProcess opens an ATP session id, which is released when navigating or closing.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;

namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    /// 指令单领料单编辑业务实体基类。
    /// </summary>
    public abstract class Order_MoAllocateBase : Order_EntryObject, IPageUpDown, SelsaRo.U8.WELNOREN.DP.IBillCommand {
        /// <summary>
        /// Snapshot of the order DataSet. It is taken in InitEntryData on the parent-editor path
        /// and refreshed by _UpdateCopyedDataSet after loads and undo. The parent uses it to
        /// rebuild the entity in Undo, and QueryClose returns it as "EntityDataSet".
        /// </summary>
        System.Data.DataSet __copyData;
        /// <summary>
        /// Clone of the caller's line-id ArrayList, made only on the parent-editor path of
        /// InitEntryData. QueryClose hands it back unchanged as "EntityMoDIdList". It stays null
        /// when the editor is opened from MO03001.
        /// </summary>
        System.Collections.ArrayList __copyMoDIdList;
        
        #region field
        /// <summary>
        /// Cache of operation descriptions. Keys are "S|detail id|op seq" for SFC lines and
        /// "R|routing id|op seq" otherwise. Nothing here removes entries, so a looked-up
        /// description is kept for the life of the editor.
        /// </summary>
        private Hashtable __hbOpDesc = new Hashtable();
        /// <summary>
        /// Set to true when the editor is opened from MO03001. On the parent path it is true only
        /// if the parent editor was browsing when this editor opened.
        /// </summary>
        private bool __havePersistPower;
        /// <summary>
        /// Chooses the load path in __LoadById: direct loading by mapped id, instead of asking the
        /// parent editor to reload. It also makes Undo reload rather than rebuild from the
        /// snapshot.
        /// </summary>
        private bool __isMO03001Opened = false;
        /// <summary>
        /// When true, __LoadById passes the index straight to _PrepareDirectLoadData as the id and
        /// skips the range check against __moDIdList.
        /// </summary>
        private bool __linkedQueryMode = false;
        /// <summary>
        /// Maps navigation index (0 to count-1) to order-detail id, and CurrentId indexes into it.
        /// Stays null until InitEntryData runs, so navigation must follow initialization.
        /// </summary>
        private SortedList<int, int> __moDIdList = null;
        /// <summary>
        /// "Y" suppresses the next snapshot refresh in _UpdateCopyedDataSet one time only. That
        /// method then resets the value to "N".
        /// </summary>
        private string __regetBillXml = "N";
        #endregion
        /// <summary>
        /// Text of the current row's start demand date, supplied by the derived class. Only read
        /// when building the detail XML.
        /// </summary>
        abstract protected string __detailDStartDemDate
        {
            get;
            set;
        }
        /// <summary>
        /// 准备直接加载的数据
        /// </summary>
        abstract protected void _PrepareDirectLoadData(string navFlag, int moMId, out SelsaRo.U8.WELNOREN.DOSchema.MO.IOrderDs orderDs, out SelsaRo.U8.MO.BE.IOrder orderEntity);
        abstract public int Save();
        /// <summary>
        /// 保存指令单子表数据
        /// </summary>
        abstract protected int _SaveOrderDetailAlone();
        
                /// <summary>
        /// 是否具有持久化权限
        /// </summary>
        protected bool _HavePersistPower
        {
            get { return __havePersistPower; }
        }
        /// <summary>
        /// 关联查询模式
        /// </summary>
        internal bool LinkedQueryMode
        {
            get { return __linkedQueryMode; }
            set { __linkedQueryMode = value; }
        }
        public string RegetBillXml
        {
            get { return this.__regetBillXml; }
            // Case-insensitive: "y" or "Y" store "Y", and anything else, including an empty
            // string, stores "N". The value must not be null, since ToUpper is called on it.
            set { __regetBillXml = value.ToUpper() == "Y" ? "Y" : "N"; }
        }
        /// <summary>
        /// 领料A表Collection
        /// </summary>
        protected BusinessRowCollection _MoAllocateDetails
        {
            get { return _orderDetail.MoAllocates; }
        }
        /// <summary>
        /// 领料A表Collection的列数量
        /// </summary>
        protected override int _DetailCount
        {
            get { return _orderDetail.MoAllocates.Count; }
        }

        /// <summary>
        /// 当前领料A表
        /// </summary>
        protected SelsaRo.U8.MO.BE.Moallocate _CComponent
        {
            // Every __detailD* property reads and writes this row. Callers must set
            // _CurrentDetailPropertyRow first, as _ApplyDetailXmlSchemaAndData and CheckLotNo do.
            get { return _orderDetail.MoAllocates[this._CurrentDetailPropertyRow]; }
        }
        /// <summary>
        /// 当前领料A表的Qty
        /// </summary>
        protected SelsaRo.U8.MO.BE.MoAllocateQty _CQty
        {
            get { return _orderDetail.MoAllocates[this._CurrentDetailPropertyRow].MoAllocateQty; }
        }
        protected string __detailDSortSeq
        {
            get { return _CComponent.IsPropertyNull("SortSeq") ? "" : _CComponent.SortSeq.ToString(); }
            // An empty string stores 0, while a null SortSeq reads back as "". So a cleared value
            // comes back as "0", not as blank.
            set { _CComponent.SortSeq = value.Length == 0 ? 0 : DataConvertor.ToInt32(value); }
        }
        protected string __detailDOpSeq
        {
            get { return _CComponent.IsPropertyNull("OpSeq") ? "" : _CComponent.OpSeq; }
            set
            {
                // An empty sequence is stored as "0000". Warnings that the entity raises while
                // checking the new value are forwarded through _PushWarnings right away.
                _CComponent.OpSeq = value.Length == 0 ? "0000" : value;
                if (_CComponent.CountOfCheckWarnnings > 0)
                    _PushWarnings(_CComponent.GetCheckWarnnings(true));
            }
        }
        protected string __detailDOpDesc
        {
            get
            {
                string result;
                // SFC lines look up descriptions by order-detail id. Other lines look them up by
                // routing id, so lines that share a routing share cache entries.
                if (_orderDetail.IsSfc)
                {
                    // Descriptions are cached by detail id and operation sequence, so a lookup is
                    // reused only for rows of the same line that have the same sequence.
                    string key = "S|" + _orderDetail.MoDId + "|" + __detailDOpSeq;
                    if (!__hbOpDesc.ContainsKey(key))
                    {
                        result = SFExecutor.BFSfcProcess_GetOpDesc(_orderDetail.IsSfc, _orderDetail.MoDId, __detailDOpSeq, this);
                        __hbOpDesc.Add(key, result);
                    }
                    else
                        result = __hbOpDesc[key].ToString();
                }
                else
                {
                    // Without a routing, or with routing id 0, the description is empty and no
                    // service call is made.
                    if (_orderDetail.IsPropertyNull("RoutingId") || _orderDetail.RoutingId==0)
                        result = "";
                    else
                    {
                        // For example, routing 12 with operation "0010" gives the key "R|12|0010".
                        // A second row or line with the same routing and sequence then reads from
                        // the cache.
                        string key = "R|" + _orderDetail.RoutingId + "|" + __detailDOpSeq;
                        if (!__hbOpDesc.ContainsKey(key))
                        {
                            result = SFExecutor.BFSfcProcess_GetOpDesc(_orderDetail.IsSfc, _orderDetail.RoutingId, __detailDOpSeq, this);
                            __hbOpDesc.Add(key, result);
                        }
                        else
                            result = __hbOpDesc[key].ToString();
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// 设置指定行的物料及自由项[不使用预设的事件].
        /// </summary>
        public void SetPartId(int row, string invCode, string[] freeItem)
        {
            // The row argument is not read. The change applies to whichever row
            // _CurrentDetailPropertyRow selects, and any check warnings are pushed afterwards.
            this._CComponent.SetPartId(invCode, freeItem);
            if (this._CComponent.CountOfCheckWarnnings > 0)
                _PushWarnings(_CComponent.GetCheckWarnnings(true));
        }
        protected string __detailDInvCode
        {
            // The code is read through ComponentPart, not the InvCode column. A null or zero
            // ComponentId reads as "".
            get { return _CComponent.IsPropertyNull("ComponentId") || _CComponent.ComponentId == 0 ? "" : _CComponent.ComponentPart.InvCode; }
            set { 
                if (value.Length == 0)
                    this._CComponent.SetPropertyNull("InvCode");
                else
                {
                    this._CComponent.InvCode = value;
                    // A default WIP type is applied only to rows added in this session whose order
                    // line has a WIPType that is not PushBill. The cast maps the supply type to
                    // EnumWIPType by its underlying numeric value.
                    if (!_orderDetail.IsPropertyNull("WIPType") && _CComponent.ItemState == DataRowState.Added)
                    {
                        EnumMoComponentSupplyType type = _orderDetail.WIPType;
                        if (type != EnumMoComponentSupplyType.PushBill)
                            _CComponent.SetDefaultWIPType((EnumWIPType)type);
                    }
                }

            }
        }
        protected string __detailDInvAddCode
        {
            get { return _CComponent.IsPropertyNull("ComponentId") || _CComponent.ComponentId == 0 ? "" : _CComponent.ComponentPart.Inventory.InvAddCode; }
        }
        protected string __GetDetailDInvFreeProperty(int index)
        {
            // The index is 1 to 10, as used by the XML builder. Rows with no component read as "".
            return _CComponent.IsPropertyNull("ComponentId") || _CComponent.ComponentId == 0 ? "" : _CComponent.FreeItems[index];
        }
        protected string __GetDetailDBStrFreeProperty(int index)
        {
            // Without an inventory code this returns the text "False" rather than an empty string.
            // The definition flag therefore always has a boolean-looking value.
            return !_CComponent.IsPropertyNull("InvCode") ? _CComponent.Inventory.StrFreeItemDefinition[index].ToString() : System.Boolean.FalseString;
        }
        protected string __GetDetailDBFreeProperty(int index)
        {
            return !_CComponent.IsPropertyNull("InvCode") ? _CComponent.Inventory.FreeItemDefinition[index].ToString() : System.Boolean.FalseString;
        }
        protected void __SetDetailDInvFreeProperty(int index, string value)
        {
            // An empty value nulls that free item instead of storing "".
            if (value.Length == 0) _CComponent.FreeItems.SetPropertyNull(index); else _CComponent.FreeItems[index] = value;
        }
        protected string __detailDInvName
        {
            get { return _CComponent.IsPropertyNull("ComponentId") || _CComponent.ComponentId == 0 ? "" : _CComponent.ComponentPart.Inventory.InvName; }
        }
        protected string __detailDInvStd
        {
            get { return _CComponent.IsPropertyNull("ComponentId") || _CComponent.ComponentId == 0 ? "" : this._CComponent.ComponentPart.Inventory.InvStd; }
        }
        protected string __detailDBasEngineerFigNo
        {
            get { return !_CComponent.IsPropertyNull("ComponentId") && _CComponent.ComponentId != 0 && !_CComponent.ComponentPart.IsPropertyNull("BasEngineerFigNo") ? this._CComponent.ComponentPart.BasEngineerFigNo : ""; }
        }
        protected string __detailDInvUnit
        {
            get { return _CComponent.IsPropertyNull("ComponentId") || _CComponent.ComponentId == 0 ? "" : _CComponent.ComponentPart.Inventory.ComMetricUnit.UnitName; }
        }
        protected string __GetDetailDInvDefineProperty(int index)
        {
            // The index is 1 to 16, matching the DInvDefine_ columns.
            return _CComponent.IsPropertyNull("ComponentId") || _CComponent.ComponentId == 0 ? "" : _CComponent.Inventory.InvDefined[index].ToString();
        }
        protected string __detailDBaseQtyN
        {
            get { return !_CQty.IsPropertyNull("BaseQtyN") ? _CQty.BaseQtyN.ToString() : ""; }
            // A blank numerator becomes 1. Together with the denominator setter below, a cleared
            // ratio becomes 1/1 rather than 0.
            set { if (value.Length == 0) _CQty.BaseQtyN = 1; else _CQty.BaseQtyN = DataConvertor.ToDecimal(value); }
        }
        protected string __detailDBaseQtyD
        {
            get { return !_CQty.IsPropertyNull("BaseQtyD") ? _CQty.BaseQtyD.ToString() : ""; }
            set { if (value.Length == 0) _CQty.BaseQtyD = 1; else _CQty.BaseQtyD = DataConvertor.ToDecimal(value); }
        }
        protected string __detailDCompScrap
        {
            get { return !_CComponent.IsPropertyNull("CompScrap") ? _CComponent.CompScrap.ToString() : ""; }
            set { if (value.Length == 0) _CComponent.CompScrap = 0; else _CComponent.CompScrap = DataConvertor.ToDecimal(value); }
        }
        protected string __detailDFVFlag
        {
            get { return !_CComponent.IsPropertyNull("FVFlag") ? _GetDisplayValue(this._CComponent.FVFlag) : ""; }
            set
            {
                if (value.Length == 0)
                    _CComponent.FVFlag = default(EnumFVFlag);
                else
                {
                    // The display text is turned back into the enum's numeric value through the
                    // display-enum table, then cast.
                    int val = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumFVFlag, value);
                    _CComponent.FVFlag = (EnumFVFlag)val;
                }
            }
        }
        protected string __detailDBaseQty
        {
            get { return this._CQty.BaseQty.ToString(); }
        }
        protected string __detailDByproductFlag
        {
            get { return !_CComponent.IsPropertyNull("IsByproduct") ? _GetDisplayValue(_CComponent.IsByproduct) : ""; }
            set
            {
                if (value.Length == 0)
                    this._CComponent.IsByproduct = false;
                else
                {
                    int val = _GetEnumValueFromDisplayValue(EnumDisplayType.Enum_BoolType, value);
                    // The display text is mapped through the boolean display enum. Only numeric
                    // value 1 gives true, and any other value gives false.
                    this._CComponent.IsByproduct = DataConvertor.ToBoolean(val == 1);
                }
            }
        }
        protected string __detailDProductType
        {
            get { return !_CComponent.IsPropertyNull("ProductType") ? _GetDisplayValue(_CComponent.ProductType) : ""; }
            set
            {
                if (value.Length == 0)
                    this._CComponent.ProductType = EnumProductType.Normal;
                else
                {
                    int val = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumProductType, value);
                    this._CComponent.ProductType = (EnumProductType)val;
                }
            }
        }
        protected string __detailDWIPType
        {
            get { return !_CComponent.IsPropertyNull("WIPType") ? _GetDisplayValue(this._CComponent.WIPType) : ""; }
            set
            {
                if (value.Length == 0)
                    this._CComponent.WIPType = EnumWIPType.NoReserve;
                else
                    this._CComponent.WIPType = (EnumWIPType)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumWIPType, value);
            }
        }
        protected string __detailDWhCode
        {
            get 
            {
                // This getter has a side effect. On the first read of a newly added row with no
                // warehouse, it copies the order line's supply warehouse into the row. Building
                // the XML can therefore change the entity.
                if (_CComponent.IsPropertyNull("WhCode") && !_orderDetail.IsPropertyNull("SupplyWhCode") &&this._CComponent.ItemState == DataRowState.Added)
                    this._CComponent.WhCode = this._orderDetail.SupplyWhCode;
                return !_CComponent.IsPropertyNull("WhCode") ? this._CComponent.WhCode : ""; 
            }
            set { if (value.Length == 0) _CComponent.SetPropertyNull("WhCode"); else _CComponent.WhCode = value; }
        }
        protected string __detailDWhName
        {
            get { return !_CComponent.IsPropertyNull("WhCode") ? _CComponent.Warehouse.WhName : ""; }
        }
        protected string __detailDIsLot
        {
            get { return !_CComponent.IsPropertyNull("InvCode") ? _GetDisplayValue(this._CComponent.Inventory.IsLot) : ""; }
        }
        protected string __detailDLotNo
        {
            get { return !_CComponent.IsPropertyNull("LotNo") ? this._CComponent.LotNo : ""; }
            set { 
                if (value.Length == 0)
                    this._CComponent.SetPropertyNull("LotNo"); else this._CComponent.LotNo = value;
                 
            }
        }
        protected string __detailDQty
        {
            get { return !_CComponent.IsPropertyNull("Qty") ? this._CComponent.Qty.ToString() : ""; }
            set { if (value.Length == 0) _CComponent.Qty = 0; else _CComponent.Qty = DataConvertor.ToDecimal(value); }
        }
        protected string __detailDIssQty
        {
            get { return !_CComponent.IsPropertyNull("IssQty") ? this._CComponent.IssQty.ToString() : ""; }
            set { if (value.Length == 0) _CComponent.IssQty = 0; else _CComponent.IssQty = DataConvertor.ToDecimal(value); }
        }
        protected string __detailDGroupType
        {
            get { return !_CComponent.IsPropertyNull("InvCode") ? _CComponent.Inventory.GroupType.ToString(): ""; }
        }
        protected string __detailDPolicy
        {
            get { return !_CComponent.IsPropertyNull("InvCode") && !_CComponent.Inventory.IsPropertyNull("Policy") ? _CComponent.Inventory.Policy.ToString() : ""; }
        }
        protected string __detailDSubDate
        {
            get { return !_CComponent.IsPropertyNull("InvCode") && !_CComponent.Inventory.IsPropertyNull("SubDate") ? _CComponent.Inventory.SubDate.ToLongDateString() : ""; }
        }
        protected string __detailDAllocateSubFlag
        {
            get { return !_CComponent.IsPropertyNull("DAllocateSubFlag") ? _CComponent.DAllocateSubFlag : ""; }
        }
        protected string __detailDQcFlag
        {
            get { return !_CComponent.IsPropertyNull("IsQc") ? _GetDisplayValue(this._CComponent.IsQc) : ""; }
            // Same mapping as the byproduct flag: only display value 1 sets the quality-check flag
            // to true.
            set { if (value.Length == 0) this._CComponent.IsQc = false; else this._CComponent.IsQc = DataConvertor.ToBoolean(_GetEnumValueFromDisplayValue(EnumDisplayType.Enum_BoolType,value)==1); }
        }
        protected string __GetDetailDDefineProperty(int index)
        {
            // Reads user-defined items by index. The XML builder uses indexes 22 to 37.
            return this._CComponent.UserDefinedItem[index].ToString();
        }
        protected void __SetDetailDDefineProperty(int index, string val)
        {
            this._CComponent.UserDefinedItem[index] = val;
        }
        protected string __detailDATPFlag
        {
            get 
            {
                bool result = false;
                // Shows true only if the inventory passes validation and its ATP check is
                // checkable. Any other case displays false.
                if (BASBEValidater.IsValidInventory(this._CComponent.Inventory) && this._CComponent.Inventory.ATPCheck.Checkable)
                    result = true;
                return _GetDisplayValue(result);
            }
        }
        protected string __detailDATPQty
        {
            // A DBNull or zero ATP quantity is shown as blank. After __DeleteAtpDetails zeroes the
            // quantities, they disappear from the grid.
            get { return !Convert.IsDBNull(_CComponent.ATPQty) && this._CComponent.ATPQty != 0 ? this._CComponent.ATPQty.ToString() : ""; }
        }
        protected string __detailDInfiniteSupplyDate
        {
            // DateTime.MinValue means no date, which is shown as "".
            get { return this._CComponent.InfiniteSupplyDate != DateTime.MinValue ? this._CComponent.InfiniteSupplyDate.ToLongDateString() : ""; }
        }
        protected string __detailDAuxUnitCode
        {
            get { return !_CQty.IsPropertyNull("AuxUnitCode") ? this._CQty.AuxUnitCode : ""; }
            // Unlike most setters here, an empty string is stored as is rather than nulled.
            set { _CQty.AuxUnitCode = value; }
        }
        protected string __detailDAuxUnitName
        {
            get { return !_CQty.IsPropertyNull("AuxUnitCode") ? this._CQty.AuxUnit.UnitName : ""; }
        }
        protected string __detailDGroupCode
        {
            get { return !_CComponent.IsPropertyNull("InvCode") ? _CComponent.Inventory.GroupCode.ToString(): ""; }
        }
        protected string __detailDChangeRate
        {
            get { return !_CQty.IsPropertyNull("ChangeRate") ? this._CQty.ChangeRate.ToString() : ""; }
            // A blank conversion rate is stored as 0.
            set { if (value.Length == 0) _CQty.ChangeRate = 0; else _CQty.ChangeRate = DataConvertor.ToDecimal(value); }
        }
        protected string __detailDAuxBaseQtyN
        {
            get { return !_CQty.IsPropertyNull("AuxBaseQtyN") ? this._CQty.AuxBaseQtyN.ToString() : ""; }
            set { if (value.Length == 0) _CQty.AuxBaseQtyN = 0; else _CQty.AuxBaseQtyN = DataConvertor.ToDecimal(value); }
        }
        protected string __detailDAuxBaseQty
        {
            get { return this._CQty.AuxBaseQty.ToString(); }
        }
        protected string __detailDAuxQty
        {
            get { return !_CComponent.IsPropertyNull("AuxQty") ? this._CComponent.AuxQty.ToString() : ""; }
            set { if (value.Length == 0) _CComponent.AuxQty = 0; else _CComponent.AuxQty = DataConvertor.ToDecimal(value); }
        }
        protected string __detailDAuxIssQty
        {
            get { return this._CComponent.AuxIssQty.ToString(); }
        }
        protected string __detailDReplenishQty
        {
            get { return !_CComponent.IsPropertyNull("ReplenishQty") ? this._CComponent.ReplenishQty.ToString() : ""; }
            set { if (value.Length == 0) _CComponent.ReplenishQty = 0; else _CComponent.ReplenishQty = DataConvertor.ToDecimal(value); }
        }
        protected string __detailDTransQty
        {
            get { return !_CComponent.IsPropertyNull("TransQty") ? _CComponent.TransQty.ToString() : ""; }
            set { if (value.Length == 0) _CComponent.TransQty = 0; else _CComponent.TransQty = DataConvertor.ToDecimal(value); }
        }
        protected string __detailDAuxReplenishQty
        {
            get { return this._CComponent.AuxReplenishQty.ToString(); }
        }
        protected string __detailDRemark
        {
            get { return !_CComponent.IsPropertyNull("Remark") ? this._CComponent.Remark : ""; }
            set { this._CComponent.Remark = value; }
        }
        protected string __detailDSTFlag
        {
            get { return this._GetDisplayValue(_CComponent.STFlag); }
        }
        #region 表头功能相关
        public override void LoadById(object Id)
        {
            // The object must be a boxed int. Any other type throws InvalidCastException at the
            // cast.
            this.LoadById((int)Id);
        }
        public void LoadFirst()
        {
            // This treats index 0 as already first, and releases the ATP session before moving.
            if (CurrentId == 0)
                throw new UFNoDataException();
            __DeleteAtpDetails();
            __LoadById(0, false);
        }
        public void LoadNext()
        {
            // For example, with 3 lines at index 2, 2 >= 2 throws. Otherwise the ATP session is
            // released and index 3's predecessor advances to the next index.
            if (CurrentId >= __moDIdList.Count - 1)
                throw new UFNoDataException();
            __DeleteAtpDetails();
            __LoadById(CurrentId + 1, false);
        }
        /// <summary>
        /// Sets CurrentId, replaces the entity or the current line by the opening mode, then
        /// refreshes the snapshot. The reload flag is forwarded only on the parent path.
        /// </summary>
        private void __LoadById(int id, bool reload)
        {
            this.CurrentId = id;
            if (__linkedQueryMode)
            {
                IOrderDs orderDs;
                // In linked-query mode the index itself is the id. The entity is replaced and its
                // first line becomes current.
                _PrepareDirectLoadData("LoadById", id, out orderDs, out _mom);
                _CurrentOrderDetail = _mom.OrderDetails.GetItem(0);
                CurrentId = id;
            }
            else
            {
                if (id < 0 || id >= __moDIdList.Count)
                    throw new UFNoDataException();

                if (__isMO03001Opened)
                {
                    IOrderDs orderDs;
                    // Opened from MO03001: the line id mapped from the index is loaded directly
                    // into a fresh entity, whose first line becomes current.
                    _PrepareDirectLoadData("LoadById", __moDIdList[id], out orderDs, out _mom);
                    _CurrentOrderDetail = _mom.OrderDetails.GetItem(0);
                }
                else
                {
                    if (__parentUIP != null)
                        __parentUIP.__LoadMoAllocates(__moDIdList[id], reload);
                    _CurrentOrderDetail = _mom.OrderDetails.GetItem(id);
                }
            }
            // The new state becomes the baseline for Undo unless RegetBillXml asked to skip this
            // refresh.
            _UpdateCopyedDataSet(_mom.DataObject);
        }
        public void LoadById(int Id)
        {
            __LoadById(Id, false);
        }
        public void LoadPrev()
        {
            // There is nothing before index 0. The ATP session is released before moving back.
            if (CurrentId <= 0)
                throw new UFNoDataException();
            __DeleteAtpDetails();
            __LoadById(CurrentId - 1, false);
        }
        public void LoadLast()
        {
            // Moves straight to the last index, or throws if already there.
            if (CurrentId == __moDIdList.Count - 1)
                throw new UFNoDataException();
            __DeleteAtpDetails();
            __LoadById(__moDIdList.Count - 1, false);
        }
        protected void _UpdateCopyedDataSet(DataSet ds)
        {
            // For example, with RegetBillXml "Y" the first call keeps the old snapshot and resets
            // the flag. The next call copies again.
            if (__regetBillXml == "N")
                __copyData = ds.Copy();
            __regetBillXml = "N";
        }
        /// <summary>
        /// 计算当前组件行的ATPQty
        /// </summary>
        public void ComponentATPProcess()
        {
            // The session id is created lazily and reused by later ATP calculations until
            // __DeleteAtpDetails or QueryClose releases it.
            if (__guid.Length == 0)
                __guid = System.Guid.NewGuid().ToString();

            _orderDetail.MoAllocates.ComponentATPProcess(__guid, _orderDetail.MoDId);
        }
        
        protected void __DeleteAtpDetails()
        {
            // Server-side ATP detail is deleted only when a session exists. The id is then cleared
            // so the next calculation starts a new session.
            if (__guid.Length > 0)
                MOMExecutor.BFMomProcess_DeleteATPDetail(__guid, this);
            __guid = string.Empty;
            // Row quantities are zeroed unless the current line is deleted, so stale ATP values
            // are not shown after navigation.
            if (_orderDetail.ItemState != DataRowState.Deleted)
                _orderDetail.MoAllocates.SetATPQtyToZero();
        }
        
        #endregion
        
        /// <summary>
        /// Emits one XML row per allocation row, with columns in the order added below. If there is
        /// no entity, it returns empty data and still reports success.
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = _DetailUIPSchemaName;
            if (_mom == null)
            {
                dataXml = string.Empty;
                return true;
            }
            XmlDataCreator xdcDataRow = new XmlDataCreator();
            // The row count is captured once, before the loop.
            for (int index = _orderDetail.MoAllocates.Count, i = 0; i < index; i++)
            {
                // Moving the current row index is what makes each __detailD* property read row i.
                // After the loop the index is left on the last row.
                this._CurrentDetailPropertyRow = i;
xdcDataRow.NewDataRow();
xdcDataRow.AddData("DSortSeq", __detailDSortSeq);
xdcDataRow.AddData("DOpSeq", __detailDOpSeq);
xdcDataRow.AddData("DOpDesc", __detailDOpDesc);
xdcDataRow.AddData("DInvCode", __detailDInvCode);
xdcDataRow.AddData("DInvAddCode", __detailDInvAddCode);
xdcDataRow.AddData("DInvName", __detailDInvName);
xdcDataRow.AddData("DInvStd", __detailDInvStd);
xdcDataRow.AddData("DBasEngineerFigNo", __detailDBasEngineerFigNo);
for (int j = 1; j <= 10; j++)
{
xdcDataRow.AddData("DInvFree_" + j, __GetDetailDInvFreeProperty(j));
}
for (int j = 1; j <= 10; j++)
{
xdcDataRow.AddData("DBStrFree_" + j, __GetDetailDBStrFreeProperty(j));
}
for (int j = 1; j <= 10; j++)
{
xdcDataRow.AddData("DBFree_" + j, __GetDetailDBFreeProperty(j));
}
for (int j = 1; j <= 16; j++)
{
xdcDataRow.AddData("DInvDefine_" + j, __GetDetailDInvDefineProperty(j));
}
xdcDataRow.AddData("DInvUnit", __detailDInvUnit);
xdcDataRow.AddData("DBaseQtyN", __detailDBaseQtyN);
xdcDataRow.AddData("DBaseQtyD", __detailDBaseQtyD);
xdcDataRow.AddData("DCompScrap", __detailDCompScrap);
xdcDataRow.AddData("DFVFlag", __detailDFVFlag);
xdcDataRow.AddData("DBaseQty", __detailDBaseQty);
xdcDataRow.AddData("DByproductFlag", __detailDByproductFlag);
xdcDataRow.AddData("DProductType", __detailDProductType);
xdcDataRow.AddData("DWIPType", __detailDWIPType);
xdcDataRow.AddData("DWhCode", __detailDWhCode);
xdcDataRow.AddData("DWhName", __detailDWhName);
xdcDataRow.AddData("DIsLot", __detailDIsLot);
xdcDataRow.AddData("DLotNo", __detailDLotNo);
xdcDataRow.AddData("DQty", __detailDQty);
xdcDataRow.AddData("DIssQty", __detailDIssQty);
// Filled by the derived class's implementation of the start-date property.
xdcDataRow.AddData("DStartDemDate", __detailDStartDemDate);
xdcDataRow.AddData("DSubDate", __detailDSubDate);
xdcDataRow.AddData("DAllocateSubFlag", __detailDAllocateSubFlag);
xdcDataRow.AddData("DPolicy", __detailDPolicy);
xdcDataRow.AddData("DQcFlag", __detailDQcFlag);
// User-defined columns are numbered 22 to 37 and read the same indexes of UserDefinedItem.
for (int j = 22; j <= 37; j++)
{
xdcDataRow.AddData("DDefine_" + j, __GetDetailDDefineProperty(j));
}
xdcDataRow.AddData("DATPFlag", __detailDATPFlag);
xdcDataRow.AddData("DATPQty", __detailDATPQty);
xdcDataRow.AddData("DInfiniteSupplyDate", __detailDInfiniteSupplyDate);
xdcDataRow.AddData("DAuxUnitCode", __detailDAuxUnitCode);
xdcDataRow.AddData("DAuxUnitName", __detailDAuxUnitName);
xdcDataRow.AddData("DGroupType", __detailDGroupType);
xdcDataRow.AddData("DGroupCode", __detailDGroupCode);
xdcDataRow.AddData("DChangeRate", __detailDChangeRate);
xdcDataRow.AddData("DAuxBaseQtyN", __detailDAuxBaseQtyN);
xdcDataRow.AddData("DAuxBaseQty", __detailDAuxBaseQty);
xdcDataRow.AddData("DAuxQty", __detailDAuxQty);
xdcDataRow.AddData("DAuxIssQty", __detailDAuxIssQty);
xdcDataRow.AddData("DReplenishQty", __detailDReplenishQty);
xdcDataRow.AddData("DAuxReplenishQty", __detailDAuxReplenishQty);
xdcDataRow.AddData("DRemark", __detailDRemark);
                // Extra columns are appended by the derived or base class after the standard ones
                // and before the row is closed.
                _AppendCurrentDetailDataXmlEx(xdcDataRow);
                xdcDataRow.AddData("editprop", string.Empty);
                xdcDataRow.EndDataRow();
            }
            dataXml = xdcDataRow.PushData();
            return true;
        }

        protected override void _AppendCurrentHeadDataXmlEx(XmlDataCreator xml)
        {
            // Standard common-item fields of the order entity follow the base header data, and are
            // added only when an entity is loaded.
            base._AppendCurrentHeadDataXmlEx(xml);
            if (_mom != null)
            {
                EntityCommonItemProxy proxy = new EntityCommonItemProxy(_mom.CommonItem);
                proxy.AppendStandardXmlData(xml, false);
            }
        }

        public bool CheckLotNo(int row)
        {
            // Selects the row before checking, so the lot check runs on the given row.
            _CurrentDetailPropertyRow = row;
            return _CComponent.CheckLotNo();
        }

        public IDataLoad DataLoader
        {
            // The editor acts as its own data loader.
            get { return this; }
        }

        public virtual void Delete()
        {
            IBusinessRowItemContainer Items = this._mom.OrderDetails;
            // Removes the order line at CurrentId from the entity and clears the current line
            // reference. CurrentId itself is not changed.
            Items.Remove(CurrentId);
            _orderDetail = null;
        }

        public virtual void DeleteDetail(int row)
        {
            IBusinessRowItemContainer Items = this._MoAllocateDetails;
            // After removing the row, the editor enters editing mode and updates the sort data for
            // the removed row index.
            Items.Remove(row);
            this._BillEditingMode = EnumBillEditingMode.Editing;
            _SynchroDataSortDelete(row);
        }


        public void Edit()
        {
            this._BillEditingMode = EnumBillEditingMode.Editing;
        }

        public virtual void New()
        {
            // When a line is current, CurrentId moves to the line count before fetching. For
            // example, 3 lines gives index 3, one past the last.
            if (_orderDetail != null)
                CurrentId = _mom.OrderDetails.Count;
            _orderDetail = _mom.OrderDetails.GetItem(CurrentId);
        }

        public void Undo()
        {
            // Only acts in editing mode. MO03001 and linked modes reload from the source.
            // Otherwise the parent rebuilds the entity from the snapshot and returns it.
            if (this._BillEditingMode == EnumBillEditingMode.Editing)
            {
                if (__isMO03001Opened || __linkedQueryMode)
                    __LoadById(CurrentId, true);
                else
                {
                    __parentUIP.UndoByAllocateEntry(__copyData as IOrderDs, CurrentId, out _mom);
                    _CurrentOrderDetail = _mom.OrderDetails.GetItem(CurrentId);
                }
                // The restored state becomes the new baseline, and the mode returns to browsing.
                _UpdateCopyedDataSet(_mom.DataObject);
                this._BillEditingMode = EnumBillEditingMode.Browsing;
            }
        }

        public override Hashtable GetEntryData(string entryType, int row)
        {
            Hashtable ht = new Hashtable();
            try
            {
                switch (entryType)
                {
                    case "MoAllocate_ATPQuery":
                        // An ATP query needs a session from ComponentATPProcess, and the row must
                        // have a component and an end demand date. Otherwise a resource-coded
                        // business error is raised.
                        if (__guid.Length == 0)
                            throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013098"));
                        Moallocate _mac = this._orderDetail.MoAllocates[row];
                        if (_mac.IsPropertyNull("ComponentId") || _mac.IsPropertyNull("EndDemDate"))
                            throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013099"));
                        int compId = _mac.ComponentId;
                        // The query runs against the session's stored ATP detail for that
                        // component. A null result is reported as a business error.
                        DataSet ds = MOMExecutor.BFMom_ATPQuery(__guid, compId, this);
                        if (ds == null)
                            throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013100"));
                        ht.Add("ATPQuery", ds);
                        ht.Add("Row", row);
                        break;
                    default:
                        // Other entry types receive this editor, the current line and the row, for
                        // the called form to use.
                        ht.Add("ParentUIP", this);
                        ht.Add("OrderDetail", this._orderDetail);
                        ht.Add("Row", row);
                        break;
                }
            }
            catch (NullReferenceException exp)
            {
                // A missing allocation row or order line surfaces as a NullReferenceException and
                // is rewrapped with a message.
                throw new UFRunTimeException("The Moallocate entity object is null", exp);
            }
            return ht;
        }

        public override void InitEntryData(object data)
        {
            // Data must be a Hashtable. Both paths index required keys directly and cast them, so
            // a missing "CurrentId" or "Row" fails at the cast.
            Hashtable dataHt = data as Hashtable;
            if (dataHt.ContainsKey("OpenParent") && (string)dataHt["OpenParent"] == "MO03001")
            {
                __isMO03001Opened = true;
                // 是MO03001打开
                __havePersistPower = true;
                // On the MO03001 path the caller supplies the index-to-id map and start index.
                // Loading happens immediately, and no snapshot of a passed entity is taken.
                __moDIdList = dataHt["MoDIdList"] as SortedList<int,int>;
                CurrentId = (int)dataHt["CurrentId"];
                __LoadById(CurrentId, false);
                return;
            }
            else
            {
                // 由指令单编辑业务实体打开
                __parentUIP = dataHt["ParentUIP"] as OrderUIPBase;
                __isMO03001Opened = false;
                // Persisting is allowed only if the parent was browsing. An unsaved parent keeps
                // its changes for its own save.
                __havePersistPower = __parentUIP.BillEditingMode == EnumBillEditingMode.Browsing;
                _mom = dataHt["OrderEntity"] as IOrder;
                __copyData = _mom.DataObject.Copy();
                CurrentId = (int)dataHt["Row"];
                _orderDetail = _mom.OrderDetails.GetItem(CurrentId);

                // 建立__moDIdList
                __moDIdList = new SortedList<int, int>();
                for (int i = 0; i < this._mom.OrderDetails.Count; i++)
                {
                    // The map is rebuilt from the entity's lines in order, so index i maps to line
                    // i's detail id.
                    __moDIdList.Add(i, _mom.OrderDetails.GetItem(i).MoDId);
                }
                __copyMoDIdList = (dataHt["MoDIdList"] as System.Collections.ArrayList).Clone() as System.Collections.ArrayList;
            }
        }
        
        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            // This editor does not support entry data.
            get { return EnumRequirmentOfEntryData.Unsupport; }
        }

        public override bool QueryClose(bool isOk, out object data)
        {
            Hashtable ht = new Hashtable();
            // The result is built before any check, so the snapshot and editing mode reach the
            // caller even on cancel.
            ht["EntryBillEditingMode"] = _BillEditingMode;
            ht["EntityDataSet"] = __copyData;
            ht["EntityMoDIdList"] = __copyMoDIdList;

            data = ht;
            // The ATP session is released on close whether the user confirmed or cancelled.
            if (__guid.Length > 0)
                MOMExecutor.BFMomProcess_DeleteATPDetail(__guid, this);

            if (isOk)
            {
                try
                {
                    MoAllocateCollection moac = this._orderDetail.MoAllocates;
                    // On OK, a failed structure check returns false and keeps the editor open.
                    // Cancel always allows closing.
                    moac.CheckStructureIntegrity();
                }
                catch (RowStructureIntegrityException)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
