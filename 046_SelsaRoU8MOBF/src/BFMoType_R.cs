/*
 * Persists production-order-type changes. Save takes a MoTypeDs from the persist parameter and
 * calls UserContextHelper.TransUserContext with this object and a new BOMoType. It passes the
 * dataset to that BOMoType's Save and reports a fixed result of 1.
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
    #region BFMoType_R
    /// <summary>
    /// 生产订单类型的业务框架类
    /// </summary>
    [Guid("547E42C4-CC9B-4467-A946-3888972D4E3C")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [EnterpriseServiceAttribute(EnterpriseServiceOption.Vote)]
    [ServiceVisibleAttribute(true)]
    public class BFMoType_R : BFObject
    {
        /// <summary>
        /// 供调用者程序使用的保存方法，此对象提供数据的持久化
        /// </summary>
        /// <param name="param">方法的输入参数,为IPersistParameterBase对象,需要传入的数据有:
        /// 要持久化的DataObject数据对象,它的类型是MoTypeDs
        /// 以及在保存时是否需要验证时间戳TimestampCheck</param>
        /// <returns>返回参数，返回的类中为1</returns>
        public IServiceReturn Save(IPersistParameterBase param)
        {
            _UnWrapObject(param);

            IServiceReturn serviceReturn = new ServiceReturn();
            
            //保存数据
            MoTypeDs oMoTypeDs = (MoTypeDs)param.DataObject;

            // DataObject was cast directly to MoTypeDs just before this, so any other type throws
            // InvalidCastException before saving begins.
            SelsaRo.U8.MO.BO.BOMoType oMoType = new SelsaRo.U8.MO.BO.BOMoType();
            UserContextHelper.TransUserContext(this, oMoType);
            // The value 1 is returned whatever dataset Save hands back. If Save throws, the method
            // exits without building a return.
            oMoTypeDs = (MoTypeDs)oMoType.Save(oMoTypeDs);

            //构造返回的对象
            serviceReturn.Datas.DataObject = 1;
            return _WrapObject(param, serviceReturn);
        }
    }
    #endregion
}
