/*
 * Carries out the business operations behind the sales mode and quota screens. Sales mode saves,
 * deletes and success-rate checks go through SalesModeBO, which is fed by ToData from the screen
 * view. Quotas are written directly with SQL: the header first, then the phase lines keyed by
 * QuotaID. The uniqueness and permission checks return nothing and signal a refusal by throwing
 * BizException. SalesModeQuery derives from this class, so its readers share these writers.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.BO.Auth;
using SelsaRo.U8.CRM.BO.SalesMode;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO.SalesMode;
using SelsaRo.U8.CRM.ViewDO.SalesMode;
using SelsaRo.U8.CRM.ViewDO.SalesPhaseQuota;

namespace SelsaRo.U8.CRM.BF
{
    /// <summary>
    /// Sales modes with their phases, and the sales phase quotas of a person or department
    /// (Crm_SPQuota with its phases Crm_SPQuota_s, by QuotaID).
    /// </summary>
    public class SalesModeBF : BFBase
    {
        /// <summary>
        /// Maps the view onto the BO's data shape. RemovedList carries the phases listed for
        /// removal, alongside the kept Details.
        /// </summary>
        internal static SalesModeData ToData(SalesModeViewData view)
        {
            SalesModeData data = new SalesModeData();
            data.Header = To<SalesModeHeaderData>(view.Header);
            data.Details = ToList<SalesPhaseData>(view.Details);
            data.RemovedList = ToList<SalesPhaseData>(view.RemovedList);
            return data;
        }

        /// <summary>
        /// Every sales mode operation builds a fresh BO loaded with the view's data.
        /// </summary>
        private SalesModeBO Mode(SalesModeViewData view)
        {
            SalesModeBO bo = Bo<SalesModeBO>();
            bo.OpperData = ToData(view);
            return bo;
        }

        /// <summary>
        /// Insert and update both call Save on a BO built the same way. Which one happens is not
        /// decided here.
        /// </summary>
        public void InsertSaleMode(SalesModeViewData view)
        {
            Try(() => Mode(view).Save());
        }

        public void UpdateSaleMode(SalesModeViewData view)
        {
            Try(() => Mode(view).Save());
        }

        public void DeleteSaleMode(SalesModeViewData view)
        {
            Try(() => Mode(view).DeleteSalesModule());
        }

        /// <summary>Checks the phases' success rates (rising with the phases, up to 100); the errors go to the warnings.</summary>
        public void ValidSucceedRate(ArrayList phases)
        {
            Try(() =>
            {
                // The BO works on a whole sales mode, so the phases are wrapped in a view with an
                // empty header.
                SalesModeViewData view = new SalesModeViewData();
                view.Header = new SalesModeHeaderViewData();
                view.Details = phases;
                MessageErrors errors = Mode(view).ValidSucceedRate();
                // All collected errors are raised together in one BizException.
                if (errors != null && errors.Count > 0)
                {
                    throw new BizException(errors);
                }
            });
        }

        public void ValidDuplicateSaleModeCode(string oid, string code)
        {
            Try(() => Unique("Crm_SalesMode", "cSalModeCode", oid, code));
        }

        public void ValidDuplicateSaleModeName(string oid, string name)
        {
            Try(() => Unique("Crm_SalesMode", "cSalModeName", oid, name));
        }

        /// <summary>Refuses (in the warnings) a quota code another quota (not oid) has.</summary>
        public void ValidDuplicatePhaseCode(string oid, string code)
        {
            Try(() => Unique("Crm_SPQuota", "cSPQuotaCode", oid, code));
        }

        private void Unique(string table, string column, string oid, string value)
        {
            // A row with the same value but a different OID counts as a duplicate. A null oid
            // becomes '', so a new record is checked against every row. For example, saving code
            // S01 throws when another mode already has S01, while re-saving that mode under its
            // own OID passes.
            if (Convert.ToInt32(Db.SelectValue("SELECT COUNT(*) FROM " + table + " WHERE " + column + " = @p0 AND OID <> ISNULL(@p1, '')", value, oid)) > 0)
            {
                // The error key and message key are built from the column name, for example
                // cSalModeCodeDuplicate.
                throw new BizException(column + "Duplicate", "U8.CRM.BO.salesmodebo." + column, value);
            }
        }

        /// <summary>A new quota: the default sales mode with its phases, no object yet.</summary>
        public SalesPhaseQuotaViewData GetDefaultSalePhaseQuotaViewData()
        {
            return Try(() =>
            {
                SalesPhaseQuotaViewData quota = new SalesPhaseQuotaViewData();
                // The default mode comes first, then the lowest code. The mode's per-bill sales
                // amount seeds the quota's monthly sales. With no mode at all, an empty header is
                // used.
                quota.Header = (SalesPhaseQuotaHeaderViewData)Db.SelectOne(typeof(SalesPhaseQuotaHeaderViewData),
                    "SELECT TOP 1 OID AS SalesModeID, cSalModeCode AS SalModeCode, cSalModeName AS SalModeName, mSaleroomPerBill AS mSaleroomPerMonth FROM Crm_SalesMode ORDER BY bDefaultMode DESC, cSalModeCode")
                    ?? new SalesPhaseQuotaHeaderViewData();
                // The creator is the signed-in user's name.
                quota.Header.cCreator = new SelsaRo.U8.CRM.BO.SysCommon.SysCommonService(context.calledContext).GetLoginInfo().UserName;
                // The quota lines copy each phase's sales days and success rate. With no mode, the
                // ID is null, so the WHERE matches nothing and there are no lines.
                quota.Items.AddRange(Db.Select(typeof(SalesPhaseQuotaItemViewData),
                    "SELECT OID AS SalePhaseID, cSalPhaseName AS SalePhaseName, fSalesDays, fSucceedRate FROM Crm_SalesPhase WHERE SalesModeID = @p0 ORDER BY iSalPhaseSeq", quota.Header.SalesModeID));
                return quota;
            });
        }

        /// <summary>Saves the quota with its phases in one transaction (a new one gets its OID).</summary>
        public SalesPhaseQuotaViewData UpdateSalePhaseQuota(SalesPhaseQuotaViewData quota)
        {
            return Try(() =>
            {
                // A null or empty OID means a new quota.
                bool isNew = quota.Header.OID == null || quota.Header.OID.Length == 0;
                if (isNew)
                {
                    // The OID is assigned here so the phase lines inserted below can refer to it.
                    quota.Header.OID = Guid.NewGuid().ToString();
                    Db.Run("INSERT INTO Crm_SPQuota (OID, cSPQuotaCode, SalesModeID, cQuotaObject, cQuotaTag, fAdjustRate, mSaleroomPerMonth, fSPQuotaGene, cCreator, cSPQuotaMemo) " +
                        "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)", quota.Header.OID, quota.Header.cSPQuotaCode, quota.Header.SalesModeID,
                        quota.Header.cQuotaObject, quota.Header.cQuotaTag, quota.Header.fAdjustRate, quota.Header.mSaleroomPerMonth, quota.Header.fSPQuotaGene,
                        quota.Header.cCreator, quota.Header.cSPQuotaMemo);
                }
                else
                {
                    // For an existing quota, the signed-in user is recorded as reviser and the
                    // creator is left unchanged.
                    Db.Run("UPDATE Crm_SPQuota SET cSPQuotaCode = @p1, SalesModeID = @p2, cQuotaObject = @p3, cQuotaTag = @p4, fAdjustRate = @p5, mSaleroomPerMonth = @p6, " +
                        "fSPQuotaGene = @p7, cRevisor = @p8, cSPQuotaMemo = @p9 WHERE OID = @p0", quota.Header.OID, quota.Header.cSPQuotaCode, quota.Header.SalesModeID,
                        quota.Header.cQuotaObject, quota.Header.cQuotaTag, quota.Header.fAdjustRate, quota.Header.mSaleroomPerMonth, quota.Header.fSPQuotaGene,
                        new SelsaRo.U8.CRM.BO.SysCommon.SysCommonService(context.calledContext).GetLoginInfo().UserName, quota.Header.cSPQuotaMemo);
                    // All old phase lines are removed and the current ones are inserted again
                    // below. As a result, lines taken off the screen disappear, and each line gets
                    // a new OID on every save.
                    Db.Run("DELETE FROM Crm_SPQuota_s WHERE QuotaID = @p0", quota.Header.OID);
                }
                foreach (SalesPhaseQuotaItemViewData item in quota.Items)
                {
                    Db.Run("INSERT INTO Crm_SPQuota_s (OID, QuotaID, SalePhaseID, mPerfectSaleroom, fPerfectCusQuan, fSalesDays, fSucceedRate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                        Guid.NewGuid().ToString(), quota.Header.OID, item.SalePhaseID, item.mPerfectSaleroom, item.fPerfectCusQuan, item.fSalesDays, item.fSucceedRate);
                }
                // The quota is returned with its OID, so a new quota can be saved again as an
                // update.
                return quota;
            });
        }

        public void DeleteSalePhaseQuota(SalesPhaseQuotaViewData quota)
        {
            Try(() =>
            {
                // The phase lines are deleted before the header they point to.
                Db.Run("DELETE FROM Crm_SPQuota_s WHERE QuotaID = @p0", quota.Header.OID);
                Db.Run("DELETE FROM Crm_SPQuota WHERE OID = @p0", quota.Header.OID);
            });
        }

        /// <summary>Whether the user may work on the quota: its object is a person (cQuotaTag "P") or a department; the refusal goes to the warnings.</summary>
        public void ValidQuotaAuthor(string oid)
        {
            Try(() =>
            {
                SalesPhaseQuotaHeaderViewData header = (SalesPhaseQuotaHeaderViewData)Db.SelectOne(typeof(SalesPhaseQuotaHeaderViewData), "SELECT * FROM Crm_SPQuota WHERE OID = @p0", oid);
                if (header == null)
                {
                    throw new BizException("QuotaNotExist", "U8.CRM.BO.salesmodebo.QuotaNotExist");
                }
                // Tag P means the object is a person code; any other tag is treated as a
                // department code. Write permission (W) on that object is required.
                string subject = "P".Equals(header.cQuotaTag) ? "Person" : "Department";
                if (!new AuthService(context.calledContext).HasAuth(new Permission(subject, "W", new PermissionEntity(header.cQuotaObject))))
                {
                    throw new BizException("QuotaNotAuthed", "U8.CRM.BO.salesmodebo.QuotaNotAuthed", header.cQuotaObject);
                }
            });
        }

        /// <summary>Whether the user may work on the lead (sales mode screens list leads too); the refusal goes to the warnings.</summary>
        public void ValidCustLeadAuthor(string oid)
        {
            // Handed to CustLeadBF with this object's context, and not wrapped in Try here.
            new SelsaRo.U8.CRM.BF.CustLead.CustLeadBF { context = context }.ValidCustLeadAuthor(oid);
        }
    }
}
