/*
 * Exposes work-center lookups and saving as service calls. Each method follows one fixed sequence:
 * unwrap the incoming parameter, read its named keys, create a BOWorkCenter, hand it this
 * service's user context, make a single call on it, put the outcome in a new ServiceReturn's
 * Datas.DataObject, and wrap that reply with the same parameter. No state is kept between calls,
 * because each method builds its own business object.
 */
using System;
using System.EnterpriseServices;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.SF.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;

namespace SelsaRo.U8.SF.BF
{
    /// <summary>
    /// 工作中心业务方法。
    /// </summary>
    [ServiceVisible(true), EnterpriseService(EnterpriseServiceOption.Required),
    ClassInterface(ClassInterfaceType.AutoDual), Guid("850810F7-577F-4f21-A5D3-91AA333ECCEE")]
    public class BFWorkCenter_R : BFObject
    {
        /// <summary>
        /// 根据工作中心Id载入工作中心
        /// </summary>
        /// <param name="param">
        /// 载入工作中心参数： WcId 工作中心Id 整数类型
        /// <br />返回数据格式如下：
        /// WorkCenterDs 工作中心数据源
        /// </param>
        /// <returns>返回dataset</returns>
        public IServiceReturn LoadById(IQueryParameterBase param)
        {
            // The parameter is unwrapped before any key is read from it, in every method of this
            // class.
            base._UnWrapObject(param);

            // The unboxing cast needs WcId to hold a boxed int; a missing key or a value of
            // another type, such as a long or a string, makes the cast throw.
            int WcId = (int)param["WcId"];

            IServiceReturn returnValue = new ServiceReturn();

            BOWorkCenter bo = new BOWorkCenter();
            // The user context is passed to the business object before it is asked for anything,
            // and each method repeats this on its own new instance.
            UserContextHelper.TransUserContext(this, bo);
            WorkCenterDs wcds = bo.LoadById(WcId);
            returnValue.Datas.DataObject = wcds;
            return base._WrapObject(param, returnValue);
        }

        /// <summary>
        /// 载入所有
        /// </summary>
        /// <param name="param">
        /// 载入参数： 不需要
        /// <br />返回数据格式如下：
        /// WorkCenterDs 工作中心数据源
        /// </param>
        /// <returns>返回dataset</returns>
        public IServiceReturn LoadAll(IQueryParameterBase param)
        {
            base._UnWrapObject(param);

            IServiceReturn returnValue = new ServiceReturn();
            BOWorkCenter bo = new BOWorkCenter();
            UserContextHelper.TransUserContext(this, bo);
            WorkCenterDs wcds = bo.LoadAll();
            returnValue.Datas.DataObject = wcds;
            return base._WrapObject(param, returnValue);
        }

        /// <summary>
        /// 根据工作中心编码取工作中心Id
        /// </summary>
        /// <param name="param">
        /// 查询参数： WcCode 工作中心编码
        /// <br />返回数据格式如下：
        /// 工作中心Id 整数类型
        /// </param>
        /// <returns>返回工作中心Id</returns>
        public IServiceReturn GetIdByCode(IQueryParameterBase param)
        {
            base._UnWrapObject(param);

            IServiceReturn returnValue = new ServiceReturn();
            // ToString accepts a value of any type, so a numeric code arrives as its text, but a
            // null value throws NullReferenceException.
            string WcCode = param["WcCode"].ToString();
            BOWorkCenter bo = new BOWorkCenter();
            UserContextHelper.TransUserContext(this, bo);
            int WcId = bo.GetIdByCode(WcCode);
            returnValue.Datas.DataObject = WcId;
            return base._WrapObject(param, returnValue);
        }

        /// <summary>
        /// 判断工作中心Id是否存在
        /// </summary>
        /// <param name="param">
        /// 查询参数： WcId 工作中心Id
        /// <br />返回数据格式如下：
        /// 载入结果不为空返回 true 否则为 false
        /// </param>
        /// <returns>返回是否存在</returns>
        public IServiceReturn IsWcIdExist(IQueryParameterBase param)
        {
            base._UnWrapObject(param);

            int WcId = (int)param["WcId"];

            IServiceReturn returnValue = new ServiceReturn();

            BOWorkCenter bo = new BOWorkCenter();
            UserContextHelper.TransUserContext(this, bo);
            // Existence is tested by loading the full work center through the same call that
            // LoadById uses.
            WorkCenterDs wcds = bo.LoadById(WcId);
            bool returnflag = true;
            // Only a null result gives false; any dataset returned, whatever its row count, gives
            // true.
            if (object.Equals(wcds, null))
            {
                returnflag = false;
            }
            returnValue.Datas.DataObject = returnflag;
            return base._WrapObject(param, returnValue);
        }

        /// <summary>
        /// 工作中心保存业务
        /// </summary>
        /// <param name="param">
        /// 保存工作中心参数： WorkCenterDs 工作中心数据源
        /// <br />返回数据格式如下：
        /// 1
        /// </param>
        /// <returns>返回 1</returns>
        public IServiceReturn Save(IPersistParameterBase param)
        {

            base._UnWrapObject(param);
            IServiceReturn returnValue = new ServiceReturn();

            // The cast throws InvalidCastException if DataObject holds anything other than a
            // WorkCenterDs.
            WorkCenterDs workCenterDs = (WorkCenterDs)param.DataObject;

            BOWorkCenter bo = new BOWorkCenter();
            UserContextHelper.TransUserContext(this, bo);

            workCenterDs = (WorkCenterDs)bo.Save(workCenterDs);

            // The reply carries the constant 1 whenever bo.Save returns without throwing; a
            // failure reaches the caller as the exception itself, not as a different value.
            returnValue.Datas.DataObject = 1;

            return base._WrapObject(param, returnValue);

        }


    }
}
