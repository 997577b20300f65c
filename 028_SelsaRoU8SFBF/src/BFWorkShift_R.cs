/*
 * Persists a work shift dataset. Save unwraps the persist parameter and casts its DataObject to
 * WorkShiftDs. It hands the dataset to BOWorkShift.Save under this service's user context and
 * replies with the constant 1 in a wrapped ServiceReturn. The class carries
 * EnterpriseServiceOption.RequiresNew, where the query class uses Required.
 */
using System;
using System.EnterpriseServices;

using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.SF.BO;

namespace SelsaRo.U8.SF.BF
{
    /// <summary>
    /// 班次(BFWorkShift) 的摘要说明
    /// </summary>
    [ServiceVisible(true)]
    [EnterpriseService(EnterpriseServiceOption.RequiresNew)]
    [System.Runtime.InteropServices.Guid("875EBB3C-8C0A-479b-96AC-ADE5817DE310")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class BFWorkShift_R : BFObject
    {
        /// <summary>
        /// 根据数据对象保存到数据库中
        /// </summary>
        /// <param name="param">传入参数</param>
        /// <returns>返回正常会返回1</returns>
        public IServiceReturn Save(IPersistParameterBase param)
        {
            this._UnWrapObject(param);

            IServiceReturn ret = new ServiceReturn();
            // The cast throws when DataObject holds another type; a null passes through to Save.
            WorkShiftDs DataObject = (WorkShiftDs)param.DataObject;
            
            //************************保存*********************
            BOWorkShift svrFocus = new BOWorkShift();
            UserContextHelper.TransUserContext(this, svrFocus);
            DataObject = (WorkShiftDs)svrFocus.Save(DataObject);
            // The reply is 1 whenever Save returns, so failures reach the caller only as
            // exceptions.
            ret.Datas.DataObject = 1;

            return this._WrapObject(param, ret);
        }
    }
}
