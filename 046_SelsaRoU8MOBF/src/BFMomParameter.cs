/*
 * Serves read-only queries on MOM parameters. Each public method unwraps the incoming query
 * parameter, creates a new BOMomParameter, passes this caller's user context to it, runs one BO
 * query and wraps the result in a ServiceReturn. No state is kept between calls, since every call
 * builds its own business object.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.MO.BO;

namespace SelsaRo.U8.MO.BF
{
    [Guid("D0FA8664-E911-4115-8611-79F27B3707CC")]
    [EnterpriseServiceAttribute(EnterpriseServiceOption.Read)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ServiceVisibleAttribute(true)]
    public class BFMomParameter : BFObject
    {
        /// <summary>
        /// 查询
        /// </summary>
        public IServiceReturn LoadById(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            // Unboxing cast: the "Id" entry must hold a boxed int, or the cast throws.
            int Id = (int)param["Id"];
            //2、创建BizObject,获取数据
            BOMomParameter MomParameter = new BOMomParameter();
            // The context is handed over before the BO is queried, so the query runs with this
            // caller's context.
            UserContextHelper.TransUserContext(this, MomParameter);
            DataSet _reSet = MomParameter.LoadById(Id);

            // Returned data travels in Datas.DataObject, which the caller reads back after
            // unwrapping.
            IServiceReturn _return = new ServiceReturn();
            _return.Datas.DataObject = _reSet;
            // The reply is wrapped against the same param that was unwrapped on entry.
            return this._WrapObject(param, _return);
        }
        public IServiceReturn LoadData(IQueryParameterBase param)
        {
            this._UnWrapObject(param);

            //2、创建BizObject,获取数据
            BOMomParameter MomParameter = new BOMomParameter();
            UserContextHelper.TransUserContext(this, MomParameter);
            // Takes no key, unlike LoadById.
            DataSet _reSet = MomParameter.LoadData();

            IServiceReturn _return = new ServiceReturn();
            _return.Datas.DataObject = _reSet;
            return this._WrapObject(param, _return);
        }
        public IServiceReturn GetAccValue(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            BOMomParameter MomParameter = new BOMomParameter();
            UserContextHelper.TransUserContext(this, MomParameter);
            // This query yields an int rather than a DataSet.
            int _reSet = MomParameter.GetAccValue();

            IServiceReturn _return = new ServiceReturn();
            // The int is boxed into DataObject, so callers must unbox it as int.
            _return.Datas.DataObject = _reSet;
            return this._WrapObject(param, _return);
        }
        public IServiceReturn GetCheckAuthFlag(IQueryParameterBase param)
        {
            this._UnWrapObject(param);

            BOMomParameter MomParameter = new BOMomParameter();
            UserContextHelper.TransUserContext(this, MomParameter);
            // Returns the check-auth data as a DataSet, the same shape that Save later takes back.
            DataSet _reSet = MomParameter.GetCheckAuthFlag();

            IServiceReturn _return = new ServiceReturn();
            _return.Datas.DataObject = _reSet;
            return this._WrapObject(param, _return);
        }


    }
}
