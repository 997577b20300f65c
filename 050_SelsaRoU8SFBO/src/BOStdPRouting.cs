/*
 * Handles standard routings. The navigation loads pass the StandardPRouting type to the inherited
 * LoadFirst, LoadLast, LoadPrev and LoadNext. Most lookups create a fresh DACStdPRouting, copy
 * this object's user context onto it with UserContextHelper.TransUserContext, and return its
 * answer unchanged. Save checks a non-deleted routing's coherence through PRoutingEntity, writes
 * the dataset through DACPRouting, and calls BASReferenceObject.ClearAll in a finally block.
 * ChangeRoutingStatus loads the routing by id, compares the caller's timestamp with the stored
 * one, and runs the disuse and restore checks. It then changes the status through DACRoutingBatch
 * and, for standard routings, updates version end dates through BOSfcProcess.
 */
#region namespace

using System;
using System.Data;
using WELNOREN = SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.SF.DAC;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;


using WELNOREN_DOSCHEMA = SelsaRo.U8.WELNOREN.DOSchema;
using WELNOREN_EXCEPTIONS = SelsaRo.U8.Framework.Exceptions;

using SelsaRo.U8.WELNOREN.BFDispatcher;
using UF = SelsaRo.U8.WELNORENCommon.GSetup;

#endregion 自动生成代码
namespace SelsaRo.U8.SF.BO
{
    /// <summary>
    /// 标准工艺路线Facade
    /// </summary>
    public class BOStdPRouting : BOPRouting
    {
        #region 构造方法
        public BOStdPRouting()
            : base()
        { }
        #endregion
        #region 加载第一笔业务
        /// <summary>
        /// 加载第一笔业务
        /// </summary>
        /// <returns></returns>
        public PRoutingDs LoadFirst()
        {
            // The routing type is fixed to StandardPRouting here and in the three navigation
            // methods below, so callers of this class cannot walk routings of another type.
            return base.LoadFirst(EnumRountingType.StandardPRouting);
        }
        #endregion
        #region 加载最后一笔业务
        /// <summary>
        /// 加载最后一笔业务
        /// </summary>
        /// <returns></returns>
        public PRoutingDs LoadLast()
        {
            return base.LoadLast(EnumRountingType.StandardPRouting);
        }
        #endregion
        #region 加载前一笔业务
        /// <summary>
        /// 加载前一笔业务
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public PRoutingDs LoadPrev(int Id)
        {
            return base.LoadPrev(Id, EnumRountingType.StandardPRouting);
        }
        #endregion
        #region 加载下一笔业务
        /// <summary>
        /// 加载下一笔业务
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public PRoutingDs LoadNext(int Id)
        {
            return base.LoadNext(Id, EnumRountingType.StandardPRouting);
        }
        #endregion
        #region 取版本生效日期
        /// <summary>
        /// 根据物料标识+版本生效日期获取内码
        /// </summary>
        /// <param name="partId">物料标识</param>
        /// <param name="versionDate">版本生效日期</param>
        /// <returns>Id</returns>
        public int GetIdByDate(int partId, DateTime versionDate)
        {
            // Every lookup in this class follows the same steps: build a new DAC, transfer this
            // object's user context to it, then query. The transfer must come before the query
            // call.
            DACStdPRouting intance = new DACStdPRouting();
            UserContextHelper.TransUserContext(this, intance);
            return intance.GetIdByDate(partId, versionDate);
        }
        /// <summary>
        /// 根据物料标识+版本生效日期获取内码
        /// </summary>
        /// <param name="partId">物料标识</param>
        /// <param name="versionDate">版本生效日期</param>
        /// <returns>Id</returns>
        public int GetIdByEffDate(int partId, DateTime versionDate)
        {
            // Differs from GetIdByDate only in which DAC method it calls; partId and versionDate
            // are passed through unchanged.
            DACStdPRouting intance = new DACStdPRouting();
            UserContextHelper.TransUserContext(this, intance);
            return intance.GetIdByEffDate(partId, versionDate);
        }
        #endregion
        #region 取版本
        /// <summary>
        /// 根据物料标识+版本取内码
        /// </summary>
        /// <param name="partId">物料标识</param>
        /// <param name="version">版本</param>
        /// <returns>内码</returns>
        public int GetIdByVersion(int partId, int version)
        {
            DACStdPRouting intance = new DACStdPRouting();
            UserContextHelper.TransUserContext(this, intance);
            return intance.GetIdByVersion(partId, version);
        }
        #endregion

