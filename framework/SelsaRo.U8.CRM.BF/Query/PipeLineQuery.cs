/*
 * Builds the sales funnel rows for one sales mode. getQueryCondition picks the starting mode.
 * MoneyPipeLine takes that condition (mode code, optional department, optional person) and returns
 * one row per phase, in phase order. The opportunity figures and the quota figures come from a
 * single SQL statement. The ratios and the per-bill amount are then worked out in memory, each
 * guarded against a zero divisor.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewDO.PipeLine;

namespace SelsaRo.U8.CRM.BF.Query
{
    /// <summary>
    /// The sales funnel: for each phase of a sales mode, the opportunities in it (count and intended
    /// sales) against the phase quota of the department or person (perfect count and sales).
    /// </summary>
    public class PipeLineQuery : BFBase
    {
        /// <summary>The default condition: the default sales mode.</summary>
        public PipeLineViewData getQueryCondition()
        {
            // The mode flagged as default sorts first, then the lowest code. With no sales modes
            // at all, an empty condition comes back instead of null.
            return Try(() => (PipeLineViewData)Db.SelectOne(typeof(PipeLineViewData),
                "SELECT TOP 1 OID AS salmodeOID, cSalModeCode AS salemodeCode, cSalModeName AS salemodeName FROM Crm_SalesMode ORDER BY bDefaultMode DESC, cSalModeCode")
                ?? new PipeLineViewData());
        }

        /// <summary>One PipeLineViewData per phase of the condition's sales mode, with the ratios of actual to quota.</summary>
        public ArrayList MoneyPipeLine(PipeLineViewData condition)
        {
            return Try(() =>
            {
                // Mode code, department and person fill @p0, @p1 and @p2. An empty or null
                // department or person drops that filter on the opportunities. Quotas, however,
                // are summed over objects equal to either code, so when both are given the
                // department's and the person's quotas add up.
                ArrayList phases = Db.Select(typeof(PipeLineViewData),
                    "SELECT m.OID AS salmodeOID, m.cSalModeCode AS salemodeCode, m.cSalModeName AS salemodeName, p.OID AS phaseOID, " +
                    "CAST(p.iSalPhaseSeq AS nvarchar(10)) AS phaseSeq, p.cSalPhaseName AS phaseName, " +
                    "(SELECT COUNT(*) FROM Crm_Opportunity o WHERE o.SalesPhaseID = p.OID AND (ISNULL(@p1, '') = '' OR o.cDepCode = @p1) AND (ISNULL(@p2, '') = '' OR o.cOppPrincipal = @p2)) AS SaleCusQuan, " +
                    "(SELECT ISNULL(SUM(o.mIntendSaleroom), 0) FROM Crm_Opportunity o WHERE o.SalesPhaseID = p.OID AND (ISNULL(@p1, '') = '' OR o.cDepCode = @p1) AND (ISNULL(@p2, '') = '' OR o.cOppPrincipal = @p2)) AS IntendSaleroom, " +
                    "(SELECT ISNULL(SUM(o.mIntendNatSaleroom), 0) FROM Crm_Opportunity o WHERE o.SalesPhaseID = p.OID AND (ISNULL(@p1, '') = '' OR o.cDepCode = @p1) AND (ISNULL(@p2, '') = '' OR o.cOppPrincipal = @p2)) AS IntendNatSaleroom, " +
                    "(SELECT ISNULL(SUM(s.mPerfectSaleroom), 0) FROM Crm_SPQuota_s s JOIN Crm_SPQuota q ON q.OID = s.QuotaID WHERE s.SalePhaseID = p.OID AND q.cQuotaObject IN (ISNULL(@p1, ''), ISNULL(@p2, ''))) AS PerfectSaleroom, " +
                    "(SELECT ISNULL(SUM(s.fPerfectCusQuan), 0) FROM Crm_SPQuota_s s JOIN Crm_SPQuota q ON q.OID = s.QuotaID WHERE s.SalePhaseID = p.OID AND q.cQuotaObject IN (ISNULL(@p1, ''), ISNULL(@p2, ''))) AS PerfectCusQuan " +
                    "FROM Crm_SalesMode m JOIN Crm_SalesPhase p ON p.SalesModeID = m.OID WHERE m.cSalModeCode = @p0 ORDER BY p.iSalPhaseSeq",
                    condition.salemodeCode, condition.deptCode, condition.OppPrincipal);
                foreach (PipeLineViewData phase in phases)
                {
                    // The query does not return the filters, so each row is given them for the
                    // caller.
                    phase.deptCode = condition.deptCode;
                    phase.OppPrincipal = condition.OppPrincipal;
                    // Example: intended sales of 50,000 against a perfect 200,000 gives 0.25. A
                    // zero quota gives 0 instead of a division error.
                    phase.DSaleRation = phase.PerfectSaleroom == 0 ? 0 : (double)(phase.IntendSaleroom / phase.PerfectSaleroom);
                    phase.DCustRation = phase.PerfectCusQuan == 0 ? 0 : phase.SaleCusQuan / phase.PerfectCusQuan;
                    // This is the average intended sales per opportunity, rounded to two places by
                    // Communal.Round: 1,000 over 3 opportunities gives 333.33. It is 0 when there
                    // are no opportunities.
                    phase.SaleroomPerBill = phase.SaleCusQuan == 0 ? 0 : Communal.Round(phase.IntendSaleroom / (decimal)phase.SaleCusQuan, 2);
                }
                return phases;
            });
        }
    }
}
