/*
 * Service methods that each unwrap an incoming query parameter, read typed values from it by key,
 * pass them to a fresh BOSfc, and return the result in a ServiceReturn wrapped against the same
 * parameter. Each BOSfc receives this service's user context through
 * UserContextHelper.TransUserContext before it is queried. There are no instance fields, so
 * nothing is shared between calls except data held on the BO side. The FC02005 family works over a
 * temporary table named by the "Guid" condition value: FC02005 creates, fills, refreshes and reads
 * it, and FC02005Tree and FC02005Detail read it later with the same Guid.
 */
using System;
using System.Runtime.InteropServices;
using System.Data;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.SF.BO;
using System.Collections;
using SelsaRo.U8.U8VBInterface;

namespace SelsaRo.U8.SF.BF
{
    /// <summary>
    /// Exposed to COM through an automatically generated dual interface, with the Guid fixing the
    /// class identity that COM clients bind to.
    /// </summary>
    [ServiceVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("FF97430A-91D9-4cfc-B31E-C464242329C2")]
    [EnterpriseService(EnterpriseServiceOption.IsolationReadCommited)]
    public class BFSfc: BFObject
    {
        public BFSfc()
            : base()
        { }

        /// <summary>
        /// 根据共享工序ID获取物料的一些工步*暂停用*
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetCmnPRoutingPartIdBySharingId(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            // Unboxing with a direct cast throws if "PartId" is missing (null) or was stored as
            // another numeric type such as long, so the caller must supply a boxed int.
            int PartId = (int)param["PartId"];
            IServiceReturn SR = new ServiceReturn();
            BOSfc SFCBO = new BOSfc();
            // The user context is handed to the BO before its first call, so the BO query runs
            // with the caller's context rather than an empty one.
            UserContextHelper.TransUserContext(this, SFCBO);
            int[] CmnPRoutingPartId = SFCBO.GetCmnPRoutingPartIdBySharingId(PartId);
            SR.Datas.DataObject = CmnPRoutingPartId;
            return this._WrapObject(param, SR);
        }

        /// <summary>
        /// (兼容委外逻辑)根据共享工序ID获取物料的一些工步
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetCmnPRoutingPartIdBySharingIdForDisuse(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int PartId = (int)param["PartId"];
            IServiceReturn SR = new ServiceReturn();
            BOSfc SFCBO = new BOSfc();
            UserContextHelper.TransUserContext(this, SFCBO);
            // Identical to the method above except for the BO call, which is the variant that also
            // covers outsourced operations.
            int[] CmnPRoutingPartId = SFCBO.GetCmnPRoutingPartIdBySharingIdForDisuse(PartId);
            SR.Datas.DataObject = CmnPRoutingPartId;
            return this._WrapObject(param, SR);
        }

        /// <summary>
        /// 根据物料编码获取物料工艺路线IDs
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetPRoutingIdsByInvCode(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            // A string cast lets a missing "InvCode" through as null, and the BO receives it
            // unchanged.
            string InvCode = (string)param["InvCode"];
            IServiceReturn SR = new ServiceReturn();
            BOSfc SFCBO = new BOSfc();
            UserContextHelper.TransUserContext(this, SFCBO);
            int[] PRoutingIds = SFCBO.GetPRoutingIdsByInvCode(InvCode);
            SR.Datas.DataObject = PRoutingIds;
            return this._WrapObject(param, SR);
        }

        /// <summary>
        /// 根据IsSTSubFlag = 1的工序单获取状态转移单
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn IsTransExistByMoRoutingDId(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int MoRoutingDId = (int)param["MoRoutingDId"];
            IServiceReturn SR = new ServiceReturn();
            BOSfc SFCBO = new BOSfc();
            UserContextHelper.TransUserContext(this, SFCBO);
            bool result = SFCBO.IsTransExistByMoRoutingDId(MoRoutingDId);
            SR.Datas.DataObject = result;
            return this._WrapObject(param, SR);
        }

        /// <summary>
        /// 获取工序转移单参照生产线分配
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetSFBFAllocate(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int TransformId = (int)param["TransformId"];
            IServiceReturn SR = new ServiceReturn();
            BOSfc SFCBO = new BOSfc();
            UserContextHelper.TransUserContext(this, SFCBO);
            // The DataSet is queried first and is used both for the batch insert and as the reply.
            DataSet result = SFCBO.GetSFBFAllocate(TransformId);
            // A null result skips the voucher insert, and null is returned to the caller as the
            // data object.
            if(result != null)
            {
                // VoucherCO is built from the caller's login token for the "ST" module, and the
                // rows are then batch-inserted under the "OpTransform" voucher type.
                VoucherCO vouchco = new VoucherCO(context.calledContext.token, "ST");
                vouchco.Batch_InsertVouch("OpTransform", result);
            }
            SR.Datas.DataObject = result;
            return this._WrapObject(param, SR);
        }

