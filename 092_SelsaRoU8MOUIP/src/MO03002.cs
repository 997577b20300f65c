/*
 * Loads an audited order by code for viewing and saving, and supplies detail-row values to
 * shop-floor refresh. _LoadData fetches the order data set through MOMExecutor, drops the cached
 * order when a direct lookup finds nothing, and builds the entity only on success. _ExecuteSaveBF
 * hands the edited data set back with selector 1. The refresh methods store the chosen detail row
 * and pass this object to RefreshSfcDataByOrder, which calls back through the
 * IRefreshSfcDataProvider members for messages, row data, edit mode, order and detail count.
 */
using System;
using System.Collections;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.MO.BE;

namespace SelsaRo.U8.MO.UIP
{
    public class MO03002 : MOrderUIPBase, IRefreshSfcDataProvider
    {
        protected override Order_MoAllocateBase _MoAllocateUIPInstance { get { return new MO03002_MoAllocate(); } }

        #region Method

        public override void New()
        {

        }
        protected override void _LoadData(string navFlag, string moCode)
        {
            __CutExistRefThread();

            MOrderDs momDs = null;
            try
            {
                momDs = MOMExecutor.BFMOrder_LoadAuditDataByMoCode(navFlag, moCode, this);
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFArgumentException ex)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFRunTimeException("The parameter is invalid to call MOMExecutor.BFMOrder_LoadData!", ex);
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFNoDataException ex)
            {
                //如果不是使用导行功能导航数据集而导致数据集为空,则清空缓存数据
                if (navFlag != "LoadNext" && navFlag != "LoadPrev")
                {
                    // Only a direct lookup clears the cache; a failed LoadNext or LoadPrev leaves
                    // the current order, id and code in place before the exception is rethrown.
                    __mom = null;
                    CurrentId = -1;
                    CurrentMoCode = string.Empty;
                }
                throw ex;
            }

            // Reached only after a successful load, so the entity is never built from the null
            // initial value.
            __CreateMOMEntity(momDs, true);
        }

        public override void Delete()
        {

        }

        protected override int _ExecuteSaveBF(MOrderDs moDs)
        {
            // Passes 1 as the first argument; the remote-order form passes 2 to the same call.
            return SelsaRo.U8.WELNOREN.BFDispatcher.MOMExecutor.BFMomProcess_AuditdMoSave(1, moDs, this);
        }

        #endregion

        public void RefreshSfcDataByRow(int row)
        { this._CurrentDetailPropertyRow = row; new RefreshSfcDataByOrder(this).RefreshSfcDataByRow(row); }

        public void RefreshSfcData() { new RefreshSfcDataByOrder(this).RefreshSfcData(); }


        #region IRefreshSfcDataProvider 成员

        void IRefreshSfcDataProvider.PushMessInfos(object[] messDetails, params SelsaRo.U8.Framework.Resource.CResource[] captions)
        {
            this._PushMessInfos(messDetails, captions);
        }

        Hashtable IRefreshSfcDataProvider.GetRowData(int row)
        {
            this._CurrentDetailPropertyRow = row;
            Hashtable h = new Hashtable();
            // LeadTime, Days and PartProLineDId are fixed at 0 and Type at 1 here, while the
            // remote-order form fills them from its detail and uses Type 2.
            h.Add("MoDId", _CurrentMOrderDetail.MoDId);
            h.Add("Qty", _CurrentMOrderDetail.QtyInfo.Qty);
            h.Add("StartDate", _CurrentMOrderDetail.StartDate);
            h.Add("DueDate", _CurrentMOrderDetail.DueDate);
            h.Add("OpScheduleType", _CurrentMOrderDetail.OpScheduleType);
            h.Add("IsSfc", _CurrentMOrderDetail.IsSfc);
            h.Add("LeadTime", 0);
            h.Add("Days", 0);
            h.Add("PartProLineDId", 0);
            h.Add("Type", 1);
            return h;
        }

        SelsaRo.U8.WELNOREN.DP.EnumBillEditingMode IRefreshSfcDataProvider.CurrentEditMode { get { return this._BillEditingMode; } }

        IOrder IRefreshSfcDataProvider.CurrentOrder { get { return this.__mom; } }
        int IRefreshSfcDataProvider.DetailCount { get { return this._DetailCount; } }



        #endregion

        protected override string _HeadUIPSchemaName
        {
            get { return "MO02001Head"; }
        }

        protected override string _DetailUIPSchemaName
        {
            get { return "MO02001Detail"; }
        }
    }
}
