/*
 * Serves read-only production-order queries. Each public method unwraps its query parameter,
 * creates a fresh BOMOrder, and calls UserContextHelper.TransUserContext with this object and the
 * BOMOrder. It then picks one BOMOrder loader from a string key in the parameter and wraps the
 * result against the same parameter. Nothing is kept between calls, because every call builds its
 * own business object. Navigation methods switch on Command and the allocation methods switch on
 * LoadAngle. Next, Prev and by-id branches also read an anchor key such as Id, MoId or MoCode. A
 * key value that no case matches leaves the dataset null, and that null is returned instead of an
 * error.
 */
using System;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.ServiceMarkable;
using System.Runtime.InteropServices;
using System.EnterpriseServices;

namespace SelsaRo.U8.MO.BF
{
	#region BFMOrder
	/// <summary>
    /// 业务框架：客户端根据客户端传递的参数，调用服务器端的服务器组件
  ///服务器组件：处理客户端的请求，并返回数据
	/// </summary>
    [Guid("AA04594C-CECA-4ed8-949D-01C7AF3A0599")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [EnterpriseServiceAttribute(EnterpriseServiceOption.Terminator)]
    [ServiceVisibleAttribute(true)]
    public class BFMOrder : BFObject
    {
        /// <summary>
        /// 根据生产订单子表Id，读取生产订单用料信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn LoadMoAllocates(IQueryParameterBase param)
        {
            // Every method here calls this before it reads any key of param, and passes the same
            // param to _WrapObject at the end.
            _UnWrapObject(param);

            ////1、参数的设定
            SelsaRo.U8.MO.BO.BOMOrder oMoOrder = new SelsaRo.U8.MO.BO.BOMOrder();
            // Every method here calls UserContextHelper.TransUserContext right after constructing
            // the business object and before calling any loader on it.
            UserContextHelper.TransUserContext(this, oMoOrder);

            //声明返回的Ds类
            MOrderAllocatesDs oMOrderAllocatesDs = null;
            // Only "ByMoDId" is handled, so any other LoadAngle, including null, skips the switch
            // and sends back a null DataObject.
            string LoadAngle = (string)param["LoadAngle"];
            int Id;

            switch (LoadAngle)
            {
                case "ByMoDId":
                    // This is an explicit cast, so the caller must store the order-detail Id as an
                    // int under "Id". A missing value or one of another type makes the cast throw
                    // before anything is loaded.
                    Id = (int)param["Id"];
                    oMOrderAllocatesDs = oMoOrder.LoadMoAllocatesByMoDId(Id);
                    break;
            }

            // The dataset, or null when no case matched, becomes the DataObject of a new
            // ServiceReturn, which _WrapObject returns together with the incoming param.
            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = oMOrderAllocatesDs;
            return _WrapObject(param, serviceReturn);
        }

        /// <summary>
        /// 根据生产订单Id，读取生产订单信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn LoadData(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            ////1、参数的设定
            SelsaRo.U8.MO.BO.BOMOrder oMoOrder = new SelsaRo.U8.MO.BO.BOMOrder();
            UserContextHelper.TransUserContext(this, oMoOrder);

            //声明返回的Ds类
            int MoId;
            MOrderDs oMoOrderDs = null;
            // Command chooses between record navigation and a direct load. LoadFirst and LoadLast
            // need no MoId, while the other commands read MoId as the anchor record. For example,
            // Command "LoadNext" with MoId 120 calls LoadNext(120).
            string Command = (string)param["Command"];

            switch (Command)
            {
                case "LoadFirst":
                    oMoOrderDs = oMoOrder.LoadFirst();
                    break;
                case "LoadNext":
                    MoId = (int)param["MoId"];
                    oMoOrderDs = oMoOrder.LoadNext(MoId);
                    break;
                case "LoadPrev":
                    MoId = (int)param["MoId"];
                    oMoOrderDs = oMoOrder.LoadPrev(MoId);
                    break;
                case "LoadLast":
                    oMoOrderDs = oMoOrder.LoadLast();
                    break;
                // These two labels share one branch, so both commands call
                // LoadWithoutAllocatesById with true as the second argument.
                case "LoadById":
                case "LoadWithoutAllocatesById":
                    MoId = (int)param["MoId"];
                    oMoOrderDs = oMoOrder.LoadWithoutAllocatesById(MoId, true);
                    break;
            }

            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = oMoOrderDs;
            return _WrapObject(param, serviceReturn);
        }


        /// <summary>
        /// 根据审核用生产订单编号，读取生产订单信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn LoadAuditData(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            ////1、参数的设定
            SelsaRo.U8.MO.BO.BOMOrder oMoOrder = new SelsaRo.U8.MO.BO.BOMOrder();
            UserContextHelper.TransUserContext(this, oMoOrder);

            //声明返回的Ds类
            int MoId;
            MOrderDs oMoOrderDs = null;
            // The command set matches LoadData, but First, Next, Prev and Last go to the LoadAudit
            // loaders of BOMOrder. There is no LoadWithoutAllocatesById label here, so that
            // command yields null.
            string Command = (string)param["Command"];

            switch (Command)
            {
                case "LoadFirst":
                    oMoOrderDs = oMoOrder.LoadAuditFirst();
                    break;
                case "LoadNext":
                    MoId = (int)param["MoId"];
                    oMoOrderDs = oMoOrder.LoadAuditNext(MoId);
                    break;
                case "LoadPrev":
                    MoId = (int)param["MoId"];
                    oMoOrderDs = oMoOrder.LoadAuditPrev(MoId);
                    break;
                case "LoadLast":
                    oMoOrderDs = oMoOrder.LoadAuditLast();
                    break;
                // This branch is not an audit variant. It calls the same
                // LoadWithoutAllocatesById(MoId, true) as LoadData does.
                case "LoadById":
                    MoId = (int)param["MoId"];
                    oMoOrderDs = oMoOrder.LoadWithoutAllocatesById(MoId, true);
                    break;
            }

            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = oMoOrderDs;
            return _WrapObject(param, serviceReturn);
        }

