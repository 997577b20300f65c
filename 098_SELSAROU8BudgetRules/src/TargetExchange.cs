/*
 * Imports downloaded target groups one by one through TargetAccess.Update. Import requires an open
 * SQL transaction. Each group's source and stamp are adjusted against the groups already stored.
 * GetName supplies a resource title for display, and GetId returns an empty identifier.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Resources;
using SELSARO.U8.Budget.Access;
using static SELSARO.U8.Budget.BO.BGEnum;
using SELSARO.U8.Budget.SystemFramework.DataExchange;

namespace SELSARO.U8.Budget.Rules
{
    public class TargetExchange : RulesBase
    {
        public TargetExchange(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        {
        }

        public string GetName()
        {
            return BudgetResMgr.GetResString("TargetGroup.Title");
        }

        public string GetId()
        {
            return "";
        }

        public void Import(TargetGroupCollection downTargetGroups)
        {
            // Without an open SqlTransaction the method throws before anything is read or written,
            // so every group update runs inside the caller's transaction.
            if (!base.Transaction.IsSqlTransactionExist)
            {
                throw new AppException("TargetExchange::Import needs a SqlTransaction!", 0);
            }

            TargetAccess targetAccess = new TargetAccess(this.GetLoginData(), this.Transaction);
            // Stored groups are read once before the loop. A group written earlier in the same
            // import therefore does not change the Contains check for later groups.
            TargetGroupCollection currentTargetGroups = targetAccess.GetTargetGroups();

            foreach (TargetGroup targetGroup in downTargetGroups)
            {
                //将下载类型为“外部导入”的指标组类型转化为“参考导入”
                if (targetGroup.Source == SourceEnum.EXTERNALIMPORT)
                {
                    targetGroup.Source = SourceEnum.REFERENCEIMPORT;
                }

                // A code that already exists locally takes the local Stamp instead of the
                // downloaded one. An unknown code gets an empty Stamp before Update.
                if (currentTargetGroups.Contains(targetGroup.Code))
                {
                    targetGroup.Stamp = currentTargetGroups[targetGroup.Code].Stamp;
                }
                else
                {
                    targetGroup.Stamp = "";
                }
                targetAccess.Update(targetGroup);
            }
        }
    }
}
