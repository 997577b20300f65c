/*
 * Provides the allocation card for RemOrder details. The base class shows the detail's planned and
 * latest start and completion dates and its daily quantity as strings. It also maps each
 * allocation row's start and end demand dates and daily requirement quantities, and adds them all
 * to the head and detail XML. Unset demand dates are filled on first read, start from FUSD and end
 * from LUSD. Save follows the same three paths as the MOrder card: a copy-only update without
 * persist rights, a save through the parent UIP, or a standalone save supplied by the subclass.
 * The two subclasses share one schema pair and differ only in the flag passed to
 * OrderProcess.SaveRemOrderDetailAlone. Both refuse to delete a row that is flagged on the server
 * or has a non-zero IssQty.
 */
using System;
using System.Collections.Generic;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.MO.UIP
{
    #region  RemOrderBase
    public abstract class RemOrder_MoAllocateBase : Order_MoAllocateBase
    {
        #region 属性和方法

        /// <summary>
        /// This is an as-cast of _orderDetail, so it is null when the detail is not a
        /// RemOrderDetail. Every property below reads through it and would then throw
        /// NullReferenceException.
        /// </summary>
        public RemOrderDetail _CurrentRemOrderDetail
        {
            get
            {
                return _orderDetail as RemOrderDetail;
            }
        }
        /// <summary>
        /// Each date property returns an empty string for an unset value and the long date form
        /// otherwise.
        /// </summary>
        public string FUSD//计划投产
        {
            get { return _CurrentRemOrderDetail.IsPropertyNull("FUSD") ? string.Empty : _CurrentRemOrderDetail.FUSD.ToLongDateString() ; }
        }
        public string FUCD//计划完工
        {
            get { return _CurrentRemOrderDetail.IsPropertyNull("FUCD") ? string.Empty : _CurrentRemOrderDetail.FUCD.ToLongDateString(); }
        }
        public string LUSD//最迟投产
        {
            get { return _CurrentRemOrderDetail.IsPropertyNull("LUSD") ? string.Empty : _CurrentRemOrderDetail.LUSD.ToLongDateString(); }
        }
        public string LUCD//最迟完工
        {
            get { return _CurrentRemOrderDetail.IsPropertyNull("LUCD") ? string.Empty : _CurrentRemOrderDetail.LUCD.ToLongDateString(); }
        }
        /// <summary>
        /// Empty when unset, otherwise the plain ToString text of the value.
        /// </summary>
        public string AuxDailyQty
        {
            get { return _CurrentRemOrderDetail.IsPropertyNull("AuxDailyQty") ? string.Empty : _CurrentRemOrderDetail.AuxDailyQty.ToString(); }
        }
        protected string __detailDDayReqQty
        {
            get
            {
                // There is no null check here: DayReqQty is read directly from the row at
                // _CurrentDetailPropertyRow.
                Moallocate allocateItem = _CurrentRemOrderDetail.MoAllocates[_CurrentDetailPropertyRow];
                return allocateItem.DayReqQty.ToString();
            }
        }
        protected override string __detailDStartDemDate
        {
            get
            {
                Moallocate allocateItem = _CurrentRemOrderDetail.MoAllocates[_CurrentDetailPropertyRow];
                // An unset start demand date is filled with FUSD on read, so displaying the row
                // changes it.
                if (allocateItem.IsPropertyNull("StartDemdate")) allocateItem.StartDemDate = _CurrentRemOrderDetail.FUSD;
                return allocateItem.IsPropertyNull("StartDemdate") ? string.Empty : allocateItem.StartDemDate.ToLongDateString(); ;
            }
            set
            {
                Moallocate allocateItem = _CurrentRemOrderDetail.MoAllocates[_CurrentDetailPropertyRow];
                // Text rejected by Utils.IsDateTimeString is ignored. Unlike the MOrder card, the
                // start and end demand dates here are set and cleared independently.
                if (!Utils.IsDateTimeString(value)) return;
                if (value.Length == 0)  allocateItem.SetPropertyNull("StartDemDate"); 
                else allocateItem.StartDemDate = DataConvertor.ToDateTime(value);
            }
        }
        protected string __detailDEndDemDate
        {
            get
            {
                Moallocate allocateItem = _CurrentRemOrderDetail.MoAllocates[_CurrentDetailPropertyRow];
                // An unset end demand date defaults to LUSD, the latest start, not to a completion
                // date.
                if (allocateItem.IsPropertyNull("EndDemDate" )) allocateItem.EndDemDate = _CurrentRemOrderDetail.LUSD;
                return allocateItem.IsPropertyNull("EndDemDate") ? string.Empty : allocateItem.EndDemDate.ToLongDateString(); ;
            }
            set
            {
                Moallocate allocateItem = _CurrentRemOrderDetail.MoAllocates[_CurrentDetailPropertyRow];
                if (!Utils.IsDateTimeString(value)) return;
                if (value.Length == 0) allocateItem.SetPropertyNull("EndDemDate");
                else allocateItem.EndDemDate = DataConvertor.ToDateTime(value);
            }
        }
        protected string __detailDAuxDayReqQty
        {
            get 
            {
                // Read from _CComponent rather than from the allocation row at
                // _CurrentDetailPropertyRow.
                return _CComponent.AuxDayReqQty.ToString();
            }
        }

        protected override void _AppendCurrentHeadDataXmlEx(XmlDataCreator xml)
        {
            // Base head data goes first, then the five date and quantity strings of the detail.
            base._AppendCurrentHeadDataXmlEx(xml);
            xml.AddData("FUSD", FUSD);
            xml.AddData("FUCD", FUCD);
            xml.AddData("LUSD", LUSD);
            xml.AddData("LUCD", LUCD);
            xml.AddData("AuxDailyQty", AuxDailyQty);

        }
        protected override void _AppendCurrentDetailDataXmlEx(XmlDataCreator xml)
        {
            // Reading the end demand date here can fill its LUSD default as a side effect of
            // building the XML.
            base._AppendCurrentDetailDataXmlEx(xml);
            xml.AddData("DDayReqQty", __detailDDayReqQty);
            xml.AddData("DEndDemDate", __detailDEndDemDate);
            xml.AddData("DAuxDayReqQty", __detailDAuxDayReqQty);
        }

        /// <summary>
        /// When the card has a parent UIP, asks it to load the allocations for the given detail id;
        /// otherwise does nothing.
        /// </summary>
        private void __PrepareEntryData(int moDId)
        {
            if (__parentUIP != null)
                __parentUIP.__LoadMoAllocates(moDId, false);
        }
        /// <summary>
        /// With a detail already loaded, CurrentId becomes the count of order details before the
        /// item is fetched; with none loaded, CurrentId is kept. Example: with 3 details and one
        /// loaded, CurrentId becomes 3 and GetItem(3) is called.
        /// </summary>
        public override void New()
        {
            if (_orderDetail != null)
                CurrentId = _mom.OrderDetails.Count;
            _orderDetail = _mom.OrderDetails.GetItem(CurrentId);
        }

        #endregion 属性和方法


        /// <summary>
        /// Same result codes as the MOrder card: -1 with no detail, 0 when blank, 1 for a copy-only
        /// or parent save, otherwise the standalone save's CurrentId.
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
            if (!_HavePersistPower)
            {  //无存盘权限(UIP权限)
                _UpdateCopyedDataSet(_mom.DataObject);//更新数据集    
                return 1;
            }
            if (__parentUIP != null)
            {//从上级UIP里进入卡片
                // The parent replaces _mom, so the card reloads and re-fetches its detail before
                // refreshing the copied dataset.
                __parentUIP.DirectSaveByAllocateEntry(out _mom);
                LoadById(CurrentId);
                _CurrentOrderDetail = _CurrentOrder.OrderDetails.GetItem(CurrentId);
                _UpdateCopyedDataSet(_mom.DataObject);//更新数据集 
                return 1;
            }
            return _SaveOrderDetailAlone();
        }

    }
    #endregion

    #region MO02002_MoAllocate
    /// <summary>
    /// 生产订单交单UIP
    /// </summary>
    public class MO02002_MoAllocate : RemOrder_MoAllocateBase
    {
        /// <summary>
        /// Runs in order: set the current row, check the server flag, check IssQty, then remove,
        /// mark Update and synchronise sorting. Any refusal throws before the row is removed.
        /// </summary>
        public override void DeleteDetail(int row)
        {
            IBusinessRowItemContainer moaDetails = _MoAllocateDetails;

            _CurrentDetailPropertyRow = row;
            int allocateId = _orderDetail.MoAllocates[_CurrentDetailPropertyRow].AllocateId;

            bool bret = false;
            bret = MOMExecutor.BFMomProcess_GetSTFlag(allocateId, this);
            if (bret)
                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013163"));

            Moallocate mselectedMoAllocate = _orderDetail.MoAllocates[row];
            if (mselectedMoAllocate.IssQty != 0)
                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013042"));//已执行分配项不能删除

            moaDetails.Remove(row);
            _BillEditingMode = EnumBillEditingMode.Update;
            _SynchroDataSortDelete(row);

        }

        /// <summary>
        /// MO03003 returns these same schema names.
        /// </summary>
        protected override string _HeadUIPSchemaName
        {
            get
            {
                return "MO02002_MoAllocateHead";
            }
        }
        protected override string _DetailUIPSchemaName
        {
            get
            {
                return "MO02002_MoAllocateDetail";
            }
        }
        /// <summary>
        /// Follows the same load sequence as the MOrder cards, using RemOrderDs and RemOrder with
        /// their reference data.
        /// </summary>
        protected override void _PrepareDirectLoadData(string navFlag, int moMId, out IOrderDs orderDs, out IOrder orderEntity)
        {
            RemOrderDs _tempODs = MOMExecutor.BFRemOrder_LoadOrderDetailData(navFlag, moMId, this);
            orderEntity = new RemOrder(_tempODs);
            MomBEReferenceDataUtils.LoadRemOrderReferenceData(_tempODs);
            orderDs = _tempODs;
        }
        protected override int _SaveOrderDetailAlone()
        {
            // Passes false where MO03003 passes true, then reloads and returns CurrentId.
            OrderProcess.SaveRemOrderDetailAlone(_mom as RemOrder, this, false);
            LoadById(CurrentId);

            return CurrentId;
        }

    }
    #endregion
    #region MO03003_MoAllocate
    /// <summary>
    /// 独立需求交单
    /// </summary>
   public class MO03003_MoAllocate :RemOrder_MoAllocateBase
    {
        /// <summary>
        /// Performs the same flag and IssQty checks as MO02002, both before any removal.
        /// </summary>
        public override void DeleteDetail(int row)
        {
            IBusinessRowItemContainer moaDetails = _MoAllocateDetails;

            _CurrentDetailPropertyRow = row;

            int allocateId = _orderDetail.MoAllocates[_CurrentDetailPropertyRow].AllocateId;
            bool bret = false;
            bret = MOMExecutor.BFMomProcess_GetSTFlag(allocateId, this);
            if (bret==true)
                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013163"));

            Moallocate mselectedMoAllocate = _orderDetail.MoAllocates[row];
            if (mselectedMoAllocate.IssQty != 0)
                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013042"));//已执行分配项不能删除

            moaDetails.Remove(row);
            _BillEditingMode = EnumBillEditingMode.Update;
            _SynchroDataSortDelete(row);

        }
        protected override string _HeadUIPSchemaName
        {
            get
            {
                return "MO02002_MoAllocateHead";
            }
        }
        protected override string _DetailUIPSchemaName
        {
            get
            {
                return "MO02002_MoAllocateDetail";
            }
        }
        protected override void _PrepareDirectLoadData(string navFlag, int moMId, out IOrderDs orderDs, out IOrder orderEntity)
        {
            RemOrderDs _tempODs = MOMExecutor.BFRemOrder_LoadOrderDetailData(navFlag, moMId, this);
            orderEntity = new RemOrder(_tempODs);
            MomBEReferenceDataUtils.LoadRemOrderReferenceData(_tempODs);
            orderDs = _tempODs;
        }
        protected override int _SaveOrderDetailAlone()
        {
            // Differs from MO02002 only in passing true here.
            OrderProcess.SaveRemOrderDetailAlone(_mom as RemOrder, this, true);
            LoadById(CurrentId);
            return CurrentId;
        }

    }
    #endregion
}