        /// <summary>
        /// 根据用料Id或生产订单子表Id，读取生产订单替代料信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn LoadMoAllocateSubs(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            ////1、参数的设定
            SelsaRo.U8.MO.BO.BOMOrder oMoOrder = new SelsaRo.U8.MO.BO.BOMOrder();
            UserContextHelper.TransUserContext(this, oMoOrder);

            //声明返回的Ds类
            int Id;
            MOrderAllocateSubsDs oMOrderAllocateSubsDs = null;
            // Both handled LoadAngle values read the same "Id" key, but the key means different
            // things. With "ByAllocateId" it is an allocation Id, and with "ByMoDId" it is an
            // order-detail Id; passing one in place of the other is not detected here.
            string LoadAngle = (string)param["LoadAngle"];

            switch (LoadAngle)
            {
                case "ByAllocateId":
                    Id = (int)param["Id"];
                    oMOrderAllocateSubsDs = oMoOrder.LoadMoAllocateSubsByAllocateId(Id);
                    break;
                case "ByMoDId":
                    Id = (int)param["Id"];
                    oMOrderAllocateSubsDs = oMoOrder.LoadMoAllocateSubsByMoDId(Id);
                    break;
            }

            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = oMOrderAllocateSubsDs;
            return _WrapObject(param, serviceReturn);
        }
        /// <summary>
        /// 根据生产订单编号，读取生产订单信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn LoadDataByMoCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            ////1、参数的设定
            SelsaRo.U8.MO.BO.BOMOrder oMoOrder = new SelsaRo.U8.MO.BO.BOMOrder();
            UserContextHelper.TransUserContext(this, oMoOrder);

            //声明返回的Ds类
            string MoCode;
            MOrderDs oMoOrderDs = null;
            // Navigation here is keyed by the order code string rather than MoId. Next and Prev
            // read MoCode, and First and Last ignore it. There is no LoadById case, so that
            // command yields null.
            string Command = (string)param["Command"];

            switch (Command)
            {
                case "LoadFirst":
                    oMoOrderDs = oMoOrder.LoadFirstByMoCode();
                    break;
                case "LoadNext":
                    // This is a plain string cast, so a missing MoCode becomes null and is passed
                    // to the loader unchanged rather than rejected here.
                    MoCode = (string)param["MoCode"];
                    oMoOrderDs = oMoOrder.LoadNextByMoCode(MoCode);
                    break;
                case "LoadPrev":
                    MoCode = (string)param["MoCode"];
                    oMoOrderDs = oMoOrder.LoadPrevByMoCode(MoCode);
                    break;
                case "LoadLast":
                    oMoOrderDs = oMoOrder.LoadLastByMoCode();
                    break;
            }

            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = oMoOrderDs;
            return _WrapObject(param, serviceReturn);
        }

        /// <summary>
        /// 根据生产订单子表Id，读取生产订单信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn LoadOrderDetailData(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            ////1、参数的设定
            SelsaRo.U8.MO.BO.BOMOrder oMoOrder = new SelsaRo.U8.MO.BO.BOMOrder();
            UserContextHelper.TransUserContext(this, oMoOrder);

            //声明返回的Ds类
            MOrderDs oMoOrderDs = null;
            // Only Command "LoadById" is handled. It reads the detail-row key MoDId, not MoId, and
            // returns the MOrderDs that LoadOrderDetailData builds.
            string Command = (string)param["Command"];
            int MoDId;

            switch (Command)
            {
                case "LoadById":
                    MoDId = (int)param["MoDId"];
                    oMoOrderDs = oMoOrder.LoadOrderDetailData(MoDId);
                    break;
            }

            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = oMoOrderDs;
            return _WrapObject(param, serviceReturn);
        }

        /// <summary>
        /// 根据审核用生产订单编号，读取生产订单信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn LoadAuditDataByMoCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            ////1、参数的设定
            SelsaRo.U8.MO.BO.BOMOrder oMoOrder = new SelsaRo.U8.MO.BO.BOMOrder();
            UserContextHelper.TransUserContext(this, oMoOrder);

            //声明返回的Ds类
            string MoCode;
            MOrderDs oMoOrderDs = null;
            // The code mirrors LoadDataByMoCode but calls the LoadAudit…ByMoCode loaders. It has
            // no LoadById case either, so that command returns null.
            string Command = (string)param["Command"];

            switch (Command)
            {
                case "LoadFirst":
                    oMoOrderDs = oMoOrder.LoadAuditFirstByMoCode();
                    break;
                case "LoadNext":
                    MoCode = (string)param["MoCode"];
                    oMoOrderDs = oMoOrder.LoadAuditNextByMoCode(MoCode);
                    break;
                case "LoadPrev":
                    MoCode = (string)param["MoCode"];
                    oMoOrderDs = oMoOrder.LoadAuditPrevByMoCode(MoCode);
                    break;
                case "LoadLast":
                    oMoOrderDs = oMoOrder.LoadAuditLastByMoCode();
                    break;
            }

            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = oMoOrderDs;
            return _WrapObject(param, serviceReturn);
        }
    }
    #endregion
}