        /// <summary>
        /// 审核物料需求预评估检查(包拆单+启用物料管控)
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn VerifyMaterialVouchEx(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            string DocCode = (string)param["DocCode"];
            IServiceReturn SR = new ServiceReturn();
            VoucherCO vouchco = new VoucherCO();
            // Verification runs only when InitLogin succeeds, but the reply below is true in
            // either case, so the returned flag does not show whether verification happened.
            if (vouchco.InitLogin(context.calledContext.token, "ST"))
            {
                vouchco.Batch_VerifyMaterialVouchEx("工序转移单", DocCode);
            }
            SR.Datas.DataObject = true;
            return this._WrapObject(param, SR);
        }
        
        /// <summary>
        /// 超领补料明细
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn FC02005(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            // Every FC02005 argument comes from this Hashtable, and the Convert calls turn missing
            // keys into defaults instead of throwing: null gives "" for strings, DateTime.MinValue
            // for dates, false for booleans and 0 for ints.
            Hashtable ht = (Hashtable)param["Condition"];
            BOSfc cso = new BOSfc();
            UserContextHelper.TransUserContext(this, cso);
            string tableId = Convert.ToString(ht["Guid"]);
            //创建保存数据的临时表
            cso.CreateTableForFC02005(tableId);
            //查询数据并保存数据到临时表
            cso.FC02005(ht);
            string tbCode = Convert.ToString(ht["TbCode"]);
            DateTime dueDate = Convert.ToDateTime(ht["DueDate"]);
            //重新保存外协订单数据
            cso.RefreshTableForFC02005(tableId, tbCode, dueDate);
            //查询临时表数据并返回显示
            bool isOverLoad = Convert.ToBoolean(ht["OverLoad"]);
            // isOverLoad is passed to the final read; a missing "OverLoad" key yields false.
            DataSet ds2 = cso.GetTableForFC02005(tableId, isOverLoad);
            IServiceReturn SR = new ServiceReturn();
            SR.Datas.DataObject = ds2;
            return this._WrapObject(param, SR);
        }

        /// <summary>
        /// Reads the tree view from the temporary table filled by FC02005 under the same Guid,
        /// optionally refreshing it first.
        /// </summary>
        public IServiceReturn FC02005Tree(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            Hashtable ht = (Hashtable)param["Condition"];
            BOSfc cso = new BOSfc();
            UserContextHelper.TransUserContext(this, cso);
            string tableId = Convert.ToString(ht["Guid"]);
            int modId = Convert.ToInt32(ht["MoDId"]);
            int flag = Convert.ToInt32(ht["Flag"]);
            // Only Flag equal to 1 triggers a refresh. For example, a missing "Flag" converts to
            // 0, so the existing table contents are read without the refresh.
            if (flag == 1)
            {
                string tbCode = Convert.ToString(ht["TbCode"]);
                DateTime dueDate = Convert.ToDateTime(ht["DueDate"]);
                cso.RefreshTableForFC02005(tableId, tbCode, dueDate);
            }
            DataSet ds = cso.FC02005Tree(tableId, modId);
            IServiceReturn SR = new ServiceReturn();
            SR.Datas.DataObject = ds;
            return this._WrapObject(param, SR);
        }

        /// <summary>
        /// Reads detail rows from the same temporary table, filtered by the order line, the value
        /// under "WcId" and the resource id.
        /// </summary>
        public IServiceReturn FC02005Detail(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            Hashtable ht = (Hashtable)param["Condition"];
            BOSfc cso = new BOSfc();
            UserContextHelper.TransUserContext(this, cso);
            string tableId = Convert.ToString(ht["Guid"]);
            int modId = Convert.ToInt32(ht["MoDId"]);
            // The value stored under "WcId" becomes the BO's third argument, named opSeq here.
            int opSeq = Convert.ToInt32(ht["WcId"]);
            int resId = Convert.ToInt32(ht["ResId"]);
            DataSet ds = cso.FC02005Detail(tableId, modId, opSeq,resId);
            IServiceReturn SR = new ServiceReturn();
            SR.Datas.DataObject = ds;
            return this._WrapObject(param, SR);
        }

