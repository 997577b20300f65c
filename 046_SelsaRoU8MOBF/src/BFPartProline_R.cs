/*
 * Saves part routing data and reports what happened. Save records the state of the first routing
 * row and passes the dataset to a new BOPartProline for saving. It then returns -1 when that row
 * was deleted, and the saved row's PartProLineId otherwise.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Exceptions;
using System.EnterpriseServices;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.ServiceMarkable;

using SelsaRo.U8.Framework.LoginContext;


namespace SelsaRo.U8.MO.BF
{
	#region BFPartProline_R
	/// <summary>
    /// 业务框架：客户端根据客户端传递的参数，调用服务器端的服务器组件
  ///服务器组件：处理客户端的请求，并返回数据
	/// </summary>
    [Guid("448FF10D-351F-4076-A07F-8A93C34BD608")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [EnterpriseServiceAttribute(EnterpriseServiceOption.Vote)]
    [ServiceVisibleAttribute(true)]
    public class BFPartProline_R : BFObject
    {
        /// <summary>
        /// 供调用者程序使用的保存方法，此对象提供数据的持久化。
        /// </summary>
        /// <param name="param">方法的输入参数,为IPersistParameterBase对象,需要传入的数据有:
        /// 要持久化的DataObject数据对象,它的类型是物料的工序数据Ds
        /// 以及在保存时是否需要验证时间戳TimestampCheck</param>
        /// <returns>返回参数，删除时为-1，否则为保存后的工序路线Id</returns>
        public IServiceReturn Save(IPersistParameterBase param)
        {
            _UnWrapObject(param);

            IServiceReturn serviceReturn = new ServiceReturn();

            //保存数据
            PartProlineDs oPartProlineDs = (PartProlineDs)param.DataObject;
            // The state is read from the caller's dataset before Save, because oPartProlineDs is
            // replaced by what Save returns. Only row 0 decides the result, and an empty
            // PartProline table throws here.
            DataRowState OpState = oPartProlineDs.PartProline[0].RowState;

            SelsaRo.U8.MO.BO.BOPartProline oPartProline = new SelsaRo.U8.MO.BO.BOPartProline();
            UserContextHelper.TransUserContext(this, oPartProline);
            oPartProlineDs = (PartProlineDs)oPartProline.Save(oPartProlineDs);

            //构造返回的对象
            if (OpState == DataRowState.Deleted)
            {
                serviceReturn.Datas.DataObject = -1;
            }
            else
            {
                // For example, a new routing row saved with PartProLineId 42 returns 42.
                // Convert.ToInt32 accepts a numeric column of any type but throws if the value is
                // DBNull.
                serviceReturn.Datas.DataObject = Convert.ToInt32(oPartProlineDs.PartProline.Rows[0]["PartProLineId"]);
            }

            return _WrapObject(param, serviceReturn);
        }
    }
    #endregion

}
