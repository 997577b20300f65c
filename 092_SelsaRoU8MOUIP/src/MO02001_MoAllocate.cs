/*
 * Backs the allocation card for an order detail. It exposes the detail's start and due dates and
 * each allocation row's demand date as display strings, and it fills in an unset demand date the
 * first time the row is read. Rows are deleted only after a server-side flag check, and the edited
 * detail is then saved. Both concrete classes inherit the date handling and Save from
 * MOrder_MoAllocateBase. They supply only the schema names, the loading of an MOrder dataset with
 * its reference data, and the standalone save. Save takes one of three paths: it refreshes only
 * the copied dataset when the user has no persist rights, delegates to the parent UIP when one
 * exists, or otherwise saves the detail alone.
 */
using System;
using System.Collections.Generic;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.MO.UIP
{
    #region MOrder_MoAllocateBase
    /// <summary>
    /// 生产订单、MRP计划订单交单数据UIP
    /// </summary>
    public abstract class MOrder_MoAllocateBase : Order_MoAllocateBase
    {
        /// <summary>
        /// Returns an empty string when the detail has no start date and the long date form
        /// otherwise. The null check is made on _orderDetail, but the value is read through the
        /// MOrderDetail cast, so the detail has to be an MOrderDetail.
        /// </summary>
        public string StartDate//开工日期
        {
            get { return _orderDetail.IsPropertyNull("StartDate") ? string.Empty : _CurrentMOrderDetail.StartDate.ToLongDateString(); }
        }
        public string DueDate//完工日期
        {
            get { return _orderDetail.IsPropertyNull("DueDate") ? string.Empty : _CurrentMOrderDetail.DueDate.ToLongDateString(); }
        }

        protected override string __detailDStartDemDate
        {
            get
            {
                // Reads the allocation row picked by _CurrentDetailPropertyRow, so callers must
                // set that index before reading.
                Moallocate allocateItem = _orderDetail.MoAllocates[_CurrentDetailPropertyRow];
                // This getter writes defaults: an unset start or end demand date is filled with
                // the detail's StartDate. Both therefore begin equal to the order's start date,
                // and the row changes just by being displayed.
                if (allocateItem.IsPropertyNull("StartDemdate")) allocateItem.StartDemDate = _CurrentMOrderDetail.StartDate;
                if (allocateItem.IsPropertyNull("EndDemdate")) allocateItem.EndDemDate = _CurrentMOrderDetail.StartDate;
                return allocateItem.IsPropertyNull("StartDemdate") ? string.Empty : allocateItem.StartDemDate.ToLongDateString(); ;
            }
            set
            {
                Moallocate allocateItem = _orderDetail.MoAllocates[_CurrentDetailPropertyRow];
                // Text that Utils.IsDateTimeString rejects is ignored and leaves the row
                // unchanged. An empty string reaches the clearing branch only if that check
                // accepts it.
                if (!Utils.IsDateTimeString(value)) return;
                // Start and end demand dates are always cleared together or set together to the
                // same parsed value.
                if (value.Length == 0)
                {
                    allocateItem.SetPropertyNull("StartDemDate");
                    allocateItem.SetPropertyNull("EndDemDate");
                }
                else
                {
                    allocateItem.StartDemDate = DataConvertor.ToDateTime(value);
                    allocateItem.EndDemDate = DataConvertor.ToDateTime(value);
                }
            }
        }
        protected MOrderDetail _CurrentMOrderDetail
        {
            get { return _orderDetail as MOrderDetail; }
        }

        /// <summary>
        /// Returns -1 with no detail loaded and 0 for a blank detail. It returns 1 after a
        /// copy-only update or a save through the parent UIP, and otherwise whatever
        /// _SaveOrderDetailAlone returns, which is CurrentId in both subclasses here.
        /// </summary>
        public override int Save()
        {
            if (_orderDetail == null)
                return -1;
            try
            {
                if (_orderDetail.IsBlank()) return 0;//整单单据为空
                _orderDetail.CheckStructureIntegrity();
            }
            catch (NullReferenceException nullEx)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFRunTimeException("the mom entity object is null", nullEx);
            }
            // Without persist rights nothing is stored. Only the copied dataset is refreshed from
            // the in-memory entity, and the caller still receives 1.
            if (!_HavePersistPower)
            {  //无存盘权限(UIP权限)
                _UpdateCopyedDataSet(_mom.DataObject);//更新数据集    
                return 1;
            }
            if (__parentUIP != null)
            {//从上级UIP里进入卡片
                // The parent performs the save and hands back a new _mom. The card therefore
                // reloads by CurrentId and re-fetches its detail from the reloaded order before
                // refreshing the copied dataset; without this it would keep showing the pre-save
                // entity.
                __parentUIP.DirectSaveByAllocateEntry(out _mom);
                LoadById(CurrentId);
                _CurrentOrderDetail = _CurrentOrder.OrderDetails.GetItem(CurrentId);
                _UpdateCopyedDataSet(_mom.DataObject);//更新数据集 
                return 1;
            }
            return _SaveOrderDetailAlone();
        }

        /// <summary>
        /// Base head data goes first, then the start and due date strings, which are empty when
        /// unset.
        /// </summary>
        protected override void _AppendCurrentHeadDataXmlEx(XmlDataCreator xml)
        {
            base._AppendCurrentHeadDataXmlEx(xml);
            xml.AddData("StartDate", StartDate);
            xml.AddData("DueDate", DueDate);
        }

    }
    #endregion


    #region MO02001_MoAllocate
    /// <summary>
    /// 生产订单交单UIP
    /// </summary>
    public class MO02001_MoAllocate : MOrder_MoAllocateBase
    {
        /// <summary>
        /// The row index is set first because the allocation id is read through it. The server flag
        /// check runs before Remove, so a refused delete leaves the rows untouched. After removal
        /// the editing mode becomes Update and the sort data is synchronised for that row. This
        /// class does not check the issued quantity.
        /// </summary>
        public override void DeleteDetail(int row)
        {
            IBusinessRowItemContainer moaDetails = _MoAllocateDetails;

            _CurrentDetailPropertyRow = row;
            int allocateId = _orderDetail.MoAllocates[_CurrentDetailPropertyRow].AllocateId;
            bool bret = false;
            bret = MOMExecutor.BFMomProcess_GetSTFlag(allocateId, this);

            if (bret==true)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013163"));
            }
            moaDetails.Remove(row);
            _BillEditingMode = EnumBillEditingMode.Update;
            _SynchroDataSortDelete(row);
        }

        protected override string _HeadUIPSchemaName
        {
            get
            {
                return "MO02001_MoAllocateHead";
            }
        }
        protected override string _DetailUIPSchemaName
        {
            get
            {
                return "MO02001_MoAllocateDetail";
            }
        }
        /// <summary>
        /// Loads the detail dataset by navigation flag and order id and wraps it in an MOrder. It
        /// then fills reference data into that same dataset before handing out both.
        /// </summary>
        protected override void _PrepareDirectLoadData(string navFlag, int moMId, out IOrderDs orderDs, out IOrder orderEntity)
        {
            MOrderDs _tempODs = MOMExecutor.BFMOrder_LoadOrderDetailData(navFlag, moMId, this);
            orderEntity = new MOrder(_tempODs);
            MomBEReferenceDataUtils.LoadMOrderReferenceData(_tempODs);
            orderDs = _tempODs;
        }
        protected override int _SaveOrderDetailAlone()
        {
            // Saves only the current detail. The call differs from MO03002 only in its last
            // argument, false here and true there, and the reload afterwards leaves the card on
            // stored data.
            OrderProcess.SaveMOrderDetailAlone(_mom as MOrder, this, false);
            LoadById(CurrentId);
            return CurrentId;
        }


    }
    #endregion


    #region MO03002_MoAllocate
    /// <summary>
    /// 马格表交单UIP
    /// </summary>
    public class MO03002_MoAllocate : MOrder_MoAllocateBase
    {
        /// <summary>
        /// Follows the same steps as MO02001's delete, but also refuses when the row's IssQty is
        /// non-zero; that check runs after the flag check and before Remove.
        /// </summary>
        public override void DeleteDetail(int row)
        {
            IBusinessRowItemContainer moaDetails = _MoAllocateDetails;

            _CurrentDetailPropertyRow = row;
            int allocateId = _orderDetail.MoAllocates[_CurrentDetailPropertyRow].AllocateId;
            bool bret = false;
            bret = MOMExecutor.BFMomProcess_GetSTFlag(allocateId, this);

            if (bret == true)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013163"));
            }

            Moallocate mselectedMoAllocate = _orderDetail.MoAllocates[row];
            if (mselectedMoAllocate.IssQty != 0)
                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013042"));//已执行分配项不能删除

            moaDetails.Remove(row);
            _BillEditingMode = EnumBillEditingMode.Update;
            _SynchroDataSortDelete(row);
        }
        /// <summary>
        /// Reuses the MO02001 head and detail schema names, so both cards share one layout.
        /// </summary>
        protected override string _HeadUIPSchemaName
        {
            get
            {
                return "MO02001_MoAllocateHead";
            }
        }
        protected override string _DetailUIPSchemaName
        {
            get
            {
                return "MO02001_MoAllocateDetail";
            }
        }

        protected override void _PrepareDirectLoadData(string navFlag, int moMId, out IOrderDs orderDs, out IOrder orderEntity)
        {
            MOrderDs _tempODs = MOMExecutor.BFMOrder_LoadOrderDetailData(navFlag, moMId, this);
            orderEntity = new MOrder(_tempODs);
            MomBEReferenceDataUtils.LoadMOrderReferenceData(_tempODs);
            orderDs = _tempODs;
        }
        protected override int _SaveOrderDetailAlone()
        {
            // Passes true where MO02001 passes false, then reloads and returns CurrentId.
            OrderProcess.SaveMOrderDetailAlone(_mom as MOrder, this, true);
            LoadById(CurrentId);
            return CurrentId;
        }

    }
    #endregion
}
