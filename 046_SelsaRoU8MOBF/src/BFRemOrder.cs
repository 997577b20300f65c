/*
 * Serves start-task orders to a client through navigation and lookup calls. Each method unwraps
 * the parameter object, creates a new BORemOrder, copies this object's user context onto it, makes
 * one call and returns the result as the DataObject of a wrapped ServiceReturn. The load methods
 * choose the call by the "Command" string: first, next, previous or last record, or one record by
 * id. One pair navigates by numeric MoId and one by string MoCode, each in a normal and an audit
 * form. The two remaining methods look up a calendar id for a production-line detail and update an
 * order's calendar.
 */
using System;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.MO.BO;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.U8COM;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.DOSchema;
namespace SelsaRo.U8.MO.BF
{
    /// <summary>
    /// 开工任务单主档
    /// </summary>
    [Guid("D3B1D309-7855-4f8c-85DE-5A4A2A2167F2")]
    [SelsaRo.U8.Framework.ServiceMarkable.EnterpriseServiceAttribute(SelsaRo.U8.Framework.ServiceMarkable.EnterpriseServiceOption.UseServicedComponentInJ2EE)]
    [SelsaRo.U8.Framework.ServiceMarkable.ServiceVisibleAttribute(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class BFRemOrder : BFObject
    {
        /// <summary>
        /// 加载开工任务单数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn LoadData(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            BORemOrder bo = new BORemOrder();
            UserContextHelper.TransUserContext(this, bo);

            int moId;
            RemOrderDs remOrder = null;
            // Command picks the loader; a value matching no case leaves remOrder null, which is
            // returned as a null DataObject without an error.
            string cmd = (string)param["Command"];
            switch (cmd)
            {
                case "LoadFirst":
                    remOrder = bo.LoadFirst();
                    break;
                case "LoadNext":
                    // MoId is read only by LoadNext, LoadPrev and LoadById and must then be a
                    // boxed int; LoadFirst and LoadLast ignore it.
                    moId = (int)param["MoId"];
                    remOrder = bo.LoadNext(moId);
                    break;
                case "LoadPrev":
                    moId = (int)param["MoId"];
                    remOrder = bo.LoadPrev(moId);
                    break;
                case "LoadLast":
                    remOrder = bo.LoadLast();
                    break;
                case "LoadById":
                    moId = (int)param["MoId"];
                    // LoadById loads the record without its allocations.
                    remOrder = bo.LoadWithoutAllocatesById(moId, true);
                    break;
            }
            IServiceReturn sr = new ServiceReturn();
            sr.Datas.DataObject = remOrder;
            return base._WrapObject(param, sr);
        }

        /// <summary>
        /// 加载开工任务单数据（阅读、审核用）
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn LoadAuditData(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            BORemOrder bo = new BORemOrder();
            UserContextHelper.TransUserContext(this, bo);

            int moId;
            RemOrderDs remOrder = null;
            string cmd = (string)param["Command"];
            // Navigation uses the audit loaders, while LoadById makes the same call as in
            // LoadData.
            switch (cmd)
            {
                case "LoadFirst":
                    remOrder = bo.LoadAuditFirst();
                    break;
                case "LoadNext":
                    moId = (int)param["MoId"];
                    remOrder = bo.LoadAuditNext(moId);
                    break;
                case "LoadPrev":
                    moId = (int)param["MoId"];
                    remOrder = bo.LoadAuditPrev(moId);
                    break;
                case "LoadLast":
                    remOrder = bo.LoadAuditLast();
                    break;
                case "LoadById":
                    moId = (int)param["MoId"];
                    remOrder = bo.LoadWithoutAllocatesById(moId, true);
                    break;
            }
            IServiceReturn sr = new ServiceReturn();
            sr.Datas.DataObject = remOrder;
            return base._WrapObject(param, sr);
        }


        /// <summary>
        /// 根据生产线明细id取得生产线的日历id
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetCalendarIdByPRLId(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            int PartProLineDId = (int)param["PartProLineDId"];
            IServiceReturn sr = new ServiceReturn();
            BORemOrder bo = new BORemOrder();
            UserContextHelper.TransUserContext(this, bo);
            // The calendar id comes back as an int and is returned boxed as the DataObject.
            int CalendarId = bo.GetCalendarIdByPRLId(PartProLineDId);
            sr.Datas.DataObject = CalendarId;
            return base._WrapObject(param, sr);
        }

        /// <summary>
        /// 把开工任务单中的日历更新为订单，订单从订单上取得日历或者开工单上的生产线的日历来设置
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn UpdRemOrderCal(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            int MODId = (int)param["MoDId"];
            IServiceReturn sr = new ServiceReturn();
            BORemOrder bo = new BORemOrder();
            UserContextHelper.TransUserContext(this, bo);
            // The business object performs the update for the given order line; its bool result is
            // passed back to the caller unchanged.
            bool flag = bo.UpdRemOrderCal(MODId);
            sr.Datas.DataObject = flag;
            return base._WrapObject(param, sr);
        }

        #region 开工任务单操作员保存用
        /// <summary>
        /// 根据任务单号加载任务单
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn LoadDataByMoCode(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            BORemOrder bo = new BORemOrder();
            UserContextHelper.TransUserContext(this, bo);

            string MoCode;
            RemOrderDs remOrder = null;
            string cmd = (string)param["Command"];
            // Navigation here is keyed by the string MoCode, and there is no LoadById case, so
            // that command returns null.
            switch (cmd)
            {
                case "LoadFirst":
                    remOrder = bo.LoadFirstByMoCode();
                    break;
                case "LoadNext":
                    MoCode = (string)param["MoCode"];
                    remOrder = bo.LoadNextByMoCode(MoCode);
                    break;
                case "LoadPrev":
                    MoCode = (string)param["MoCode"];
                    remOrder = bo.LoadPrevByMoCode(MoCode);
                    break;
                case "LoadLast":
                    remOrder = bo.LoadLastByMoCode();
                    break;
            }
            IServiceReturn sr = new ServiceReturn();
            sr.Datas.DataObject = remOrder;
            return base._WrapObject(param, sr);
        }

        /// <summary>
        /// 根据主档流水号装载生产订单详细产品分录
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn LoadOrderDetailData(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            BORemOrder bo = new BORemOrder();
            UserContextHelper.TransUserContext(this, bo);

            int moDId;
            RemOrderDs remOrder = null;
            string cmd = (string)param["Command"];
            // Only LoadById is handled, and it reads MoDId rather than MoId; any other command
            // returns a null DataObject.
            switch (cmd)
            {
                case "LoadById":
                    moDId = (int)param["MoDId"];
                    remOrder = bo.LoadOrderDetailData(moDId);                    
                    break;
            }
            IServiceReturn sr = new ServiceReturn();
            sr.Datas.DataObject = remOrder;
            return base._WrapObject(param, sr);
        }


        /// <summary>
        /// 根据任务单号加载审核用任务单数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn LoadAuditDataByMoCode(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            BORemOrder bo = new BORemOrder();
            UserContextHelper.TransUserContext(this, bo);

            string MoCode;
            RemOrderDs remOrder = null;
            string cmd = (string)param["Command"];
            // Audit navigation keyed by MoCode, which must be a string for LoadNext and LoadPrev;
            // LoadById is not handled.
            switch (cmd)
            {
                case "LoadFirst":
                    remOrder = bo.LoadAuditFirstByMoCode();
                    break;
                case "LoadNext":
                    MoCode = (string)param["MoCode"];
                    remOrder = bo.LoadAuditNextByMoCode(MoCode);
                    break;
                case "LoadPrev":
                    MoCode = (string)param["MoCode"];
                    remOrder = bo.LoadAuditPrevByMoCode(MoCode);
                    break;
                case "LoadLast":
                    remOrder = bo.LoadAuditLastByMoCode();
                    break;
            }
            IServiceReturn sr = new ServiceReturn();
            sr.Datas.DataObject = remOrder;
            return base._WrapObject(param, sr);
        }
        #endregion
   }
}
