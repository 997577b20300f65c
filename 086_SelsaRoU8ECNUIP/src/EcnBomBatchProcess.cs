/*
 * Runs the batch engineering-change operations on BOMs through one shared instance. Each operation
 * first checks that the calling screen's ProcessInfo table has rows. It then calls the matching
 * ECNExecutor function with that table and its own argument, and hands the BatchProcessResult,
 * plus that operation's description resource, back to the screen through
 * IBomBatchProcess.PushProcessResult. RetrieveBomList is the one call with no selection check.
 */
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.DP.Exceptions;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;
using SelsaRo.U8.WELNOREN.FilterStructs.BOM;

namespace SelsaRo.U8.ECN.UIP
{
    /// <summary>
    /// 批量ECN处理，对应的界面( Off_1020100, Off_1020102, Off_1020104, Off_1020106, Off_1020108, Off_1020110 ).
    /// </summary>
    class EcnBomBatchProcess : DPObject
    {
        #region Resources
        /// <summary>
        /// Each field holds the description resource for one batch operation, passed along with
        /// that operation's result. All six are created once, in the constructor.
        /// </summary>
        private CResource __addCompDesc;
        private CResource __mdiCompDesc;
        private CResource __repCompDesc;
        private CResource __delCompDesc;
        private CResource __addSubsDesc;
        private CResource __delBomsDesc;
        #endregion

        /// <summary>
        /// Built by the static initializer, so the resources are loaded once, when the type is
        /// first used.
        /// </summary>
        private static EcnBomBatchProcess __singleton = new EcnBomBatchProcess();
        private void __InitResource()
        {
            __addCompDesc = CResource.CreateResource("U8.ECN.1020100");
            __mdiCompDesc = CResource.CreateResource("U8.ECN.1020104");
            __repCompDesc = CResource.CreateResource("U8.ECN.1020106");
            __delCompDesc = CResource.CreateResource("U8.ECN.1020102");
            __addSubsDesc = CResource.CreateResource("U8.ECN.1020110");
            __delBomsDesc = CResource.CreateResource("U8.ECN.1020108");
        }
        /// <summary>
        /// Private, so Instance is the only way in.
        /// </summary>
        private EcnBomBatchProcess()
            : base("ECN")
        {
            __InitResource();
        }
        #region Singleton-like
        public static EcnBomBatchProcess Instance
        {
            get { return __singleton; }
        }
        #endregion //Singleton-like

        public BatchEcnBomDs RetrieveBomList(BatchBomFilter aFilter)
        {
            // An as-cast, so a result of another type comes back as null.
            return ECNExecutor.BFEcnBomBatch_RetrieveBomList(aFilter, this) as BatchEcnBomDs;
        }

        /// <summary>
        /// 工程变更-批量删除BOM
        /// </summary> 
        public void BomDelete(IBomBatchProcess aUIP)
        {
            // The check comes first, so an empty selection throws before the executor is called.
            __CheckSelectedBom(aUIP);
            __PushResultMess(ECNExecutor.BFEcnBomBatch_BatchBomDelete(aUIP.ProcessInfo, this), __delBomsDesc, aUIP);
        }

        /// <summary>
        /// 工程变更-批量修改构件
        /// </summary>
        public void ComponentModify(SelsaRo.U8.BO.BE.ModifyComponentDefine aMdi, IBomBatchProcess aUIP)
        {
            __CheckSelectedBom(aUIP);
            // Modify, add and substitute pass the define's DataObject, while replace and delete
            // pass the filter object itself.
            __PushResultMess(ECNExecutor.BFEcnBomBatch_BatchComponentModify(aUIP.ProcessInfo,
                aMdi.DataObject, this),
                __mdiCompDesc, aUIP);
        }

        /// <summary>
        /// 工程变更-批量增加构件
        /// </summary>
        public void ComponentAdd(SelsaRo.U8.BO.BE.AddComponentDefine aAdd, IBomBatchProcess aUIP)
        {
            __CheckSelectedBom(aUIP);
            __PushResultMess(ECNExecutor.BFEcnBomBatch_BatchComponentAdd(aUIP.ProcessInfo,
                aAdd.DataObject, this),
                __addCompDesc, aUIP);
        }

        /// <summary>
        /// 工程变更-批量替换构件
        /// </summary>
        public void ComponentReplace(ComponentReplaceFilter aRep, IBomBatchProcess aUIP)
        {
            __CheckSelectedBom(aUIP);
            __PushResultMess(ECNExecutor.BFEcnBomBatch_BatchComponentReplace(aUIP.ProcessInfo,
                aRep, this),
                __repCompDesc, aUIP);
        }

        /// <summary>
        /// 工程变更-批量删除构件
        /// </summary>
        public void ComponentDelete(ComponentDeleteFilter aDel, IBomBatchProcess aUIP)
        {
            __CheckSelectedBom(aUIP);
            __PushResultMess(ECNExecutor.BFEcnBomBatch_BatchComponentDelete(aUIP.ProcessInfo,
                aDel, this),
                __delCompDesc, aUIP);
        }

        /// <summary>
        /// 工程变更-批量增加替代料
        /// </summary>
        public void BatchSubstitutes(SelsaRo.U8.BO.BE.BatchSubstitutesDefine aSubs, IBomBatchProcess aUIP)
        {
            __CheckSelectedBom(aUIP);
            __PushResultMess(ECNExecutor.BFEcnBomBatch_BatchSubstitutes(aUIP.ProcessInfo,
                aSubs.DataObject, this),
                __addSubsDesc, aUIP);
        }

        private void __PushResultMess(BatchProcessResult aResult, CResource aProcessDesc,
            IBomBatchProcess aUIP)
        {
            // Forwards the result and description unchanged to the screen, which decides how to
            // show them.
            aUIP.PushProcessResult(aResult, aProcessDesc);
        }

        private void __CheckSelectedBom(IBomBatchProcess IObject)
        {
            // No selected rows raises U8MUIPException with a resource message. A null ProcessInfo
            // fails on the dereference instead.
            if (IObject.ProcessInfo.Rows.Count == 0)
                throw new U8MUIPException(-1019600, CResource.CreateResource("U8.BOM.1020014"));
        }
    }
}
