/*
 * Runs batch operations on routings inside RequiresNew transaction scopes, with this object
 * serving as the caller context. ChangeRoutingStatus wraps a single executor call. DeleteRouting
 * loads a PRoutingEntity by id and deletes it. It then saves the routing's dataset through the
 * standard or the sub-routing executor, chosen by PRoutingType.
 */
using System;
using System.Runtime.InteropServices;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.SF.BE;

namespace SelsaRo.U8.SF.BF
{
    [Guid("BA870B53-B7ED-486e-9470-BC5EFF442E88")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class RoutingBatchProcess : SelsaRo.U8.Framework.BizBase.IContextContainer
    {
        private SelsaRo.U8.Framework.BizBase.Context __userContext;

        /// <summary>
        /// 改变状态
        /// </summary>
        /// <param name="aRoutingID"></param>
        /// <param name="aProcessType"></param>
        /// <returns></returns>
        public bool ChangeRoutingStatus(int aRoutingID, int aProcessType)
        {
            // Returns true whenever the executor call returns, so failures reach the caller only
            // as exceptions.
            using (SelsaRo.U8.Framework.DBConnection.IU8TransactionScope scope = SelsaRo.U8.Framework.DBConnection.TransactionCreator.CreateReuiresNewTransactionScope())
            {
                // The third argument is passed as null.
                SFExecutor.BFStdPRouting_ChangeRoutingStatus(aRoutingID, aProcessType, null, this);
                scope.Complete();
            }
            return true;
        }


        /// <summary>
        /// 删除工艺路线
        /// </summary>
        /// <param name="aRoutingID">工艺路线内码</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteRouting(int aRoutingID)
        {
            // False means only that the routing could not be loaded; a failed save throws instead.
            PRoutingEntity routingEntity = __CreateRoutingEntity(aRoutingID);
            if (routingEntity == null)
            {
                return false;
            }
            routingEntity.Delete();
            __SaveRoutingEntity(routingEntity);
            return true;
        }

        /// <summary>
        /// 装载修改时所需的工艺实体
        /// </summary>
        /// <param name="aRoutingID"></param>
        /// <returns></returns>
        private PRoutingEntity __CreateRoutingEntity(int aRoutingID)
        {
            // A null dataset and UFNoDataException both give null, so DeleteRouting sees one "not
            // found" result.
            try
            {
                SelsaRo.U8.WELNOREN.DOSchema.SF.PRoutingDs dataobject = SFExecutor.BFStdPRouting_LoadData("LoadById", aRoutingID, this);
                if (dataobject != null)
                {
                    return new PRoutingEntity(dataobject);
                }
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFNoDataException)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// 保存工艺路线
        /// </summary>
        /// <param name="routingEntity"></param>
        private void __SaveRoutingEntity(PRoutingEntity routingEntity)
        {
            // The dataset saved is taken from InstancePRouting, not from the outer entity.
            SelsaRo.U8.WELNOREN.DOSchema.SF.PRoutingDs persistDs = routingEntity.InstancePRouting.DataObject as SelsaRo.U8.WELNOREN.DOSchema.SF.PRoutingDs;
            using (SelsaRo.U8.Framework.DBConnection.IU8TransactionScope scope = SelsaRo.U8.Framework.DBConnection.TransactionCreator.CreateReuiresNewTransactionScope())
            {
                // Only the Routing type goes to the standard save; every other type goes to
                // BFSubPRouting_Save.
                if (routingEntity.PRoutingType == SelsaRo.U8.WELNOREN.Common.EnumRountingType.Routing)
                {
                 
                    SFExecutor.BFStdPRouting_Save(persistDs, this);
                }
                else
                {
                 
                    SFExecutor.BFSubPRouting_Save(persistDs, this);
                }
                // Complete runs only after whichever save was chosen returns.
                scope.Complete();
            }
        }


        #region IContextContainer 成员

        /// <summary>
        /// Holds the user context that the executors receive whenever this object is passed as
        /// caller.
        /// </summary>
        public SelsaRo.U8.Framework.BizBase.Context context
        {
            get
            {
                return __userContext;
            }
            set
            {
               __userContext = value; 
            }
        }

        #endregion
    }
}
