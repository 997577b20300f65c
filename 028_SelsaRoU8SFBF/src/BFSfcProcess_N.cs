/*
 * Exposes five service methods that each run one step of the manufacturing process through a new
 * BOSfcProcess. Every method follows the same path: unwrap the incoming parameter, build a fresh
 * ServiceReturn and business object, pass this service and that object to
 * UserContextHelper.TransUserContext, call one business method, store its result in
 * Datas.DataObject, and wrap the return against the same parameter. Three methods take no input
 * beyond the parameter and return the bool from a temporary-table builder. The other two read a
 * Hashtable from the "Condition" entry and pass it on unchanged. No state is kept between calls.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.Framework.BizBase;
using System.Collections;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.SF.BO;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.U8COM;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BF;

namespace SelsaRo.U8.SF.BF
{
    /// <summary>
    /// 制造业务流程类
    /// </summary>
    [EnterpriseService(EnterpriseServiceOption.Required)]
    [Guid("F3D3377A-8F53-4964-B5C9-CA0FE0190096")]
    [ClassInterface(ClassInterfaceType.AutoDual)]//com
    [ServiceVisible(true)]
    public class BFSfcProcess_N : BFObject
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public BFSfcProcess_N()
        {
        }

        /// <summary>
        /// 创建临时表
        /// </summary>
        /// <returns>结果</returns>
        public IServiceReturn CreateTmpTableUpdDate(IQueryParameterBase param)
        {
            // The parameter is unwrapped before anything else uses it, and the same parameter
            // object is later handed to _WrapObject.
            this._UnWrapObject(param);
            //Create ServiceReturn to return
            IServiceReturn _serviceReturn = new ServiceReturn();

            BOSfcProcess boSfcProcess = new BOSfcProcess();
            // The context hand-off comes before the business call in every method here, so the
            // call on the business object follows it.
            UserContextHelper.TransUserContext(this, boSfcProcess);
            bool result = boSfcProcess.CreateTmpTableUpdDate();
            // A bool is boxed into DataObject, so callers read the result back as an object and
            // cast it.
            _serviceReturn.Datas.DataObject = result;
            return this._WrapObject(param, _serviceReturn);
        }

        /// <summary>
        /// 临时表041
        /// </summary>
        public IServiceReturn CreateTmpTableBFAllocate(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            //Create ServiceReturn to return
            IServiceReturn _serviceReturn = new ServiceReturn();

            BOSfcProcess boSfcProcess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, boSfcProcess);
            // Same pattern as CreateTmpTableUpdDate, differing only in the business method that is
            // called.
            bool result = boSfcProcess.CreateTmpTableBFAllocate();
            _serviceReturn.Datas.DataObject = result;
            return this._WrapObject(param, _serviceReturn);
        }
        /// <summary>
        /// 临时表03具有共线工序的不同工艺路线
        /// </summary>
        public IServiceReturn CreateTmpTableSharingPRouting(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            //Create ServiceReturn to return
            IServiceReturn _serviceReturn = new ServiceReturn();

            BOSfcProcess boSfcProcess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, boSfcProcess);
            // Same pattern again, with the bool returned by CreateTmpTableSharingPRouting.
            bool result = boSfcProcess.CreateTmpTableSharingPRouting();
            _serviceReturn.Datas.DataObject = result;
            return this._WrapObject(param, _serviceReturn);
        }
        /// <summary>
        /// 调用生产订单批量生成报工单的代码函数实现MoToMoRouting
        /// </summary>
        /// <returns>结果</returns>
        public IServiceReturn MoToMoRouting(IQueryParameterBase param)
        {
            this._UnWrapObject(param);

            // The explicit cast throws InvalidCastException if "Condition" holds anything other
            // than a Hashtable, before the business object is created.
            Hashtable ht = (Hashtable)param["Condition"];
            
            //Create ServiceReturn to return
            IServiceReturn _serviceReturn = new ServiceReturn();

            BOSfcProcess boSfcProcess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, boSfcProcess);
            // Whatever SF02001Process returns is stored as is, with no type check or conversion.
            _serviceReturn.Datas.DataObject = boSfcProcess.SF02001Process(ht);
            return this._WrapObject(param, _serviceReturn);
        }

        /// <summary>
        /// 调用工序转点报工的代码函数实现OpTransformToWorkHrNote
        /// </summary>
        /// <returns>结果</returns>
        public IServiceReturn OpTransformToWorkHrNote(IQueryParameterBase param)
        {
            this._UnWrapObject(param);

            // The same "Condition" Hashtable contract as MoToMoRouting applies here.
            Hashtable ht = (Hashtable)param["Condition"];

            //Create ServiceReturn to return
            IServiceReturn _serviceReturn = new ServiceReturn();

            BOSfcProcess boSfcProcess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, boSfcProcess);
            _serviceReturn.Datas.DataObject = boSfcProcess.OpTransformToWorkHrNote(ht);
            return this._WrapObject(param, _serviceReturn);
        }
    }
}
