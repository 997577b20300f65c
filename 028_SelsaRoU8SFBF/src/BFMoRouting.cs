/*
 * Serves production-order routing reads, saves and lookups as service calls that all share one
 * shape. Each call unwraps the incoming parameter and reads typed values from it by key. It then
 * creates its own BOMoRouting, gives it the caller's user context, calls one BOMoRouting method,
 * and wraps the result back as the DataObject of a new ServiceReturn. No state is kept between
 * calls. LoadData picks a navigation call from the Command string, and Save hands back the set
 * that BOMoRouting.Save returns.
 */
using SelsaRo.U8.SF.BF;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.SF.BO;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.Framework.Resource;
using System;
using SelsaRo.U8.WELNORENCommon.GSetup;
using System.Data;
using System.Runtime.InteropServices;
namespace SelsaRo.U8.SF.BF
{
    /// <summary>
    /// 提供工艺路线单据实例层逻辑操作的方法。
    /// </summary>
    [Guid("13D508BD-0BD0-48ed-9D8B-1EE9B4D3A943")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [SelsaRo.U8.Framework.ServiceMarkable.EnterpriseService(SelsaRo.U8.Framework.ServiceMarkable.EnterpriseServiceOption.Functionality)]
    [SelsaRo.U8.Framework.ServiceMarkable.ServiceVisible(true)]
    public class BFMoRouting : BFObject
    {
        #region 数据操作
        /// <summary>
        /// 根据条件获取维护单据的数据。
        /// </summary>
        /// <param name="param">通过参数传入的U8NameValue集合，其中Command为
        /// 获取单据的方式（LoadById,LoadFirst,LoadPrev,LoadNext,LoadLast），Quantity为当前通过查询获取的单据的数量，Type为排序类型（Id, MoDocCode)
        /// 当Command是LoadById时，Id是必须的   
        /// 当Command是LoadPrev,LoadNext时，Id,Type是必须的   
        /// </param>
        /// <returns>当成功时，数据对象或服务状态。</returns>
        public IServiceReturn LoadData(IQueryParameterBase param)
        {
            // _UnWrapObject runs before any key is read, and the same param object is passed to
            // _WrapObject at the end, so these two calls bracket every method in this class.
            this._UnWrapObject(param);
            BOMoRouting oMoRouting = new BOMoRouting();
            // The BO receives the caller's user context before any load call; every method here
            // repeats this on a fresh BOMoRouting instance.
            UserContextHelper.TransUserContext(this, oMoRouting);
            int id;
            string aCode;
            int aSeq;
            MoRoutingDs ds = null;
            // The switch compares Command with exact, case-sensitive string matches.
            string command = (string)param["Command"];
            // Type is unboxed for every command, LoadById included, so the parameter must carry an
            // EnumMoOrder value even when only Id is used; a null value throws here, before the
            // switch runs.
            EnumMoOrder orderType = (EnumMoOrder)param["Type"];
            switch (command)
            {
                case "LoadFirst":
                    ds = oMoRouting.LoadFirst(orderType);
                    break;
                case "LoadNext":
                    // Next and previous navigation need the current Id plus MoCode and MoSeq; all
                    // three go to BOMoRouting together with the order type.
                    id = (int)param["Id"];
                    aCode = (string)param["MoCode"];
                    aSeq = (int)param["MoSeq"];
                    ds = oMoRouting.LoadNext(id, orderType,aCode,aSeq);
                    break;
                case "LoadPrev":
                    id = (int)param["Id"];
                    aCode = (string)param["MoCode"];
                    aSeq = (int)param["MoSeq"];
                    ds = oMoRouting.LoadPrev(id, orderType,aCode,aSeq);
                    break;
                case "LoadLast":
                    ds = oMoRouting.LoadLast(orderType);
                    break;
                case "LoadById":
                    // LoadById reads only Id, and orderType is not passed on in this case.
                    id = (int)param["Id"];
                    ds = oMoRouting.LoadById(id);
                    break;
                // An unknown or missing Command matches no case and leaves ds null, and the method
                // still returns a ServiceReturn whose DataObject is null.
                default:
                    break;
            }
            //返回结果集
            IServiceReturn aReturn = new ServiceReturn();
            // Whatever the command, the caller receives either a MoRoutingDs or null as the
            // DataObject.
            aReturn.Datas.DataObject = ds;
            return this._WrapObject(param, aReturn);
        }
        /// <summary>
        /// 保存维护单据。
        /// </summary>
        /// <param name="param">传入的参数。在参数的DataObjcet属性中传入要保存的工序。</param>
        /// <returns>当成功时，通过参数返回工序的服务状态。</returns>
        public IServiceReturn Save(IPersistParameterBase param)
        {
            this._UnWrapObject(param);
            // The DataObject must be a MoRoutingDs; any other type throws InvalidCastException
            // here, before the BO is created.
            MoRoutingDs ds = (MoRoutingDs)param.DataObject;
            BOMoRouting oMoRouting = new BOMoRouting();
            UserContextHelper.TransUserContext(this, oMoRouting);
            // ds is replaced by the set that BOMoRouting.Save returns, and the caller receives
            // that returned set, not the incoming one.
            ds = oMoRouting.Save(ds);

            IServiceReturn aReturn = new ServiceReturn();
            aReturn.Datas.DataObject = ds;
            return this._WrapObject(param, aReturn);
        }

        /// <summary>
        /// 根据OpSeq获取maMoRoutingD.Id
        /// </summary>
        public IServiceReturn GetDIdByOpSeq(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            // MoDId is unboxed to int and OpSeq is cast to string, so a MoDId boxed as another
            // numeric type throws InvalidCastException before the BO is built.
            int id = (int)param["MoDId"];
            string OpSeq = (string)param["OpSeq"];

            IServiceReturn aReturn = new ServiceReturn();
            BOMoRouting oMoRouting = new BOMoRouting();
            UserContextHelper.TransUserContext(this, oMoRouting);

            // The single int from the BO is boxed into DataObject unchanged.
            int result = oMoRouting.GetDIdByOpSeq(id, OpSeq);

            aReturn.Datas.DataObject = result;
            return this._WrapObject(param, aReturn);
        }

        /// <summary>
        /// 获取maMoRouting.Id
        /// </summary>
        public IServiceReturn GetIdByMoDId(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int id = (int)param["MoDId"];
            IServiceReturn aReturn = new ServiceReturn();
            BOMoRouting oMoRouting = new BOMoRouting();
            UserContextHelper.TransUserContext(this, oMoRouting);

            // The int array from the BO is passed through as the DataObject without being
            // inspected.
            int[] result = oMoRouting.GetIdByMoDId(id);

            aReturn.Datas.DataObject = result;
            return this._WrapObject(param, aReturn);
        }

        /// <summary>
        /// 获取对应的WorkShiftd.Id
        /// </summary>
        public IServiceReturn GetShiftId(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            // The routing detail id and the work shift id are both unboxed to int, and both go to
            // the BO in that order.
            int moRoutingDetailID = (int)param["MoRoutingDId"];
            int workshiftId = (int)param["WorkShiftId"];
           IServiceReturn aReturn = new ServiceReturn();
            BOMoRouting oMoRouting = new BOMoRouting();
            UserContextHelper.TransUserContext(this, oMoRouting);

            int result = oMoRouting.GetShiftId(moRoutingDetailID, workshiftId);

            aReturn.Datas.DataObject = result;
            return this._WrapObject(param, aReturn);
        }

        /// <summary>
        /// 确定LogMoRoutingD是否包含明细Id
        /// </summary>
        public IServiceReturn IsDIdExist(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            // IsDIdExist reads the detail id from MoRoutingDId, while IsIdExist below reads the
            // header id from MoRoutingId.
            int MoRoutingDId = (int)param["MoRoutingDId"];
            IServiceReturn aReturn = new ServiceReturn();
            BOMoRouting oMoRouting = new BOMoRouting();
            UserContextHelper.TransUserContext(this, oMoRouting);

            aReturn.Datas.DataObject = oMoRouting.IsDIdExist(MoRoutingDId);
            return this._WrapObject(param, aReturn);

        }

        /// <summary>
        /// 确定LogMoRouting是否包含Id
        /// </summary>
        public IServiceReturn IsIdExist(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int MoRoutingId = (int)param["MoRoutingId"];
            IServiceReturn aReturn = new ServiceReturn();
            BOMoRouting oMoRouting = new BOMoRouting();
            UserContextHelper.TransUserContext(this, oMoRouting);

            aReturn.Datas.DataObject = oMoRouting.IsIdExist(MoRoutingId);
            return this._WrapObject(param, aReturn);

        }

        /// <summary>
        /// 得到工序箱明细中“是否合格检验”为True的信息
        /// </summary>
        public IServiceReturn IsQcByDId(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            // IsQcByDId, GetOpTransTypeByDId, GetNextReportOpSeqByDId and IsWsByDId all read the
            // routing detail id from MoRoutingDId and differ only in the BOMoRouting method they
            // call.
            int Id = (int)param["MoRoutingDId"];
            IServiceReturn aReturn = new ServiceReturn();
            BOMoRouting oMoRouting = new BOMoRouting();
            UserContextHelper.TransUserContext(this, oMoRouting);

            aReturn.Datas.DataObject = oMoRouting.IsQcByDId(Id);
            return this._WrapObject(param, aReturn);

        }

        /// <summary>
        /// 根据工序来获取工序对应的转换类型
        /// </summary>
        public IServiceReturn GetOpTransTypeByDId(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int Id = (int)param["MoRoutingDId"];
            IServiceReturn aReturn = new ServiceReturn();
            BOMoRouting oMoRouting = new BOMoRouting();
            UserContextHelper.TransUserContext(this, oMoRouting);

            aReturn.Datas.DataObject = oMoRouting.GetOpTransTypeByDId(Id);
            return this._WrapObject(param, aReturn);
        }

        /// <summary>
        /// 根据工序明细得到该工序的下一指定汇报工序
        /// </summary>
        public IServiceReturn GetNextReportOpSeqByDId(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int opId = (int)param["MoRoutingDId"];
            IServiceReturn aReturn = new ServiceReturn();
            BOMoRouting oMoRouting = new BOMoRouting();
            UserContextHelper.TransUserContext(this, oMoRouting);

            aReturn.Datas.DataObject = oMoRouting.GetNextReportOpSeqByDId(opId);
            return this._WrapObject(param, aReturn);
        }

        /// <summary>
        /// 得到工序箱明细中“是否委外”为true的信息
        /// </summary>
        public IServiceReturn IsWsByDId(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int Id = (int)param["MoRoutingDId"];
            IServiceReturn aReturn = new ServiceReturn();
            BOMoRouting oMoRouting = new BOMoRouting();
            UserContextHelper.TransUserContext(this, oMoRouting);

            aReturn.Datas.DataObject = oMoRouting.IsWsByDId(Id);
            return this._WrapObject(param, aReturn);
        }

        #endregion
        #region 工序转换界面
        /// <summary>
        ///根据生产订单Id获取工序转换界面的OpTransID集合
        /// </summary>
        public IServiceReturn GetOpTransFormDataByMoDId(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            // These methods return plain DataSets rather than typed sets; here the id comes from
            // MoDId, and the next method reads MoRoutingDId instead.
            int id = (int)param["MoDId"];

            IServiceReturn aReturn = new ServiceReturn();
            BOMoRouting oMoRouting = new BOMoRouting();
            UserContextHelper.TransUserContext(this, oMoRouting);
            DataSet ds = oMoRouting.GetOpTransFormDataByMoDId(id);


            aReturn.Datas.DataObject = ds;
            return this._WrapObject(param, aReturn);
        }

        /// <summary>
        ///根据工序转换界面明细Id获取工序转换界面的OpTransID集合
        /// </summary>
        public IServiceReturn GetOpTransFormDataByMoRoutingDId(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int id = (int)param["MoRoutingDId"];

            IServiceReturn aReturn = new ServiceReturn();
            BOMoRouting oMoRouting = new BOMoRouting();
            UserContextHelper.TransUserContext(this, oMoRouting);
            DataSet ds = oMoRouting.GetOpTransFormDataByMoRoutingDId(id);


            aReturn.Datas.DataObject = ds;
            return this._WrapObject(param, aReturn);
        }

        /// <summary>
        ///根据生产订单明细Id获取工时登记界面的OpTransID集合
        /// </summary>
        public IServiceReturn GetWorkHrNoteDataByMoDId(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            // This uses the same MoDId key as GetOpTransFormDataByMoDId, but the BO call returns
            // the work-hour note data.
            int id = (int)param["MoDId"];

            IServiceReturn aReturn = new ServiceReturn();
            BOMoRouting oMoRouting = new BOMoRouting();
            UserContextHelper.TransUserContext(this, oMoRouting);
            DataSet ds = oMoRouting.GetWorkHrNoteDataByMoDId(id);


            aReturn.Datas.DataObject = ds;
            return this._WrapObject(param, aReturn);
        }
        #endregion
    }
}
