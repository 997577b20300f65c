/*
 * Wraps an independent-demand plan dataset as an archive business entity whose detail rows are
 * exposed as the NetDemandItems collection. The collection is created on first access if absent,
 * and a private method supplies a view over all current rows of the "NetDemand" table under the
 * same name. CopyData copies the collection item by item between two entities. A business rule
 * rejects detail parts whose inventory MPS flag does not suit the plan type held in MPSFlag.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BE;

namespace SelsaRo.U8.MPS.BE
{
    /// <summary>
    /// NetDemand 
    /// 独立需求计划为计划期间内的各个期间的计划的集合
    /// </summary>
    /// <remarks>
    /// NetDemand业务对象，这是一个ArchiveBE对象，表名为NetDemand
    /// </remarks>
    public class NetDemand : SelsaRo.U8.WELNOREN.BE.BEArchive
    {
        SelsaRo.U8.WELNOREN.DOSchema.MPS.NetDemandDs __dataSet;

        /// <summary>
        /// Defaults to mrpPlan until a caller assigns MPSFlag; __CheckChildFactorPartId validates
        /// parts against this value.
        /// </summary>
        private EnumPlanType __mpsflag = EnumPlanType.mrpPlan;
        /// <summary>
        /// 计划类型，默认MRP计划
        /// </summary>
        public EnumPlanType MPSFlag
        {
            get { return __mpsflag; }
            set { __mpsflag = value; }
        }


        /// <summary>
        /// 独立需求计划为计划期间内的各个期间的计划的集合
        /// 
        /// </summary>
        public NetDemandItemCollection NetDemandItems
        {
            get
            {
                // The existing inner item is reused, and one is created only when none exists yet.
                NetDemandItemCollection retVal = (NetDemandItemCollection)_GetInnerDataItem("NetDemandItems");
                if (null == retVal)
                {
                    retVal = (NetDemandItemCollection)_CreateInnerDataItem("NetDemandItems");
                }
                return retVal;
            }
        }

        /// <summary>
        /// CopyData的描述
        /// </summary>
        /// <param name="source">源</param>
        /// <param name="dest">目标</param>
        public static void CopyData(NetDemand source, NetDemand dest)
        {
            NetDemandItem sourceDetail;
            NetDemandItem destDetail;

            // The current user's name and the system date are resolved once and passed to each
            // item copy, so all copied items share the same values.
            string sUserId = SelsaRo.U8.Framework.ContextSrv.ClientUserContext.Instance.UserId;
            SelsaRo.U8.BAS.BE.UserRefItem item = SelsaRo.U8.BAS.BE.UserRef.Instance[sUserId];

            DateTime dtCurrentDate = SelsaRo.U8.WELNOREN.BFDispatcher.WELNORENCommonExecutor.BFSystem_GetSystemDate(source);
            // Iterates by source count and indexes dest with the same index, so dest must already
            // hold at least as many items as source; any extra dest items are left unchanged.
            for (int i = 0; i < source.NetDemandItems.Count; i++)
            {
                sourceDetail = source.NetDemandItems[i];
                destDetail = dest.NetDemandItems[i];
                NetDemandItem.CopyData(sourceDetail, destDetail,item.UserName,dtCurrentDate);
            }
        }

        #region Constructors

        /// <summary>
        /// public constructor of NetDemand
        /// </summary>
        public NetDemand(SelsaRo.U8.WELNOREN.DOSchema.MPS.NetDemandDs doObj)
            : base("NetDemand", doObj)
        {
            this.__dataSet = doObj;
            this._Init(null);
        }



        #endregion

        #region Prepare InnerDataItem DataSource Methods
        private void __PrepareInnerItemDataSource_NetDemandItems(out object objName, out System.Data.DataView dv, out object[] param)
        {
            System.Data.DataTable _dtTable = this.__dataSet.Tables["NetDemand"];
            // An empty filter and sort select every current row of the table; param is a
            // one-element array whose element stays null.
            dv = new System.Data.DataView(_dtTable, "", "", System.Data.DataViewRowState.CurrentRows);
            objName = "NetDemandItems";
            param = new object[1];
        }

        #endregion
        #region Bizrule
        /// <summary>
        /// 检查独立需求计划子表独立需求部件，根据选项：MPS与MRP的不同验证是否能计划
        /// </summary>
        /// <param name="args">当前执行业务</param>
        /// <returns>异常</returns>
        protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckChildFactorPartId(SelsaRo.U8.Framework.BE.ItemChangeEventArgs args)
        {
            // Expects the changed detail under the "DetailObject" key of NewData; the part's
            // inventory MPS flag is cast to short for the check against MPSFlag.
            NetDemandItem item = (NetDemandItem)args.NewData["DetailObject"];
            if (!SelsaRo.U8.MPS.BE.Checker.BusinessCheckInventoryMpsFlag(MPSFlag, (short)item.Part.Inventory.MpsFlag))
            {
                // An unsuitable part aborts the change with a business exception carrying a
                // resource message; otherwise null is returned.
                throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.MPS.1015008"));
            }
            return null;
        }
       #endregion
    }
}
