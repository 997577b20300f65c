/*
 * Static helpers that save a production order or a REM order entity outside a bill screen and
 * record the change in the order variation log. Both save methods follow the same steps: return 0
 * for a blank or unchanged entity, check and pack it, derive change flags from the dataset, and
 * call either the audit save or the plain save backend. They then read MoId and MoCode from the
 * first header row and pass them, with the flags, to SaveOrderVariation, which MOrderUIPBase.Save
 * also calls.
 */
using System;

using SelsaRo.U8.MO.BE;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.MO.UIP
{
    class OrderProcess
    {
        private static MOrderDs CopyMOrder(MOrder moBE, bool IsCopyAllo, EnumBillEditingMode currBEState)
        {
            return null;
        }

        /// <summary>
        /// 保存生产任务明细单
        /// </summary>
        public static int SaveRemOrderDetailAlone(RemOrder orderBE, DPObject uip, bool isAuditSave)
        {
            RemOrderDs orderDs;

            try
            {
                // Blank or unchanged entities return 0 and skip both the backend save and
                // variation logging.
                if (orderBE.IsBlank())
                    return 0;
                orderDs = (RemOrderDs)orderBE.DataObject;
                if (orderDs.HasChanges() == false)
                    return 0;
                orderBE.CheckStructureIntegrity();
                orderBE.Pack();
            }
            catch (NullReferenceException nullE)
            {
                // A null entity or dataset surfaces here as UFRunTimeException, with the original
                // as inner exception.
                throw new UFRunTimeException("the rem entity object is null", nullE);
            }

            // 判断生产订单选项是否需求需要记录
            bool bchange = false;           // 生产订单是否变更
            // Detail changes take precedence; allocation changes are looked at only when the
            // detail table is unchanged.
            bool ballocate = false;         // 生产订单的材料分配页是否变化
            bool bnew = false;              // 是否需要进行新建变化表体的数据记录
            // For REM orders bnew is never set and bmodify is always true, so any logged change is
            // recorded as a modification.
            bool bmodify = true;            // 是否需要进行修改变化表体的数据记录

            if (orderDs.RemOrderDetails.GetChanges() != null)
            {
                bchange = true;
            }

            if (!bchange)
            {
                if (orderDs.MoAllocates.GetChanges() != null)
                {
                    ballocate = true;
                }
            }

            // 执行保存处理
            if (isAuditSave)
                MOMExecutor.BFMomProcess_AuditdMoSave(2, orderDs, uip);
            else
                MOMExecutor.BFMomProcess_HREMSave(orderDs, null, uip);
            // Id and code are read after the backend call from the first header row of the same
            // dataset. The audit save above is called with 2 here, and with 1 for production
            // orders.
            int moId = orderDs.Order[0].MoId;
            string moCode = orderDs.Order[0].MoCode;
            // 记录订单变化
            OrderProcess.SaveOrderVariation(moId, moCode, uip, bchange, ballocate, bnew, bmodify);
            return moId;
        }

        /// <summary>
        /// 保存生产订单
        /// </summary>
        public static int SaveMOrderDetailAlone(MOrder orderBE, DPObject uip, bool isAuditSave)
        {
            MOrderDs orderDs;

            try
            {
                if (orderBE.IsBlank())
                    return 0;
                orderDs = (MOrderDs)orderBE.DataObject;
                if (orderDs.HasChanges() == false)
                    return 0;
                orderBE.CheckStructureIntegrity();
                orderBE.Pack();
            }
            catch (NullReferenceException nullE)
            {
                throw new UFRunTimeException("the mom entity object is null", nullE);
            }

            // 判断生产订单选项是否需求需要记录
            bool bchange = false;           // 生产订单是否变更
            bool ballocate = false;         // 生产订单的材料分配页是否变化
            // The new/modify split comes from the header row state: an Added header logs as new,
            // anything else as modified, so exactly one of the two is true.
            bool bnew = orderDs.Order[0].RowState == System.Data.DataRowState.Added;              // 是否需要进行新建变化表体的数据记录
            bool bmodify = !bnew;            // 是否需要进行修改变化表体的数据记录

            if (orderDs.MOrderDetails.GetChanges() != null)
            {
                bchange = true;
            }

            if (!bchange)
            {
                if (orderDs.MoAllocates.GetChanges() != null)
                {
                    ballocate = true;
                }
            }

            // 执行保存处理
            if (isAuditSave)
                MOMExecutor.BFMomProcess_AuditdMoSave(1, orderDs, uip);
            else
                MOMExecutor.BFMomProcess_HMOSaveWithDocNoPara(orderDs, null, uip);
            // Unlike the screen's Save, this returns the saved order id rather than 1.
            int moId = orderDs.Order[0].MoId;
            string moCode = orderDs.Order[0].MoCode;
            // 记录订单变化
            OrderProcess.SaveOrderVariation(moId, moCode, uip, bchange, ballocate, bnew, bmodify);
            return moId;
        }

        /// <summary>
        /// 记录订单变化
        /// </summary>
        public static void SaveOrderVariation(int moId, string moCode, DPObject uip, bool bchange, bool ballocate, bool bnew, bool bmodify)
        {
            // Logging is skipped entirely unless at least one of MoLogNAStatus, MoLogFMStatus or
            // MoLogOPStatus is on.
            if ((MParameters.Instance.Options.MoLogNAStatus
                    || MParameters.Instance.Options.MoLogFMStatus)
                    || MParameters.Instance.Options.MoLogOPStatus)
            {
                // Only header/detail or allocation changes are logged; if both flags are false,
                // nothing is written.
                if (bchange || ballocate) // 生产订单主子表或者表体的材料分配页
                {
                    // bnew and bmodify are tested independently, so both being true would write a
                    // NoAudit record and then a Modify record. Example: bchange true, bnew false,
                    // bmodify true writes one Modify record.
                    if (bnew)
                    {
                        MOMExecutor.BFMomProcess_SaveVariation(moId, moCode, EnumVariationStatus.NoAudit, EnumVariationMode.Manual, 1, 1, uip);
                    }
                    if (bmodify)
                    {
                        MOMExecutor.BFMomProcess_SaveVariation(moId, moCode, EnumVariationStatus.Modify, EnumVariationMode.Manual, 1, 1, uip);
                    }
                }
            };
        }
    }
}
