/*
 * Answers queries about part process routings. Each method unwraps its query parameter, creates a
 * BOPartProline, and calls UserContextHelper.TransUserContext with this object and the
 * BOPartProline. It then calls one loader or lookup and wraps the result against the same
 * parameter. LoadData pages through routing records by routing Id and LoadDataByInvCode by
 * inventory code, both switching on Command and returning a PartProlineDs. The other three methods
 * return a single int or bool. No state is kept between calls.
 */
using System;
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
	#region BFPartProline
	/// <summary>
    /// 业务框架：客户端根据客户端传递的参数，调用服务器端的服务器组件
  ///服务器组件：处理客户端的请求，并返回数据
	/// </summary>
    [Guid("C687EB9F-20A8-45f9-8861-210F4FD0DC33")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [EnterpriseServiceAttribute(EnterpriseServiceOption.Terminator)]
    [ServiceVisibleAttribute(true)]
    public class BFPartProline : BFObject
    {
        /// <summary>
        /// 根据条件读取零件的工序数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn LoadData(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            ////1、参数的设定
            SelsaRo.U8.MO.BO.BOPartProline oPartProline = new SelsaRo.U8.MO.BO.BOPartProline();
            UserContextHelper.TransUserContext(this, oPartProline);

            //声明返回的Ds类
            int iPartProLineId;
            PartProlineDs oPartProlineDs = null;
            // Command picks navigation or a direct load. Next, Prev and LoadById read
            // PartProLineId as the anchor, while First and Last do not. An unhandled Command
            // leaves the dataset null, and that null is returned as DataObject.
            string Command = (string)param["Command"];

            switch (Command)
            {
                case "LoadFirst":
                    oPartProlineDs = oPartProline.LoadFirst();
                    break;
                case "LoadNext":
                    iPartProLineId = (int)param["PartProLineId"];
                    oPartProlineDs = oPartProline.LoadNext(iPartProLineId);
                    break;
                case "LoadPrev":
                    iPartProLineId = (int)param["PartProLineId"];
                    oPartProlineDs = oPartProline.LoadPrev(iPartProLineId);
                    break;
                case "LoadLast":
                    oPartProlineDs = oPartProline.LoadLast();
                    break;
                // This is a direct load by routing Id, using the same PartProLineId key as the
                // navigation commands.
                case "LoadById":
                    iPartProLineId = (int)param["PartProLineId"];
                    oPartProlineDs = oPartProline.LoadById(iPartProLineId);
                    break;
            }

            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = oPartProlineDs;
            return _WrapObject(param, serviceReturn);
        }

        /// <summary>
        /// 根据条件读取物料的工序路线Id
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetPartLineIdByPartId(IQueryParameterBase param)
        {
            // PartId must be stored as an int in the parameter. The routing Id that the lookup
            // finds is sent back as a bare int in DataObject, not inside a dataset.
            _UnWrapObject(param);

            ////1、参数的设定
            int iPartId = (int)param["PartId"];

            IServiceReturn serviceReturn = new ServiceReturn();
            SelsaRo.U8.MO.BO.BOPartProline oPartProline = new SelsaRo.U8.MO.BO.BOPartProline();
            UserContextHelper.TransUserContext(this, oPartProline);
            int iReturn = oPartProline.GetPartLineIdByPartId(iPartId);
            serviceReturn.Datas.DataObject = iReturn;
            return _WrapObject(param, serviceReturn);
        }

        /// <summary>
        /// 根据物料和工作中心读取工序路线子表Id
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetPartLineDIdByWcCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            ////1、参数的设定
            int iPartId = (int)param["PartId"];
            // The lookup takes two keys: PartId as an int and WcCode as a string. A missing WcCode
            // is passed on as null rather than rejected here.
            string sWcCode = (string)param["WcCode"];

            IServiceReturn serviceReturn = new ServiceReturn();
            SelsaRo.U8.MO.BO.BOPartProline oPartProline = new SelsaRo.U8.MO.BO.BOPartProline();
            UserContextHelper.TransUserContext(this, oPartProline);
            int iReturn = oPartProline.GetPartLineDIdByWcCode(iPartId, sWcCode);
            serviceReturn.Datas.DataObject = iReturn;
            return _WrapObject(param, serviceReturn);
        }

        /// <summary>
        /// 检查是否存在物料的工序路线ID
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn IsPartProLineIdExist(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            ////1、参数的设定
            int iPartProLineId = (int)param["PartProLineId"];

            IServiceReturn serviceReturn = new ServiceReturn();
            SelsaRo.U8.MO.BO.BOPartProline oPartProline = new SelsaRo.U8.MO.BO.BOPartProline();
            UserContextHelper.TransUserContext(this, oPartProline);
            // Existence comes back as a boxed bool, so the caller reads true or false from
            // DataObject instead of a dataset.
            bool bReturn = oPartProline.IsPartProLineIdExist(iPartProLineId);
            serviceReturn.Datas.DataObject = bReturn;
            return _WrapObject(param, serviceReturn);
        }

        /// <summary>
        /// 根据存货编码读取零件的工序数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn LoadDataByInvCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            ////1、参数的设定
            SelsaRo.U8.MO.BO.BOPartProline oPartProline = new SelsaRo.U8.MO.BO.BOPartProline();
            UserContextHelper.TransUserContext(this, oPartProline);

            //声明返回的Ds类
            string strInvCode;
            PartProlineDs oPartProlineDs = null;
            // Navigation works as in LoadData but is keyed by the inventory code string. There is
            // no LoadById case, so that command returns null. For example, Command "LoadPrev"
            // reads InvCode and calls LoadPrevByInvCode with it.
            string Command = (string)param["Command"];

            switch (Command)
            {
                case "LoadFirst":
                    oPartProlineDs = oPartProline.LoadFirstByInvCode();
                    break;
                case "LoadNext":
                    strInvCode = (string)param["InvCode"];
                    oPartProlineDs = oPartProline.LoadNextByInvCode(strInvCode);
                    break;
                case "LoadPrev":
                    strInvCode = (string)param["InvCode"];
                    oPartProlineDs = oPartProline.LoadPrevByInvCode(strInvCode);
                    break;
                case "LoadLast":
                    oPartProlineDs = oPartProline.LoadLastByInvCode();
                    break;
            }

            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = oPartProlineDs;
            return _WrapObject(param, serviceReturn);
        }
    }
    #endregion

}
