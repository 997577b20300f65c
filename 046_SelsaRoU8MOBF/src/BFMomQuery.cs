/*
 * Serves three production-order queries that differ only in input and result. Each method unwraps
 * the parameter object, creates a new BOMomQuery, copies this object's user context onto it, runs
 * one query and returns the result as the DataObject of a wrapped ServiceReturn. The list query
 * passes a Hashtable from "args"; the other two take an integer "MoDId" and return DataSets of
 * child-part allocations and of routings for that order line.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.MO.BO;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.U8COM;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.DOSchema;
namespace SelsaRo.U8.MO.BF
{
    /// <summary>
    /// 生产订单主档
    /// </summary>
    [Guid("27FBDA09-CBF6-42a1-B528-CEFC9927FAF0")]
    [SelsaRo.U8.Framework.ServiceMarkable.EnterpriseServiceAttribute(SelsaRo.U8.Framework.ServiceMarkable.EnterpriseServiceOption.UseServicedComponentInJ2EE)]
    [SelsaRo.U8.Framework.ServiceMarkable.ServiceVisibleAttribute(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class BFMomQuery : BFObject
    {
        /// <summary>
        /// 获取生产订单列表数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetMO03005ListData(IQueryParameterBase param)
        {
            base._UnWrapObject(param);

            // "args" must hold a Hashtable; it is handed unchanged to the business object, which
            // builds the list dataset from it.
            Hashtable args = (Hashtable)param["args"];
            BOMomQuery moQuery = new BOMomQuery();
            // The context is copied before the query because the query runs on this newly created
            // business object, not on this service object.
            UserContextHelper.TransUserContext(this, moQuery);
            MO03005ListDs moListDs = moQuery.GetMO03005ListData(args);
            IServiceReturn sr = new ServiceReturn();
            sr.Datas.DataObject = moListDs;
            return base._WrapObject(param, sr);
        }

        /// <summary>
        /// 获取跟踪标识符生产订单的子件对应关系
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetMO03005MoAllocatesData(IQueryParameterBase param)
        {
            base._UnWrapObject(param);

            // MoDId must be a boxed int; a missing (null) or differently typed value makes the
            // unboxing throw before any query runs.
            int moDId = (int)param["MoDId"];
            BOMomQuery moQuery = new BOMomQuery();
            UserContextHelper.TransUserContext(this, moQuery);
            System.Data.DataSet moAllocates = moQuery.GetMO03005MoAllocatesData(moDId);
            IServiceReturn sr = new ServiceReturn();
            sr.Datas.DataObject = moAllocates;
            return base._WrapObject(param, sr);
        }

        /// <summary>
        /// 获取跟踪标识符生产订单的工序资源
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetMO03005MoRoutingsData(IQueryParameterBase param)
        {
            base._UnWrapObject(param);

            int moDId = (int)param["MoDId"];
            BOMomQuery moQuery = new BOMomQuery();
            UserContextHelper.TransUserContext(this, moQuery);
            System.Data.DataSet moRoutings = moQuery.GetMO03005MoRoutingsData(moDId);
            IServiceReturn sr = new ServiceReturn();
            sr.Datas.DataObject = moRoutings;
            return base._WrapObject(param, sr);
        }

    }
}
