/*
 * Base class for production-order bill screens. It loads an order through MOMExecutor, wraps the
 * returned MOrderDs in an MOrder held in __mom, and exposes the current detail's start and due
 * dates as strings for the detail XML. Save checks the entity, hands the dataset to the subclass's
 * _ExecuteSaveBF, reloads by the returned id and then calls OrderProcess.SaveOrderVariation to log
 * the change. GetEntryData feeds the log and material-allocation entry windows, and
 * GetEntryReturnData adopts their edits. LoadById and UndoByAllocateEntry both end in
 * __CreateMOMEntity, which resets the editing mode to Query.
 */
using System;
using System.Collections;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;

using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.MO.BE;
using System.Data;

namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    /// 生产订单界面总父类。
    /// </summary>
    public abstract class MOrderUIPBase : OrderUIPBase, IBillCommand
    {
        #region 单据操作
        public abstract void Delete();

        /// <summary>
        /// 新建
        /// </summary>
        public abstract void New();


        /// <summary>
        /// 保存BF引用。
        /// </summary>
        /// <returns>保存后的ID</returns>
        protected abstract int _ExecuteSaveBF(MOrderDs moDs);


        #endregion

        #region 单据特殊属性获取和设置 ----修改时 判断没改不调用

        /// <summary>
        /// 生产订单  - Save 订单用的属性 开始时间
        /// </summary>
        protected string __detailDStartDate
        {
            get
            {
                // A null StartDate reads as an empty string; otherwise ToLongDateString formats
                // the date, so the text follows the current culture's long date pattern.
                return _CurrentMOrderDetail.IsPropertyNull("StartDate") ? string.Empty :
                    _CurrentMOrderDetail.StartDate.ToLongDateString();
            }
            set
            {
                // Strings that Utils.IsDateTimeString rejects are dropped silently and the stored
                // date stays unchanged.
                if (Utils.IsDateTimeString(value) == false)
                    return;

                // If an empty string passes that check, it clears StartDate rather than being
                // converted.
                if (value.Length == 0)
                    _CurrentMOrderDetail.SetPropertyNull("StartDate");   //为空的情况
                else
                {
                    // The detail's allocations go through __LoadMoAllocateByModify before
                    // StartDate is assigned; the due-date setter below makes no such call.
                    __LoadMoAllocateByModify(_CurrentMOrderDetail);

                    _CurrentMOrderDetail.StartDate = DataConvertor.ToDateTime(value);
                }
            }
        }

        /// <summary>
        /// 生产订单  - Save 订单用的属性 截至时间
        /// </summary>
        protected string __detailDDueDate
        {
            get
            {
                // Same null-to-empty and long-date formatting as the start date.
                return _CurrentMOrderDetail.IsPropertyNull("DueDate") ? string.Empty :
                    _CurrentMOrderDetail.DueDate.ToLongDateString();
            }
            set
            {
                if (Utils.IsDateTimeString(value) == false)
                    return;

                if (value.Length == 0)
                    _CurrentMOrderDetail.SetPropertyNull("DueDate");     //为空的情况
                else
                    _CurrentMOrderDetail.DueDate = DataConvertor.ToDateTime(value);
            }
        }

        #endregion
        /// <summary>
        /// //xml数据添加生产订单子表的属性
        /// </summary>
        protected override void _AppendCurrentDetailDataXmlEx(XmlDataCreator xml)
        {
            // Base detail fields are written first, then the two dates. They are read through the
            // properties above, so a null date is sent as empty.
            base._AppendCurrentDetailDataXmlEx(xml);

            xml.AddData("DStartDate", __detailDStartDate);
            xml.AddData("DDueDate", __detailDDueDate);
        }

        #region IBillSubUIP 成员
        /// <summary>
        /// 为界面条目信息窗口提供数据，解决NullReferenceException的问题。
        /// </summary>
        public override Hashtable GetEntryData(string entryType, int row)
        {
            _CurrentDetailPropertyRow = row;   // 加额外调用, 保证字表属性修改的xml数据是与当前行的

            Hashtable data = new Hashtable();

            try
            {

                switch (entryType)
                {
                    // The log window needs only the row and the whole detail collection, so this
                    // case returns before any allocation loading.
                    case "Log":
                        {
                            data.Add("Row", row);
                            data.Add("OrderDetails", __mom.OrderDetails);
                            return data;
                        }
                    default:
                        break;
                }

                // For every other entry type, the row's allocations are fetched once. A MoDId
                // already in __moAllocatesLoaded, or a row still in Added state, skips
                // __LoadMoAllocates.
                IOrderDetail currentOrderDetail = __mom.OrderDetails.GetItem(row);

                if (__moAllocatesLoaded.Contains(currentOrderDetail.MoDId) == false
                    && currentOrderDetail.ItemState != DataRowState.Added)
                    __LoadMoAllocates(currentOrderDetail.MoDId, false);

                data.Add("ParentUIP", this);
                data.Add("OrderEntity", __mom);
                data.Add("Row", row);
                // The table holds a reference to the loaded-id ArrayList; GetEntryReturnData later
                // replaces it with the list the window returns.
                data.Add("MoDIdList", __moAllocatesLoaded);
            }
            catch (NullReferenceException nullE)
            {
                // Any NullReferenceException in the block, such as from a null __mom, is rethrown
                // as UFRunTimeException with the original kept as inner exception.
                throw new UFRunTimeException("The MOrder entity object is null", nullE);
            }

            return data;
        }
        /// <summary>
        /// 用于响应条目窗口点击Close(用于处理返回的数据)。
        /// </summary>
        /// <param name="data">字典集</param>
        public override void GetEntryReturnData(object data)
        {
            // The returned table must carry EntryType. For MoAllocate it also needs CloseType and
            // a Data table, or the casts and unboxing throw.
            Hashtable source = (Hashtable)data;

            string entryType = (string)source["EntryType"];

            switch (entryType)
            {
                case "Log":
                    {
                        break;
                    }
                case "MoAllocate":
                    {
                        Hashtable entryData = (Hashtable)source["Data"];
                        EnumBillEditingMode entryEditingMode = (EnumBillEditingMode)entryData["EntryBillEditingMode"];

                        // Nothing is adopted when CloseType is true, or when neither this bill nor
                        // the entry window was in Modify mode. Example: a bill in Query with the
                        // window in Modify still proceeds.
                        if ((bool)source["CloseType"] == true ||
                                (base._BillEditingMode != EnumBillEditingMode.Modify &&
                                  entryEditingMode != EnumBillEditingMode.Modify)) // 不是修改状态下 
                        {
                            // 没有修改将不处理
                            break;
                        }

                        MOrderDs orderDs = (MOrderDs)entryData["EntityDataSet"];

                        // __mom is rebuilt around the window's MOrderDs. That dataset is merged
                        // into the entity's data object, the entity is built once more over that
                        // data object, and then the window's loaded MoDId list is adopted.
                        __mom = new MOrder(orderDs);
                        __mom.DataObject.Merge(orderDs);

                        __mom = new MOrder(__mom.DataObject as MOrderDs);

                        __moAllocatesLoaded = (ArrayList)entryData["EntityMoDIdList"];

                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// 保存生产订单单据数据。
        /// 该方法会访问后台业务逻辑以保存数据。
        /// 若单据没有变化或者数据对象为空则不调用后台业务。
        /// </summary>
        /// <returns>保存成功返回1，未保存返回0</returns>
        public int Save()
        {
            MOrderDs moDs;
            try
            {
                // Returns 0 without calling the backend when the entity is blank or its dataset
                // has no pending changes. A null __mom makes IsBlank throw, and the catch rewraps
                // that.
                if (_CurrentMOM.IsBlank())
                    return 0;

                moDs = (MOrderDs)_CurrentMOM.DataObject;

                if (moDs.HasChanges() == false)
                    return 0;

                // The integrity check and Pack run only when there is something to save.
                _CurrentMOM.CheckStructureIntegrity();
                _CurrentMOM.Pack();
            }
            catch (NullReferenceException nullE)
            {
                throw new UFRunTimeException("the mom entity object is null", nullE);
            }

            // 判断生产订单选项是否需求需要记录
            bool bchange = false;           // 生产订单是否变更
            // ballocate is tested only when the detail table has no changes, so at most one of
            // bchange and ballocate is true.
            bool ballocate = false;         // 生产订单的材料分配页是否变化
            bool bnew = false;              // 是否需要进行新建变化表体的数据记录
            bool bmodify = false;           // 是否需要进行修改变化表体的数据记录

            if (moDs.MOrderDetails.GetChanges() != null)
            {
                bchange = true;
            }

            if (!bchange)
            {
                if (moDs.MoAllocates.GetChanges() != null)
                {
                    ballocate = true;
                }
            }

            // Traced: in New mode bnew is set and bmodify stays false even if allocations changed.
            // In Modify mode, or in any mode where only allocations changed, bmodify is set.
            // Example: Query mode with only an edited allocation gives bchange false, ballocate
            // true, bnew false, bmodify true.
            if (_BillEditingMode == SelsaRo.U8.WELNOREN.DP.EnumBillEditingMode.New)
            {
                bnew = true;
            }
            else if (_BillEditingMode == SelsaRo.U8.WELNOREN.DP.EnumBillEditingMode.Modify || ballocate == true)
            {
                bmodify = true;
            }
            // 执行保存处理, 子类实现并返回保存后的单据ID。
            int moId = _ExecuteSaveBF(moDs);
            // The flags are computed before this point because LoadById replaces __mom with
            // freshly loaded data and sets CurrentId and CurrentMoCode, which the variation log
            // then receives.
            LoadById(moId);

            // 记录订单变化
            OrderProcess.SaveOrderVariation(CurrentId, CurrentMoCode, this, bchange, ballocate, bnew, bmodify);
            return 1;
        }

        /// <summary>
        /// 重新加载数据，恢复为原始值
        /// </summary>
        public void Undo()
        {
            // Discards unsaved edits by reloading the stored order for CurrentId, which also
            // returns the screen to Query mode.
            LoadById(CurrentId);	//重新加载数据
        }

        #endregion

        #region IDataLoad 成员
        /// <summary>
        /// 装载
        /// </summary>
        /// <param name="id">ID</param>
        public override void LoadById(int id)
        {
            __CutExistRefThread();

            MOrderDs moDs;

            try
            {
                moDs = MOMExecutor.BFMOrder_LoadData("LoadById", id, this);
            }
            catch (UFArgumentException argE)
            {
                // Argument errors from the loader are rethrown as runtime errors, with the
                // original kept as inner exception.
                throw new UFRunTimeException("The parameter is invalid to call MOMExecutor.BFMOrder_LoadData!", argE);
            }
            catch (UFNoDataException noDataE)
            {
                // When no order exists for the id, the entity, id and code are cleared before the
                // exception propagates, so no earlier order stays current.
                __mom = null;
                CurrentId = -1;
                CurrentMoCode = string.Empty;

                throw noDataE;
            }

            __CreateMOMEntity(moDs, false);
        }

        /// <summary>
        /// Wraps a loaded dataset in a new MOrder and refreshes the common-item proxy, id and code;
        /// refYn also loads reference data for the dataset. A null dataset leaves the entity
        /// untouched, but the mode is still reset to Query.
        /// </summary>
        protected void __CreateMOMEntity(MOrderDs momDS, bool refYn)
        {
            if (momDS != null)
            {
                __mom = new MOrder(momDS);
                m_CommonItemProxy = new EntityCommonItemProxy(__mom.CommonItem);

                CurrentId = __mom.MoId;
                CurrentMoCode = __mom.MoCode;

                if (refYn)
                    MomBEReferenceDataUtils.LoadMOrderReferenceData(momDS);
            }

            _BillEditingMode = EnumBillEditingMode.Query;

        }

        #endregion

        #region 获取当前订单子表的BE实体
        /// <summary>
        /// 当前的订单子表。
        /// </summary>
        protected MOrderDetail _CurrentMOrderDetail
        {
            // The as cast yields null when the current detail is not a MOrderDetail, so callers
            // get null rather than a cast exception.
            get { return _CurrentOrderDetail as MOrderDetail; }
        }
        /// <summary>
        /// 当前的生产订单。
        /// </summary>
        protected MOrder _CurrentMOM
        {
            get { return __mom as MOrder; }
        }
        #endregion

        /// <summary>
        /// 根据材料分配的入口而撤销修改内容到原始状态
        /// </summary>
        internal override void UndoByAllocateEntry(IOrderDs ds, int orderDetailID, out IOrder orderEntity)
        {
            // Rebuilds the entity from the dataset supplied by the allocation entry, with
            // reference data loaded, and hands it back.
            MOrderDs orderDs = ds as MOrderDs;
            __CreateMOMEntity(orderDs, true);
            orderEntity = __mom;
        }
        /// <summary>
        /// 根据材料分配的入口而直接保存数据
        /// </summary>
        internal override void DirectSaveByAllocateEntry(out IOrder orderEntity)
        {
            // Goes through the normal Save path, so an unchanged order never reaches the backend.
            // The entity handed back is whatever __mom holds afterwards, reloaded only when a save
            // happened.
            Save();
            orderEntity = __mom;
        }
    }
}