        #region   根据物料标识获取标准工艺路线数量
        /// <summary>		
        /// 根据物料标识获取标准工艺路线数量
        /// </summary>
        /// <param name="partId">物料标识 </param>		
        /// <returns>标准工艺路线数量</returns>
        public int GetStdProutingCntByPartId(int partId)
        {
            DACStdPRouting intance = new DACStdPRouting();
            UserContextHelper.TransUserContext(this, intance);
            return intance.GetStdProutingCntByPartId(partId);
        }
        /// <summary>		
        /// 根据物料标识获取标准工艺路线数量
        /// </summary>
        /// <param name="partId">物料标识 </param>		
        /// <returns>标准工艺路线数量</returns>
        public int GetStdProutingCntByPartIdForDisuse(int partId)
        {
            DACStdPRouting intance = new DACStdPRouting();
            UserContextHelper.TransUserContext(this, intance);
            return intance.GetStdProutingCntByPartIdForDisuse(partId);
        }
        #endregion

        /// <summary>
        /// Adds the configured VersionIncrement to whatever the DAC returns. For example, a DAC
        /// result of 3 with an increment of 1 gives 4, and with an increment of 10 gives 13.
        /// </summary>
        public int GetNextVersion(int partId)
        {
            DACStdPRouting intance = new DACStdPRouting();
            UserContextHelper.TransUserContext(this, intance);
            int count = intance.GetNextVersion(partId);
            count = count + UF.MParameters.Instance.VersionIncrement;
            return count;
        }

      

