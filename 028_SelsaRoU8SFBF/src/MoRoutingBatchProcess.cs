/*
 * Runs batch edits on production routing plans and their work-hour notes. An object of this class
 * acts as the caller context for every executor and BO call it makes. Most operations follow one
 * path: load a dataset by id through SFExecutor and wrap it in an entity. They then check
 * permissions and order status, change the entity, and save its DataObject inside a RequiresNew
 * transaction scope. The context property holds the user context that these calls receive through
 * "this".
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.DBConnection;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.SF.BO;
using SelsaRo.U8.SF.BE;

namespace SelsaRo.U8.SF.BF
{
    [Guid("33BE0C52-B07C-48b5-94DA-962D64C96FD7")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class MoRoutingBatchProcess:IContextContainer
    {
        /// <summary>
        /// Backing field for context; it is what the executors and TransUserContext see when this
        /// object is passed as caller.
        /// </summary>
        private Context __userContext;

        /// <summary>
        /// Returns false when the note cannot be loaded, either as a null dataset or as
        /// UFNoDataException. Otherwise it deletes the entity, saves the entity's DataObject with a
        /// null doc-number parameter, and returns true.
        /// </summary>
        internal static bool DeleteWorkHrNoteById(int wId, IContextContainer caller)
        {
            WorkHrNote workHrEntity = null;
            try
            {
                // Loaded with the ByMoRoutingRef style and an empty string as the second lookup
                // argument.
                WorkHrNoteDs dataobject = SFExecutor.BFWorkHrNote_LoadData("LoadById", wId, string.Empty, EnumWorkHrNoteStyle.ByMoRoutingRef, caller);
                if (dataobject != null)
                {
                    workHrEntity = new WorkHrNote(dataobject);
                }
            }
            catch (UFNoDataException)
            {
            }
            if (workHrEntity == null)
            {
                return false;
            }
            workHrEntity.Delete();

            // The dataset saved is the one held by the entity after Delete, so the deletion is
            // carried by this save.
            WorkHrNoteDs baseObject = workHrEntity.DataObject as WorkHrNoteDs;
            AutoDocNoGenerateParam autoDocNo = null;

            SFExecutor.BFSfcProcess_WorkHrNoteSave(baseObject, autoDocNo, caller);
            return true;
        }

        /// <summary>
        /// 删除工时
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="sds"></param>
        /// <returns></returns>
        public bool DeleteWorkHrNote(int Id, DataSet sds)
        {
            bool result;
            // One scope covers every row. Complete runs only after all rows succeed, and an early
            // return of false skips it.
            using (IU8TransactionScope scope = TransactionCreator.CreateReuiresNewTransactionScope())
            {
                // Only Tables[0] is read, and each row must hold an int "WorkHrId". A missing note
                // stops the loop at that row.
                foreach (DataRow dr in sds.Tables[0].Rows)
                {
                    result = MoRoutingBatchProcess.DeleteWorkHrNoteById(((int)dr["WorkHrId"]), this);
                    if (result == false)
                    {
                        return false;
                    }
                }
                scope.Complete();
            }
            return true;
        }

        public Hashtable ReRoutingPlan(int aMoRoutingID)
        {
            // Delegates directly, returning the executor's Hashtable unchanged.
            return SFExecutor.BFMoRouting_ReRoutingPlan(aMoRoutingID, this);
        }

        /// <summary>
        /// 修改工序计划的日期
        /// </summary>
        /// <param name="dv"></param>
        /// <returns></returns>
        public bool ChangeDates(int aRoutingID, DataView dv)
        {
            // The new dates are applied to the loaded dataset here, before the permission checks.
            // Nothing is saved unless both checks below pass.
            MoRouting routingEntity = __CreateRoutingEntity(aRoutingID,dv);
            if (routingEntity == null)
            {
                return false;
            }

            //判断权限
            BOMoRouting boMo = new BOMoRouting();
            UserContextHelper.TransUserContext(this, boMo);
            // Two checks with the same error resource: the routing plan itself, then its order
            // detail MoDId through the shop-floor executor.
            if (!boMo.IsMoRoutingExistsByAuth(aRoutingID))
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020019"));
            }
            int MoDId = routingEntity.MoDId;
            if (!SFExecutor.BFSfcProcess_IsMoExistsByAuthForSF(MoDId, this))
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020019"));
            }

            // These flags come from the first row of dv only. An empty dv gets past
            // __CreateRoutingEntity, whose loop does nothing, but dv[0] then throws.
            bool updFlag = Convert.ToBoolean(dv[0]["UpdFlag"]); //是否同意更新
            // Convert.ToInt16 narrows first, then the value widens back to int, so values outside
            // the short range throw.
            int type = Convert.ToInt16(dv[0]["MoClass"]);       //执行更新类型
            int sel = Convert.ToInt16(dv[0]["OpScheduleType"]);
            __SaveMoRoutingEntity(routingEntity, updFlag, type, sel);
            return true;
        }

        /// <summary>
        /// 删除生产工位(工序)计划
        /// </summary>
        /// <param name="aMoRoutingID">生产工位(工序)计划内码</param>
        /// <returns>是否操作成功</returns>
        public bool DeleteMoRouting(int aMoRoutingID)
        {
            MoRouting routingEntity = __CreateMoRoutingEntity(aMoRoutingID);
            if (routingEntity == null)
            {
                return false;
            }
            //判断权限
            BOMoRouting boMo = new BOMoRouting();
            UserContextHelper.TransUserContext(this, boMo);
            if (!boMo.IsMoRoutingExistsByAuth(aMoRoutingID))
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020019"));
            }
            int MoDId = routingEntity.MoDId;
            // Deletion is refused while the order detail's closing status is mcs_InClosing.
            int iMoClosingST = MOMExecutor.BFMom_GetStatusByMoDId(MoDId, this);
            if (iMoClosingST == (int)EnumMoClosingST.mcs_InClosing)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014138"));
            }


            //后续工序前移
            routingEntity.MayDeleteAll();
            //删除工序计划自己
            routingEntity.Delete();
            // Both entity changes above are persisted together by this single save.
            __SaveMoRoutingEntity(routingEntity);
            return true;
        }

        /// <summary>
        /// 装载工序计划修改时所需的实体
        /// </summary>
        /// <param name="aMoRoutingID"></param>
        /// <returns></returns>
        private MoRouting __CreateMoRoutingEntity(int aMoRoutingID)
        {
            // A null dataset and UFNoDataException both yield null; any other exception propagates
            // to the caller.
            try
            {
                MoRoutingDs dataobject = SFExecutor.BFMoRouting_LoadData("LoadById", aMoRoutingID, EnumMoOrder.ForSchedule, this);
                if (dataobject != null)
                {
                    return new MoRouting(dataobject);
                }
            }
            catch (UFNoDataException)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// 装载修改日期时需要实体
        /// </summary>
        /// <param name="aRoutingID"></param>
        /// <returns></returns>
        private MoRouting __CreateRoutingEntity(int aRoutingID, DataView dv)
        {
            try
            {
                // Loaded with EnumMoOrder.ForSchedule, the same ordering as
                // __CreateMoRoutingEntity.
                MoRoutingDs dataobject = SFExecutor.BFMoRouting_LoadData("LoadById", aRoutingID, EnumMoOrder.ForSchedule, this);
                if (dataobject != null)
                {
                    foreach (DataRowView dr in dv)
                    {
                        // Each dv row needs MoRoutingDId, StartDate and DueDate. A row with
                        // MoRoutingDId 57 builds the filter "MoRoutingDId = 57". If no detail row
                        // matches, drs[0] throws IndexOutOfRangeException, which the
                        // UFNoDataException handler does not catch.
                        int MoRoutingDId = Convert.ToInt32(dr["MoRoutingDId"]);
                        DataRow[] drs = dataobject.MoroutingDetail.Select("MoRoutingDId = " + MoRoutingDId.ToString());

                        drs[0]["StartDate"] = Convert.ToDateTime(dr["StartDate"]);
                        drs[0]["DueDate"] = Convert.ToDateTime(dr["DueDate"]);
                    }
                    return new MoRouting(dataobject);
                }
            }
            catch (UFNoDataException)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// 保存工序计划实体
        /// </summary>
        /// <param name="moroutingEntity"></param>
        private void __SaveMoRoutingEntity(MoRouting moroutingEntity)
        {
            MoRoutingDs persistDs = moroutingEntity.DataObject as MoRoutingDs;
            using (IU8TransactionScope scope = TransactionCreator.CreateReuiresNewTransactionScope())
            {
                // The delete path always passes updFlag false and ByProcess for both type
                // arguments.
                SFExecutor.BFSfcProcess_MoRoutingSave(persistDs, false, (int)EnumGeneralType.ByProcess, (int)EnumGeneralType.ByProcess, this);
                scope.Complete();
            }
        }

        /// <summary>
        /// 保存工序计划实体
        /// </summary>
        /// <param name="moroutingEntity"></param>
        private void __SaveMoRoutingEntity(MoRouting moroutingEntity, bool updFlag, int type, int sel)
        {
            MoRoutingDs persistDs = moroutingEntity.DataObject as MoRoutingDs;
            using (IU8TransactionScope scope = TransactionCreator.CreateReuiresNewTransactionScope())
            {
                // If type equals ByProcess, the save gets ByProcess twice and sel is ignored. Any
                // other type saves as ByStation, with sel passed as the fourth argument.
                if (type == ((int)EnumGeneralType.ByProcess))
                {
                    SFExecutor.BFSfcProcess_MoRoutingSave(persistDs, updFlag, (int)EnumGeneralType.ByProcess, (int)EnumGeneralType.ByProcess, this);
                }
                else
                {
                    SFExecutor.BFSfcProcess_MoRoutingSave(persistDs, updFlag, (int)EnumGeneralType.ByStation, sel, this);
                }
                scope.Complete();
            }
        }

        #region IContextContainer Members

        public Context context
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