        /// <summary>
        /// 根据外协订单的工序 和生产订单的工序委外设置  
        /// 作工序替代查询
        /// </summary>
        public IServiceReturn FC02005List(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            Hashtable ht = (Hashtable)param["Condition"];
            BOSfc cso = new BOSfc();
            UserContextHelper.TransUserContext(this, cso);
            //获取工序替代的moroutingdid匹配
            int[] moids = cso.GetMoroutingDIds(ht);
            DataSet ds = cso.FC02005List(moids, Convert.ToInt32(ht["ResId"]));
            IServiceReturn SR = new ServiceReturn();
            SR.Datas.DataObject = ds;
            return this._WrapObject(param, SR);
        }

        /// <summary>
        /// 超领补料按钮——清空临时表数据
        /// </summary>
        public IServiceReturn FC02005DeleteData(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            // "Guid" is read directly from param here, not from a "Condition" Hashtable as in the
            // other FC02005 methods.
            string tableId = Convert.ToString(param["Guid"]);
            BOSfc cso = new BOSfc();
            UserContextHelper.TransUserContext(this, cso);
            // Clearing is done by calling the same create routine that FC02005 uses before
            // filling, and its boolean result is returned as-is.
            bool result = cso.CreateTableForFC02005(tableId);
            IServiceReturn SR = new ServiceReturn();
            SR.Datas.DataObject = result;
            return this._WrapObject(param, SR);
        }

        /// <summary>
        /// 提供给工序转移单批量建单用
        /// [根据STParam参数判断转移的数据集] Condition.STParam  0:全部 1:本委外订单 2:本外协厂商 3:本供应商
        /// </summary>
        public IServiceReturn GetMoRoutingDetails4Shift(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            Hashtable ht = (Hashtable)param["Condition"];
            BOSfc cso = new BOSfc();
            UserContextHelper.TransUserContext(this, cso);
            // The whole Condition Hashtable goes to the BO, which interprets STParam and the other
            // keys.
            DataSet ds=cso.GetMoRoutingDetails4Shift(ht);
            IServiceReturn SR = new ServiceReturn();
            SR.Datas.DataObject = ds;
            return this._WrapObject(param, SR);
        }

        /// <summary>
        /// 根据生产订单主子表ID检查是否已经存在工序转移单
        /// </summary>
        public IServiceReturn ExistSTInByMoDId(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            // The key is "MoDId" read straight from param, and it must be a boxed int or the cast
            // throws.
            int moDId  = (int)param["MoDId"];
            BOSfc cso = new BOSfc();
            UserContextHelper.TransUserContext(this,cso);
            bool result = cso.ExistSTInByMoDId(moDId);
            IServiceReturn SR = new ServiceReturn();
            SR.Datas.DataObject = result;
            return this._WrapObject(param, SR);
        }

        /// <summary>
        /// 查找无工艺路线的物料
        /// </summary>
        public IServiceReturn GetPartsWithNoRouting(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            Hashtable ht = (Hashtable)param["Condition"];
            BOSfc cso = new BOSfc();
            UserContextHelper.TransUserContext(this, cso);
            DataSet ds = cso.GetPartsWithNoRouting(ht);
            IServiceReturn SR = new ServiceReturn();
            SR.Datas.DataObject = ds;
            return this._WrapObject(param, SR);
        }


        /// <summary>
        /// 根据mo/pworoutingdid判断 IsSubFlag 字段是否有勾选
        /// </summary>
        public IServiceReturn IsSubFlagReferenceByMoRoutingDId(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            // The direct cast requires "MoRDId" to be a boxed int.
            int moRDId = (int)param["MoRDId"];
            BOSfc cso = new BOSfc();
            UserContextHelper.TransUserContext(this, cso);
            bool result = cso.IsSubFlagReferenceByMoRoutingDId(moRDId);
            IServiceReturn SR = new ServiceReturn();
            SR.Datas.DataObject = result;
            return this._WrapObject(param, SR);
        }


        /// <summary>
        /// 判断该工艺工序为子工序时里面是否还存在子工序
        /// </summary>
        public IServiceReturn IsExistSubFlagBetweenOpSeq(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int moRoutingId = (int)param["MoRoutingId"];
            // Both sequence values are strings; a missing key reaches the BO as null rather than
            // throwing, unlike the int cast above them.
            string opSeq = (string)param["OpSeq"];
            string inOpSeq = (string)param["InOpSeq"];
            BOSfc cso = new BOSfc();
            UserContextHelper.TransUserContext(this, cso);
            bool result = cso.IsExistSubFlagBetweenOpSeq(moRoutingId, opSeq, inOpSeq);
            IServiceReturn SR = new ServiceReturn();
            SR.Datas.DataObject = result;
            return this._WrapObject(param, SR);
        }
    }
}