        #region 修改保存业务对象
        /// <summary>
        /// 修改保存业务对象
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public new PRoutingDs Save(PRoutingDs ds)
        {
            try
            {
                DACStdPRouting businessDac = new DACStdPRouting();
                UserContextHelper.TransUserContext(this, businessDac);

                // Only the first Prouting row's state decides whether validation runs, so ds must
                // hold at least one Prouting row. A deleted header skips CheckCoherence and goes
                // straight to the write.
                DataRowState rowState = ds.Prouting[0].RowState;
                if (rowState != DataRowState.Deleted)
                {
                    // The entity's InstancePRouting gets the caller's context before
                    // CheckCoherence runs. An exception from the check stops Save before anything
                    // is written.
                    PRoutingEntity aPRoutingEntity = new PRoutingEntity(ds);
                    UserContextHelper.TransUserContext(this, aPRoutingEntity.InstancePRouting);
                    aPRoutingEntity.InstancePRouting.CheckCoherence();
                }

                // The write goes through the general DACPRouting rather than DACStdPRouting, and
                // the same ds instance is returned to the caller.
                DACPRouting PRoutingUpper = new DACPRouting();
                UserContextHelper.TransUserContext(this, PRoutingUpper);
                PRoutingUpper.Save(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs in finally, so ClearAll happens after failed saves as well as successful
                // ones.
                BASReferenceObject.ClearAll();
            }
            return ds;
        }
        #endregion

        #region 执行审核
        /// <summary>
        /// 执行审核
        /// </summary>
        /// <param name="id">工艺路线内码</param>
        /// <param name="type">单据处理动作类型：发布、弃发、停用、恢复</param>
        /// <param name="ufts"></param>
        /// <returns></returns>
        public bool ChangeRoutingStatus(int id, int type, byte[] ufts)
        {
            // Stays false unless the DACRoutingBatch call below reports success.
            bool result = false;
            try
            {
                DACRoutingBatch disPRoutingBatch = new DACRoutingBatch();
                UserContextHelper.TransUserContext(this, disPRoutingBatch);

                // GetPRoutingDs throws a business exception when no routing exists for id, so ds
                // is non-null from here on. Its header row still holds the status from before the
                // change.
                PRoutingDs ds = GetPRoutingDs(id);
                //检查数据库时间戳，防止多个用户修改同一条记录
                __CheckDBRefreshed(ufts, ds.Prouting[0].Ufts);
                //
                PRoutingEntity prt = new PRoutingEntity(ds);
                // The entity's routing instance needs the caller's context before its PartId,
                // Status and version data are read below.
                UserContextHelper.TransUserContext(this, prt.InstancePRouting);

                // 标准工艺路线停用校验（标准工艺路线状态为“停用”时，如果存在非停用状态的替代工艺路线，则系统提示："该标准工艺路线下存在子工艺路线为‘非停用’的替代工艺路线，因此不能停用！"）
                // 标准工艺路线停用校验（标准工艺路线状态为“停用”时，如果存在非停用状态的共用工艺路线，则系统提示："该标准工艺路线下存在子工艺路线为‘非停用’的共用工艺路线，因此不能停用！"）
                if (type == (int)EnumStateProcessType.Disuse && prt.PRoutingType == EnumRountingType.StandardPRouting)
                {
                    // This branch covers disusing a standard routing. If the shared-routing lookup
                    // returns exactly one id, a business error is raised. Otherwise a substitute
                    // count above zero together with a standard count of exactly 1 also blocks it.
                    // For example, subPRouting = 2 and stdPRouting = 1 throws, while stdPRouting =
                    // 2 lets the disuse go on.
                    int partId = prt.PRouting.PartId;
                    int[] comboSharingID = SFExecutor.BFSfc_GetCmnPRoutingPartIdBySharingIdForDisuse(partId, this);
                    // Only a length of exactly 1 throws here. An empty array or two or more ids
                    // fall through to the count check.
                    if (comboSharingID.Length == 1)
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014051"));
                    }
                    else
                    {
                        int subPRouting = SFExecutor.BFSubPRouting_GetSubProutingCntByPartIdForDisuse(partId, this);
                        int stdPRouting = SFExecutor.BFStdPRouting_GetStdProutingCntByPartIdForDisuse(partId, this);
                        if (subPRouting > 0 && stdPRouting.Equals(1))
                        {
                            throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014052"));
                        }
                    }
                }

                //替代工艺路线停用处理
                if (type == (int)EnumStateProcessType.Disuse && prt.PRoutingType == EnumRountingType.SubPRouting)
                {
                    // Disusing a substitute routing calls the entity remover for its id before
                    // DACRoutingBatch is called. The removal therefore happens even if the status
                    // change afterwards reports failure.
                    BASExecutor.BFEntityRemover_Remove(EnumEntityRemoverType.PRouting, prt.PRoutingId, this);
                }

                //替代工艺路线的恢复校验
                if (type == (int)EnumStateProcessType.Unabate && prt.PRoutingType == EnumRountingType.SubPRouting)
                {
                    // Restoring a substitute routing needs the ForDisuse standard-routing count
                    // for the same part to be at least 1. A count of 0 throws.
                    int partId = prt.PRouting.PartId;
                    int stdPRouting = SFExecutor.BFStdPRouting_GetStdProutingCntByPartIdForDisuse(partId, this);
                    if (stdPRouting < 1)
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014111"));
                    }
                }

                // The status before the change is captured now because it is only used in the
                // failure message below. NotAvailable and Opened get their own keys, and every
                // other status falls to the CL key.
                CResource oldStateResource;
                switch (prt.Status)
                {
                    case EnumRoutingState.NotAvailable:
                        oldStateResource = CResource.CreateResource("U8.SFC.EnumRoutingState.NA");
                        break;
                    case EnumRoutingState.Opened:
                        oldStateResource = CResource.CreateResource("U8.SFC.EnumRoutingState.OP");
                        break;
                    default:
                        oldStateResource = CResource.CreateResource("U8.SFC.EnumRoutingState.CL");
                        break;
                }
                // A false return does not throw here. It is turned into the business error further
                // down.
                result = disPRoutingBatch.ChangeRoutingStatus(id, type);

                //标准工艺路线修改日期处理(CheckBasePart, ChangeBasePart)
                if (result && prt.PRoutingType == EnumRountingType.StandardPRouting)
                {
                    // End dates are adjusted only after a successful change of a standard routing.
                    // The "by delete" path runs when an Opened routing is disused or for any
                    // unaudit. The "by add" path runs for any audit, or for a restore whose
                    // orgStatus was Opened. Other combinations change no end dates.
                    BOSfcProcess boSfcProcess = new BOSfcProcess();
                    UserContextHelper.TransUserContext(this, boSfcProcess);
                    ///停用和已发布的标准工艺路线可以修改
                    if ((type == (int)EnumStateProcessType.Disuse && //停用操作
                        Convert.ToInt32(ds.Prouting[0].Status) == (int)EnumRoutingState.Opened)
                        || type == (int)EnumStateProcessType.Unauditing)    //弃发操作
                    {
                        boSfcProcess.UpdVersionEndDateByDel(prt.PRouting.PartId, prt.VersionInfo.VersionEffDate);
                    }
                    else if (type == (int)EnumStateProcessType.Auditing || ///发布操作
                        (type == (int)EnumStateProcessType.Unabate &&
                        Convert.ToInt32(ds.Prouting[0].orgStatus) == (int)EnumRoutingState.Opened))  //恢复操作
                    {
                        // Both paths pass the routing's part id and its version effective date;
                        // only the BOSfcProcess method differs.
                        boSfcProcess.UpdVersionEndDateByAdd(prt.PRouting.PartId, prt.VersionInfo.VersionEffDate);
                    }
                }

                if (!result)
                {
                    //操作未成功中"源状态"显示方式：不可用、已发布、已关闭
                    CResource newStateResource;
                    // Any type other than Auditing, Unauditing and Disuse is labelled with the
                    // Unabate key in the failure message.
                    switch (type)
                    {
                        case (int)EnumStateProcessType.Auditing:
                            newStateResource = CResource.CreateResource("U8.WELNOREN.EnumStateProcessType.Auditing"); //发布
                            break;
                        case (int)EnumStateProcessType.Unauditing:
                            newStateResource = CResource.CreateResource("U8.WELNOREN.EnumStateProcessType.Unauditing"); //弃发
                            break;
                        case (int)EnumStateProcessType.Disuse:
                            newStateResource = CResource.CreateResource("U8.WELNOREN.EnumStateProcessType.Disuse");    //停用
                            break;
                        default:
                            newStateResource = CResource.CreateResource("U8.WELNOREN.EnumStateProcessType.Unabate");    //恢复
                            break;
                    }
                    // The message takes two arguments: the old status resource captured before the
                    // change, and the requested action.
                    throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014102", oldStateResource,
                                                        newStateResource));
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Reaching this line means result is true, because a false result throws above.
            return result;
        }
        #endregion

