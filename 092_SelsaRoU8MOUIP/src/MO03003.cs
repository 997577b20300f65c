/*
 * Loads an audited remote order by code for viewing and saving, and supplies detail-row values to
 * shop-floor refresh. _LoadData fetches the order data set through MOMExecutor, drops the cached
 * order when a direct lookup finds nothing, and builds the entity only on success. _ExecuteSaveBF
 * hands the edited data set back with selector 2. The refresh methods store the chosen detail row
 * and pass this object to RefreshSfcDataByOrder, which calls back through the
 * IRefreshSfcDataProvider members for messages, row data, edit mode, order and detail count.
 */
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using System;
using System.Collections;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.MO.BE;

namespace SelsaRo.U8.MO.UIP
{
    public class MO03003 : RemOrderUIPBase, IRefreshSfcDataProvider
    {
        protected override Order_MoAllocateBase _MoAllocateUIPInstance { get { return new MO03003_MoAllocate(); } }

        #region Method

        public override void New()
        {

        }
        protected override void _LoadData(string navFlag, string moCode)
        {
            __CutExistRefThread();

            RemOrderDs momDs = null;
            try
            {
                momDs = MOMExecutor.BFRemOrder_LoadAuditDataByMoCode(navFlag, moCode, this);

            }
            catch (SelsaRo.U8.Framework.Exceptions.UFArgumentException ex)
            {
                // A bad argument becomes a runtime error that keeps the original exception as its
                // inner exception.
                throw new SelsaRo.U8.Framework.Exceptions.UFRunTimeException("The parameter is invalid to call MOMExecutor.BFRemOrder_LoadData!", ex);
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFNoDataException ex)
            {
                //如果不是使用导行功能导航数据集而导致数据集为空,则清空缓存数据
                if (navFlag != "LoadNext" && navFlag != "LoadPrev")
                {
                    // Only a direct lookup clears the cache; a failed LoadNext or LoadPrev keeps
                    // the current order, id and code before the exception is rethrown.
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

        protected override int _ExecuteSaveBF(RemOrderDs moDs)
        {
            // Passes 2 as the first argument; the production-order form passes 1 to the same call.
            return SelsaRo.U8.WELNOREN.BFDispatcher.MOMExecutor.BFMomProcess_AuditdMoSave(2, moDs, this);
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
            // The keys match the production-order form, so StartDate and DueDate come from FUSD
            // and LUCD. LeadTime, Days and PartProLineDId come from the detail here rather than
            // being fixed at 0, and Type is 2.
            h.Add("MoDId", _CurrentRemOrderDetail.MoDId);
            h.Add("Qty", _CurrentRemOrderDetail.QtyInfo.Qty);
            h.Add("StartDate", _CurrentRemOrderDetail.FUSD);
            h.Add("DueDate", _CurrentRemOrderDetail.LUCD);
            h.Add("OpScheduleType", _CurrentRemOrderDetail.OpScheduleType);
            h.Add("IsSfc", _CurrentRemOrderDetail.IsSfc);
            h.Add("LeadTime", _CurrentRemOrderDetail.LeadTime);
            h.Add("Days", _CurrentRemOrderDetail.Days);
            h.Add("PartProLineDId", _CurrentRemOrderDetail.PartProLineDId);
            h.Add("Type", 2);
            return h;
        }

        SelsaRo.U8.WELNOREN.DP.EnumBillEditingMode IRefreshSfcDataProvider.CurrentEditMode { get { return this._BillEditingMode; } }

        IOrder IRefreshSfcDataProvider.CurrentOrder { get { return this.__mom; } }
        int IRefreshSfcDataProvider.DetailCount { get { return this._DetailCount; } }



        #endregion

        protected override string _HeadUIPSchemaName
        {
            get { return "MO02002Head"; }
        }

        protected override string _DetailUIPSchemaName
        {
            get { return "MO02002Detail"; }
        }
    }
}
