/*
 * Abstract UI-process base for the reference order entity RemOrder. It presents the RemOrderDetail
 * at the shared row cursor as string properties and adds them to each detail row's XML through
 * _AppendCurrentDetailDataXmlEx. Setting a part or a production line resolves the production line
 * and its detail through the dispatcher, then copies routing, department, unit, daily quantity and
 * original days onto the detail. The setters for production start date, latest use date, original
 * days, quantity and auxiliary quantity call __LoadMoAllocateByModify before they write. Save
 * checks and packs the entity, runs the subclass's _ExecuteSaveBF, reloads by the returned id and
 * records the variation. GetEntryData and GetEntryReturnData pass the entity and its loaded
 * allocation ids to and from the allocation entry screen.
 */
using System;
using System.Collections;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.Exceptions;

using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Common;

using SelsaRo.U8.WELNOREN.UIP.Schema;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.DOSchema.MO;

using m_BFDispatcher = SelsaRo.U8.WELNOREN.BFDispatcher.MOMExecutor;
using m_BASDispatcher = SelsaRo.U8.WELNOREN.BFDispatcher.BASExecutor;

using SelsaRo.U8.MO.BE;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BO.BE;

namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    /// 参考订单基类
    /// </summary>
    public abstract class RemOrderUIPBase : OrderUIPBase, IBillCommand
    {
        #region 定义对象

        //生产线
        protected PartProline __partProLine = null;
        //生产线明细
        protected PartProlineDetail __partProlineDetail = null;
        //上次载入的生产线ID
        protected int __partprolineid = -1;
        //上次载入的生产线明细ID
        protected int __partprolinedid = -1;

        #endregion

        #region IBillCommand 成员

        /// <summary>
        /// 删除
        /// </summary>
        public abstract void Delete();

        /// <summary>
        /// 新增
        /// </summary>
        public abstract void New();

        #endregion

        #region 设置物料

        /// <summary>
        /// 设置物料
        /// </summary>
        /// <param name="row">行号</param>
        /// <param name="invCode">存货编码</param>
        /// <param name="freeItem">自由项</param>
        public override void SetPartId(int row, string invCode, string[] freeItem)
        {
            // Moves the cursor so that _CurrentRemOrderDetail and the detail properties point at
            // this row.
            _CurrentDetailPropertyRow = row;

            // After the part changes, a row that already has a production line code sets its line
            // again from that code. Line data is then loaded only when a part code was given.
            _CurrentRemOrderDetail.SetPartId(invCode, freeItem);

            //物料发生了变化，重新设置生产线信息
            if (__detailDWcCode.Length > 0)
                _CurrentRemOrderDetail.SetPartlineId(__detailDWcCode);

            if (invCode != null && invCode.Length > 0)
                __GetPartLineData(_CurrentRemOrderDetail);
        }
        #endregion

        //======================================================

        #region 可用明细

        /// <summary>
        /// 生产线
        /// </summary>
        protected string __detailDWcCode
        {
            get
            {
                // Returns blank when WcId is null and also when it is 0.
                return (!_CurrentRemOrderDetail.IsPropertyNull(OrderDetail.WcIdStr) &&
                    _CurrentRemOrderDetail.WcId != 0) ? _CurrentRemOrderDetail.Proline.WcCode : string.Empty;
            }
            set
            {
                // No blank check. The given code goes straight to SetPartlineId, and then routing,
                // department and quantities are loaded again from the resolved line detail.
                _CurrentRemOrderDetail.SetPartlineId(value);
                __GetPartLineData(_CurrentRemOrderDetail);
            }
        }

        /// <summary>
        /// 生产线名称
        /// </summary>
        protected string __detailDWcDesc
        {
            get
            {
                return (!_CurrentRemOrderDetail.IsPropertyNull(OrderDetail.WcIdStr) && _CurrentRemOrderDetail.WcId != 0) ? _CurrentRemOrderDetail.Proline.Description : string.Empty;
            }
        }

        /// <summary>
        /// 生产开始日期
        /// </summary>
        protected string __detailDFUSD
        {
            get
            {
                // Reads through remOrderDetail, which is the same cast as _CurrentRemOrderDetail.
                return !(remOrderDetail.IsPropertyNull(RemOrderDetail.FUSDStr)) ? remOrderDetail.FUSD.ToLongDateString() : string.Empty;
            }
            set
            {
                // Text that Utils.IsDateTimeString rejects is dropped with no error. The blank
                // branch below runs only if that check accepts an empty string.
                if (!Utils.IsDateTimeString(value))
                    return;
                if (value.Length == 0)
                    remOrderDetail.SetPropertyNull(RemOrderDetail.FUSDStr);
                else
                {
                    // The allocation is loaded before the start date changes. The completion date
                    // setter does not do this.
                    __LoadMoAllocateByModify(remOrderDetail);
                    remOrderDetail.FUSD = DataConvertor.ToDateTime(value);
                }
            }
        }

        /// <summary>
        /// 完工日期
        /// </summary>
        protected string __detailDFUCD
        {
            get
            {
                return !(remOrderDetail.IsPropertyNull(RemOrderDetail.FUCDStr)) ? remOrderDetail.FUCD.ToLongDateString() : string.Empty;
            }
            set
            {
                if (!Utils.IsDateTimeString(value))
                    return;

                if (value.Length == 0)
                    remOrderDetail.SetPropertyNull(RemOrderDetail.FUCDStr);
                else
                    remOrderDetail.FUCD = DataConvertor.ToDateTime(value);
            }
        }

        /// <summary>
        /// 最迟必须使用日期
        /// </summary>
        protected string __detailDLUSD
        {
            get
            {
                return !(remOrderDetail.IsPropertyNull(RemOrderDetail.LUSDStr)) ? remOrderDetail.LUSD.ToLongDateString() : string.Empty;
            }
            set
            {
                if (!Utils.IsDateTimeString(value))
                    return;

                if (value.Length == 0)
                    remOrderDetail.SetPropertyNull(RemOrderDetail.LUSDStr);
                else
                {
                    // The latest use date is the other date field that loads the allocation before
                    // writing.
                    __LoadMoAllocateByModify(remOrderDetail);
                    remOrderDetail.LUSD = DataConvertor.ToDateTime(value);
                }
            }
        }

        /// <summary>
        /// 最迟完工日期
        /// </summary>
        protected string __detailDLUCD
        {
            get
            {
                return !(remOrderDetail.IsPropertyNull(RemOrderDetail.LUCDStr)) ? remOrderDetail.LUCD.ToLongDateString() : string.Empty;
            }
            set
            {
                if (!Utils.IsDateTimeString(value))
                    return;

                if (value.Length == 0)
                    remOrderDetail.SetPropertyNull(RemOrderDetail.LUCDStr);
                else
                    remOrderDetail.LUCD = DataConvertor.ToDateTime(value);
            }
        }

        /// <summary>
        /// 日产量
        /// </summary>
        protected string __detailDDailyQty
        {
            get
            {
                return !(remOrderDetail.IsPropertyNull(RemOrderDetail.DailyQtyStr)) ? remOrderDetail.DailyQty.ToString() : string.Empty;
            }
            set
            {
                // Blank input stores 0 rather than a null.
                if (value.Length == 0)
                    remOrderDetail.DailyQty = 0;
                else
                    remOrderDetail.DailyQty = DataConvertor.ToDecimal(value);
            }
        }

        /// <summary>
        /// 生产周期(天)
        /// </summary>
        protected string __detailDDays
        {
            get
            {
                return !(remOrderDetail.IsPropertyNull(RemOrderDetail.DaysStr)) ? remOrderDetail.Days.ToString() : string.Empty;
            }
            set
            {
                // Blank input stores 1 day, not 0. The value is parsed with ToInt16, so it must
                // fit a short.
                if (value.Length == 0)
                    remOrderDetail.Days = 1;
                else
                    remOrderDetail.Days = DataConvertor.ToInt16(value);
            }
        }

        /// <summary>
        /// 原始生产周期(日)
        /// </summary>
        protected string __detailDOrgDays
        {
            get
            {
                return !(remOrderDetail.IsPropertyNull(RemOrderDetail.OrgDaysStr)) ? remOrderDetail.OrgDays.ToString() : string.Empty;
            }
            // The allocation is loaded before the blank check, so clearing the value also triggers
            // it. Blank input stores 0.
            set
            {
                //修改天数，要重新拆分MO
                __LoadMoAllocateByModify(remOrderDetail);

                if (value.Length == 0)
                    remOrderDetail.OrgDays = 0;
                else
                    remOrderDetail.OrgDays = DataConvertor.ToDecimal(value);
            }
        }

        /// <summary>
        /// 辅助日产量
        /// </summary>
        protected string __detailDAuxDailyQty
        {
            get
            {
                return !(remOrderDetail.IsPropertyNull(RemOrderDetail.AuxDailyQtyStr)) ? remOrderDetail.AuxDailyQty.ToString() : string.Empty;
            }
            set
            {
                if (value.Length == 0)
                    remOrderDetail.AuxDailyQty = 0;
                else
                    remOrderDetail.AuxDailyQty = DataConvertor.ToDecimal(value);
            }
        }
        /// <summary>
        /// 数量
        /// </summary>
        protected override string __detailDQty
        {
            get
            {
                return !(remOrderDetail.QtyInfo.IsPropertyNull(QtyInfo.__Property.Qty)) ? remOrderDetail.QtyInfo.Qty.ToString() : string.Empty;
            }
            set
            {
                // Loads the allocation even for blank input, then stores 0 or the parsed decimal
                // in QtyInfo.
                __LoadMoAllocateByModify(remOrderDetail);
                if (value.Length == 0)
                    remOrderDetail.QtyInfo.Qty = 0;
                else
                    remOrderDetail.QtyInfo.Qty = DataConvertor.ToDecimal(value);
            }
        }

        /// <summary>
        /// 辅助数量
        /// </summary>
        protected override string __detailDAuxQty
        {
            get
            {
                return !(remOrderDetail.QtyInfo.IsPropertyNull(QtyInfo.__Property.AuxQty)) ? remOrderDetail.QtyInfo.AuxQty.ToString() : string.Empty;
            }
            set
            {
                // Same order as the quantity setter, but applied to the auxiliary quantity.
                __LoadMoAllocateByModify(remOrderDetail);
                if (value.Length == 0)
                    remOrderDetail.QtyInfo.AuxQty = 0;
                else
                    remOrderDetail.QtyInfo.AuxQty = DataConvertor.ToDecimal(value);
            }
        }
        #endregion

        #region 保存方法
        /// <summary>
        /// 执行保存业务，返回保存后的订单ID
        /// </summary>
        protected abstract int _ExecuteSaveBF(RemOrderDs moDs);

        /// <summary>
        /// 保存方法，保存成功返回1，无需保存返回0
        /// </summary>
        /// <returns></returns>
        public int Save()
        {
            //加载数据集
            RemOrderDs ds;

            #region 检查对象是否合法
            try
            {
                // A blank entity returns 0 without saving anything.
                if (_CurrentMOM.IsBlank())
                {
                    return 0;
                }
                ds = (RemOrderDs)_CurrentMOM.DataObject;
                // A dataset with no changes also returns 0, so the caller can tell "nothing to
                // save" apart from a save.
                if (!ds.HasChanges())
                {
                    return 0;
                }
                // The structure check runs before Pack, and both run before any save call. A
                // failure in either stops the save.
                _CurrentMOM.CheckStructureIntegrity();
                _CurrentMOM.Pack();
            }
            catch (NullReferenceException e)
            {
                // Only a NullReferenceException from this block is wrapped. Other exceptions pass
                // through unchanged.
                throw new UFRunTimeException("the mom entity object is null", e);
            }
            #endregion

            #region 设置修改状态
            bool detailChanged = false;
            bool moallocateChanged = false;
            bool isNewUncommitted = false;
            bool isModifyUncommitted = false;
            // Allocation changes are checked only when no detail changed, so moallocateChanged is
            // always false if detailChanged is true.
            if (ds.RemOrderDetails.GetChanges()!=null)
                detailChanged = true;
            if (!detailChanged)
            {
                if (ds.MoAllocates.GetChanges()!=null)
                    moallocateChanged = true;
            }

            // Add mode marks a new uncommitted order. Otherwise Modify mode, or an allocation-only
            // change, marks a modify. For example, Browse mode with only allocation edits sets
            // isModifyUncommitted to true.
            if (_BillEditingMode == EnumBillEditingMode.Add)
                isNewUncommitted = true;
            else if (_BillEditingMode == EnumBillEditingMode.Modify ||
                            moallocateChanged)
                isModifyUncommitted = true;
            #endregion

            // The subclass performs the save and returns the order id that is used for the reload.
            int moID = _ExecuteSaveBF(ds);

            // Reloading replaces __mom and switches to Browse mode. The variation is recorded
            // after this, using the reloaded CurrentId and CurrentMoCode.
            LoadById(moID);
            OrderProcess.SaveOrderVariation(CurrentId, CurrentMoCode, this, detailChanged, moallocateChanged, isNewUncommitted, isModifyUncommitted);
            return 1;
        }
        #endregion

        #region 参考订单放弃方法
        /// <summary>
        /// 订单放弃方法
        /// </summary>
        public void Undo()
        {
            //退出编辑状态
            LoadById(CurrentId);
        }

        #endregion

        #region 可编辑的表间参数

        /// <summary>
        /// Sets the cursor, then fills a table for the requested entry screen. "Log" gets the row
        /// and details. Every other entry type gets this object, the entity, the row and the loaded
        /// allocation id list.
        /// </summary>
        public override Hashtable GetEntryData(string entryType, int row)
        {
            _CurrentDetailPropertyRow = row;
            Hashtable ht = new Hashtable();
            try
            {
                switch (entryType)
                {
                    #region 日志
                    case "Log":
                        {
                            ht.Add("Row", row);
                            ht.Add("OrderDetails", __mom.OrderDetails);
                        }
                        break;
                    #endregion
                    default:
                        {
                            #region 计划汇总
                            // __moAllocatesLoaded records which detail ids already have
                            // allocations loaded, so an existing row loads them once. Rows in the
                            // Added state are skipped.
                            RemOrderDetail _moDetail = _CurrentMOM.RemOrderDetails[row];
                            //新增行尚未拆分，不装载分配数据
                            if (!__moAllocatesLoaded.Contains(_moDetail.MoDId)
                                && _moDetail.ItemState != System.Data.DataRowState.Added)
                                __LoadMoAllocates(_moDetail.MoDId, false);
                            #endregion 
                            ht.Add("ParentUIP", this);
                            ht.Add("OrderEntity", __mom);
                            ht.Add("Row", row);
                            ht.Add("MoDIdList", __moAllocatesLoaded);
                        }
                        break;
                }
            }
            catch (NullReferenceException nullE)
            {
                throw new UFRunTimeException("The RemOrder entity object is null", nullE);
            }
            return ht;
        }

        /// <summary>
        /// Only "MoAllocate" changes state. "Log" and unknown types do nothing.
        /// </summary>
        public override void GetEntryReturnData(object data)
        {
            Hashtable ht = (Hashtable)data;
            string entryType = (string)ht["EntryType"];
            switch (entryType)
            {
                #region 日志
                case "Log":
                    break;
                #endregion
                case "MoAllocate":
                    Hashtable mh = (Hashtable)ht["Data"];
                    EnumBillEditingMode entryBillEditingMode = (EnumBillEditingMode)mh[EnumOrderMoAllocateHashKey.EntryBillEditingMode.ToString()];
                    bool closeType = (bool)ht["CloseType"];
                    // The returned data is applied only when the entry screen was not closed by
                    // cancel, per CloseType, and either this screen or the entry screen was in
                    // Modify mode.
                    if (!closeType && (_BillEditingMode == EnumBillEditingMode.Modify || entryBillEditingMode == EnumBillEditingMode.Modify))
                    {
                        // __mom is built over the returned dataset, that dataset is merged into
                        // the new entity's DataObject, and __mom is then rebuilt from
                        // _CurrentMOM.DataObject, which at that point is the entity just built.
                        RemOrderDs entityData = (RemOrderDs)mh[EnumOrderMoAllocateHashKey.EntityDataSet.ToString()];
                        __mom = new RemOrder(entityData);
                        //注意：不能修改以下这行的顺序！
                        __mom.DataObject.Merge(entityData);
                        __mom = new RemOrder(_CurrentMOM.DataObject as RemOrderDs);

                        // Takes over the entry screen's list of loaded detail ids so that later
                        // entries do not load them again.
                        __moAllocatesLoaded = (ArrayList)mh[EnumOrderMoAllocateHashKey.EntityMoDIdList.ToString()];
                    }
                    break;
            }
        }
        #endregion


        #region 装载MO
        /// <summary>
        /// 建立实体
        /// </summary>
        /// <param name="momDS"></param>
        /// <param name="refYn"></param>
        protected void __CreateMOMEntity(RemOrderDs momDS,bool refYn)
        {
            // A null dataset leaves __mom and the current id unchanged, but the mode still becomes
            // Browse.
            if (momDS != null)
            {
                __mom = new RemOrder(momDS);
                m_CommonItemProxy = new EntityCommonItemProxy(__mom.CommonItem);
                CurrentId = __mom.MoId;
                CurrentMoCode = __mom.MoCode;
                // Reference data is loaded into the dataset only when refYn is true. LoadById
                // always passes true.
                if (refYn)
                    MomBEReferenceDataUtils.LoadRemOrderReferenceData(momDS);
            }
            _BillEditingMode = EnumBillEditingMode.Browse;
        }
        /// <summary>
        /// 根据单据ID装载订单
        /// </summary>
        /// <param name="id"></param>
        public override void LoadById(int id)
        {
            //装载数据
            __CutExistRefThread();
            RemOrderDs ds;
            try
            {
                // Loads the dataset through the dispatcher with the "LoadById" operation.
                ds = m_BFDispatcher.BFRemOrder_LoadData("LoadById", id, this);
            }
            catch (UFArgumentException argE)
            {
                // Argument errors are rethrown as a runtime exception that wraps the original.
                throw new UFRunTimeException("The parameter is invalid to call MOMExecutor.BFRemOrder_LoadData!", argE);
            }
            catch (UFNoDataException noE)
            {
                // When no data is found, the entity is cleared, the id is set to -1 and the code
                // to empty before the exception is thrown again.
                __mom = null;
                CurrentId = -1;
                CurrentMoCode = string.Empty;
                throw noE;
            }

            //建立实体
            __CreateMOMEntity(ds, true);

        }
        #endregion

        /// <summary>
        /// 参考订单明细属性
        /// </summary>
        protected RemOrderDetail _CurrentRemOrderDetail
        {
            get
            {
                // Null when the current detail is not a RemOrderDetail.
                return _CurrentOrderDetail as RemOrderDetail;
            }

        }

        protected RemOrderDetail remOrderDetail
        {
            get
            {
                // Returns the same value as _CurrentRemOrderDetail.
                return _CurrentOrderDetail as RemOrderDetail;
            }
        }

        /// <summary>
        /// 获取工作线的所有信息( 工作线 明细)
        /// </summary>
        protected PartProline _Partline
        {
            get
            {
                // Each read with a nonzero line id runs an existence check and a full load through
                // the dispatcher. __partProLine and __partprolineid are updated, but this getter
                // does not read them back.
                if (!_CurrentRemOrderDetail.IsPropertyNull(OrderDetail.PartProLineIdStr) && _CurrentRemOrderDetail.PartProLineId != 0)
                {
                    __partprolineid = _CurrentRemOrderDetail.PartProLineId;
                    if (!m_BFDispatcher.BFPartProline_IsPartProLineIdExist(__partprolineid, this))
                        return null;
                    PartProlineDs ds = m_BFDispatcher.BFPartProline_LoadData("LoadById", __partprolineid, this);
                    __partProLine = new PartProline(ds);
                    return __partProLine;
                }
                else
                    return null;
            }
        }

        protected PartProlineDetail _PartProlineDetail
        {
            get
            {
                if (_Partline != null && !_CurrentRemOrderDetail.IsPropertyNull(OrderDetail.PartProLineDIdStr))
                {
                    // The detail is looked up again only when PartProLineDId differs from the
                    // cached id. With the same id, the cached __partProlineDetail is returned even
                    // though _Partline was loaded again.
                    if (_CurrentRemOrderDetail.PartProLineDId != __partprolinedid)
                    {
                        __partprolinedid = _CurrentRemOrderDetail.PartProLineDId;
                        int index = _Partline.PartProlineDs.GetIndexByid(__partprolinedid);
                        // A line id missing from the loaded line caches null, so later reads for
                        // the same id also return null.
                        if (index < 0)
                        {
                            __partProlineDetail = null;
                            return null;
                        }
                        __partProlineDetail = _Partline.PartProlineDs[index];
                    }
                    return __partProlineDetail;
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// 装载生产线
        /// </summary>
        /// <param name="ddr"></param>
        protected void __GetPartLineData(RemOrderDetail ddr)
        {
            // Each use of _PartProlineDetail below evaluates _Partline again, which calls the
            // dispatcher on every access.
            if (_PartProlineDetail != null && ddr != null)
            {
                // Routing is overwritten only when the line detail has a SubRoutingId that is set
                // and nonzero.
                if (!_PartProlineDetail.IsPropertyNull(PartProlineDetail.SubRoutingIdStr) && _PartProlineDetail.SubRoutingId != 0)
                {
                    ddr.RoutingId = _PartProlineDetail.SubRoutingId;
                }
                ddr.MDeptCode = _PartProlineDetail.ProLine.DeptCode;

                // For any group type other than Normal, the auxiliary unit, change rate and
                // auxiliary daily quantity are copied before ComputeQty runs.
                if (ddr.Inventory.GroupType != (int)EnumInvGroupType.Normal)
                {
                    ddr.QtyInfo.GroupType = ddr.Inventory.GroupType;
                    ddr.AuxUnitCode = _Partline.AuxUnitCode;
                    ddr.QtyInfo.ChangeRate = _PartProlineDetail.QtyInfo.ChangeRate;
                    ddr.AuxDailyQty = _PartProlineDetail.QtyInfo.AuxQty;
                    ddr.ComputeQty();
                }
                ddr.DailyQty = _PartProlineDetail.QtyInfo.Qty;
                // Original days are quantity divided by daily quantity, and are skipped when the
                // daily quantity is 0. For example, 100 / 25 gives 4.
                if (ddr.DailyQty != 0)
                    ddr.OrgDays = ddr.QtyInfo.Qty / ddr.DailyQty;
                // The calendar is looked up from the line detail id and is used for the work-date
                // offsets below.
                int calendarid = m_BFDispatcher.BFRemOrder_GetCalendarIdByPRLId(_PartProlineDetail.PartProLineDId, this);
                if (!ddr.IsPropertyNull("FUSD") && !ddr.IsPropertyNull("Days"))
                {

                    // These calendar calls run only when FUSD and Days are both set.
                    m_BASDispatcher.BFCalendar_GetCalWorkDateByOffset(calendarid, ddr.FUSD, ddr.Days, this);
                    m_BASDispatcher.BFCalendar_GetCalWorkDateByOffset(calendarid, ddr.FUCD, ddr.Days, this);
                }
            }
        }

        #region 辅助属性

        /// <summary>
        /// Base columns are written first, then the production line, date and quantity columns of
        /// the current detail.
        /// </summary>
        protected override void _AppendCurrentDetailDataXmlEx(XmlDataCreator xml)
        {
            base._AppendCurrentDetailDataXmlEx(xml);
            xml.AddData("DWcCode", __detailDWcCode);
            xml.AddData("DWcDesc", __detailDWcDesc);
            xml.AddData("DFUSD", __detailDFUSD);
            xml.AddData("DFUCD", __detailDFUCD);
            xml.AddData("DLUSD", __detailDLUSD);
            xml.AddData("DLUCD", __detailDLUCD);
            xml.AddData("DDailyQty", __detailDDailyQty);
            xml.AddData("DDays", __detailDDays);
            xml.AddData("DOrgDays", __detailDOrgDays);
            xml.AddData("DAuxDailyQty", __detailDAuxDailyQty);
        }

        /// <summary>
        /// 参考订单实体
        /// </summary>
        protected RemOrder _CurrentMOM
        {
            get
            {
                // Null when __mom is not a RemOrder.
                return __mom as RemOrder;
            }
        }
        #endregion

        #region 拆单方法
        internal override void UndoByAllocateEntry(IOrderDs ds, int orderDetailID, out IOrder orderEntity)
        {
            // Rebuilds the entity from the dataset with reference data and switches to Browse
            // mode.
            __CreateMOMEntity(ds as RemOrderDs, true);
            orderEntity = this.__mom;
        }
        internal override void DirectSaveByAllocateEntry(out IOrder orderEntity)
        {
            // If Save saved, it has already reloaded __mom, so the reloaded entity is returned. If
            // it returned 0, the current entity is returned unchanged.
            this.Save();
            orderEntity = this.__mom;
        }
        #endregion
    }
}