        #region
        /// <summary>
        /// A null caller timestamp skips the check entirely. Otherwise a length difference or any
        /// differing byte raises the concurrency error. For example, {0,0,1} against {0,0,2}
        /// differs at index 2 and throws.
        /// </summary>
        private void __CheckDBRefreshed(byte[] aUfts, byte[] dbUfts)
        {
            bool flag = false;
            if (aUfts != null)
            {
                if (aUfts.Length != dbUfts.Length)
                {
                    flag = true;
                }
                else
                {
                    for (int i = 0; i < aUfts.Length; i++)
                    {
                        if (aUfts[i] != dbUfts[i])
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                if (flag)
                    throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014104"));
            }
        }
        #endregion

        /// <summary>
        /// Turns a null result from the inherited LoadById into a business exception, so callers
        /// never get null back.
        /// </summary>
        public PRoutingDs GetPRoutingDs(int id)
        {
            PRoutingDs ds = LoadById(id);
            if (ds == null)
                throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014105"));
            return ds;
        }

        /// <summary>
        /// 根据物料标识+版本取内码（加锁）
        /// </summary>
        /// <param name="partId">物料标识</param>
        /// <param name="version">版本</param>
        /// <returns>内码</returns>
        public int GetIdByVersion_Lock(int partId, int version)
        {
            // Same inputs as GetIdByVersion, but it calls the DAC's _Lock counterpart.
            DACStdPRouting intance = new DACStdPRouting();
            UserContextHelper.TransUserContext(this, intance);
            return intance.GetIdByVersion_Lock(partId, version);
        }

        /// <summary>
        /// 根据物料标识+版本生效日期获取内码（加锁）
        /// </summary>
        /// <param name="partId">物料标识</param>
        /// <param name="versionDate">版本生效日期</param>
        /// <returns>Id</returns>
        public int GetIdByEffDate_Lock(int partId, DateTime versionDate)
        {
            // Same inputs as GetIdByEffDate, but it calls the DAC's _Lock counterpart.
            DACStdPRouting intance = new DACStdPRouting();
            UserContextHelper.TransUserContext(this, intance);
            return intance.GetIdByEffDate_Lock(partId, versionDate);
        }

        /// <summary>
        /// 根据物料标识+版本+状态取内码
        /// </summary>
        /// <param name="partId">物料标识</param>
        /// <param name="version">版本</param>
        /// <param name="status">状态</param>
        /// <returns>内码</returns>
        public int GetIdByVersionStatus(int partId, int version, int[] status)
        {
            // The status array is passed to the DAC as given, together with partId and version.
            DACStdPRouting intance = new DACStdPRouting();
            UserContextHelper.TransUserContext(this, intance);
            return intance.GetIdByVersionStatus(partId, version, status);
        }

        /// <summary>
        /// 根据物料标识+版本日期+状态取内码
        /// </summary>
        /// <param name="partId">物料标识</param>
        /// <param name="versionDate">版本日期</param>
        /// <param name="status">状态</param>
        /// <returns>内码</returns>
        public int GetIdByDateStatus(int partId, DateTime versionDate, int[] status)
        {
            // Like GetIdByVersionStatus, but keyed by version date instead of version number.
            DACStdPRouting intance = new DACStdPRouting();
            UserContextHelper.TransUserContext(this, intance);
            return intance.GetIdByDateStatus(partId, versionDate, status);
        }
    }
}
