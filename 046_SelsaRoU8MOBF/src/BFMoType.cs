/*
 * Serves production-order-type reads. Each method unwraps the query parameter, builds a new
 * BOMoType, and calls UserContextHelper.TransUserContext with this object and the BOMoType. It
 * then runs one BOMoType query and wraps the result against the same parameter. Three methods
 * return a MoTypeDs, while GetIdByCode returns a bare int. No state is shared between calls.
 */
using System;

using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.Common;
using System.EnterpriseServices;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.ServiceMarkable;

namespace SelsaRo.U8.MO.BF
{
    #region BFMoType
    /// <summary>
    /// 生产订单类型的业务框架类
    /// </summary>
    [Guid("0CD15A49-DFC0-4cbd-A02E-9F5A0B14AB97")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [EnterpriseServiceAttribute(EnterpriseServiceOption.Terminator)]
    [ServiceVisibleAttribute(true)]
    public class BFMoType : BFObject
    {

        /// <summary>
        /// 根据类型代号，读取生产订单类型信息
        /// </summary>
        /// <param name="param">服务框架的基础参数类，需传入的参数为：生产订单类型代号</param>
        /// <returns>返回服务框架的返回类，返回参数为：生产订单类型数据集</returns>
        public IServiceReturn LoadByCode(IQueryParameterBase param)
        {
            // After this call the code is read with ToString(), so a missing MoTypeCode throws
            // NullReferenceException instead of passing null on. GetIdByCode differs because it
            // uses a string cast.
            _UnWrapObject(param);
            ////1、参数的设定
            string sMoTypeCode = param["MoTypeCode"].ToString();

            //声明返回的Ds类别
            SelsaRo.U8.MO.BO.BOMoType oMoType = new SelsaRo.U8.MO.BO.BOMoType();
            UserContextHelper.TransUserContext(this, oMoType);
            MoTypeDs oMoType_b = oMoType.LoadByCode(sMoTypeCode);
            //构造返回的对象
            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = oMoType_b;
            // The dataset from LoadByCode is returned as it is. An unknown code is not checked
            // here, so whatever BOMoType gives back for it reaches the caller.
            return _WrapObject(param, serviceReturn);
        }

        /// <summary>
        /// 根据生产订单类型Id读取生产订单类型数据
        /// </summary>
        /// <param name="param">服务框架的基础参数类，需传入的参数为：生产订单类型Id</param>
        /// <returns>返回服务框架的返回类，返回生产订单类型数据集</returns>
        public IServiceReturn LoadById(IQueryParameterBase param)
        {
            // MoTypeId is cast, not converted, so it must be stored as an int; a string such as
            // "5" makes the cast throw.
            _UnWrapObject(param);
            ////1、参数的设定
            int sMoTypeId = (int)param["MoTypeId"];

            //声明返回的Ds类别
            SelsaRo.U8.MO.BO.BOMoType oMoType = new SelsaRo.U8.MO.BO.BOMoType();
            UserContextHelper.TransUserContext(this, oMoType);
            MoTypeDs oMoType_b = oMoType.LoadById(sMoTypeId);
            //构造返回的对象
            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = oMoType_b;
            return _WrapObject(param, serviceReturn);
        }

        /// <summary>
        /// 读取所有的生产订单类型数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn LoadAll(IQueryParameterBase param)
        {
            // LoadAll reads no key from param. The param is only unwrapped here and passed back to
            // _WrapObject.
            _UnWrapObject(param);
            SelsaRo.U8.MO.BO.BOMoType oMoType = new SelsaRo.U8.MO.BO.BOMoType();
            UserContextHelper.TransUserContext(this, oMoType);
            MoTypeDs oMoType_b = oMoType.LoadAll();
            //构造返回的对象
            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = oMoType_b;
            return _WrapObject(param, serviceReturn);
        }

        /// <summary>
        /// 根据生产订单类型代号获取生产订单类型Id
        /// </summary>
        /// <param name="param">服务框架的基础参数类，需传入的参数为：生产订单类型代号</param>
        /// <returns></returns>
        public IServiceReturn GetIdByCode(IQueryParameterBase param)
        {
            // MoTypeCode is read with a string cast, so a null value passes through to GetIdByCode
            // unchanged.
            _UnWrapObject(param);
            ////1、参数的设定
            string sMoTypeCode = (string)param["MoTypeCode"];

            SelsaRo.U8.MO.BO.BOMoType oMoType = new SelsaRo.U8.MO.BO.BOMoType();
            UserContextHelper.TransUserContext(this, oMoType);
            int iMoTypeId = oMoType.GetIdByCode(sMoTypeCode);
            //构造返回的对象
            IServiceReturn serviceReturn = new ServiceReturn();
            // The Id goes into DataObject as a boxed int, so callers get an int back, not a
            // dataset.
            serviceReturn.Datas.DataObject = iMoTypeId;
            return _WrapObject(param, serviceReturn);
        }
    }
    #endregion
}
