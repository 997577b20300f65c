/*
 * Offers two service calls: saving a time-registration dataset and looking up a document id by its
 * code. Both follow the same sequence as BFWorkHrNote: unwrap the parameter, pass the user context
 * to a new BOWorkHrNote, make one call and wrap the outcome in a ServiceReturn. The two methods
 * match BFWorkHrNote's Save and GetIdByCode line for line; the classes differ only in their
 * attributes.
 */
using System;
using SelsaRo.U8.Framework.Common;
using System.EnterpriseServices;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.SF.BO;
using System.Runtime.InteropServices;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.DOSchema.SF;


namespace SelsaRo.U8.SF.BF
{
    /// <summary>
    /// 工时登记单远程业务。
    /// </summary>
    [ServiceVisible(true), EnterpriseService(EnterpriseServiceOption.Required),
    ClassInterface(ClassInterfaceType.AutoDual), Guid("1BA0B86E-C0D8-49f3-AD6F-73EC5C08C512")]
    public class BFWorkHrNote_R : BFObject
    {
        /// <summary>
        /// 工时登记单保存、审核，反审核，删除
        /// </summary>
        /// <param name="param">     
        /// 工时登记单保存参数： WorkHrNoteDs 工时登记单
        /// <br />返回数据格式如下：
        /// 工时登记单 WorkHrNoteDs
        /// </param>
        /// <returns>返回保存结果</returns>
        public IServiceReturn Save(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            IServiceReturn returnValue = new ServiceReturn();
            WorkHrNoteDs saveDs = (WorkHrNoteDs)param.DataObject;
            BOWorkHrNote bo = new BOWorkHrNote();
            UserContextHelper.TransUserContext(this, bo);
            // The dataset returned by the business object replaces the submitted one in the reply.
            saveDs = (WorkHrNoteDs)bo.Save(saveDs);
            returnValue.Datas.DataObject = saveDs;
            return base._WrapObject(param, returnValue);
        }

        /// <summary>
        /// 根据工时登记单编码获取工时登记单ID
        /// </summary>
        /// <param name="param">
        /// 查询参数： Code 工时登记单编码
        /// 返回数据格式如下：
        /// 数据返回值为工时登记单ID
        /// </param>
        /// <returns></returns>
        public IServiceReturn GetIdByCode(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            // Code is cast directly, so a non-string value throws InvalidCastException before the
            // lookup runs, while a null value passes through as null.
            string Code = (string)param["Code"];
            IServiceReturn returnValue = new ServiceReturn();
            BOWorkHrNote bo = new BOWorkHrNote();
            UserContextHelper.TransUserContext(this, bo);
            int Id = bo.GetIdByCode(Code);
            returnValue.Datas.DataObject = Id;
            return base._WrapObject(param, returnValue);
        }
    }
}
