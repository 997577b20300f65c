/*
 * Provides the read side of the sales mode and quota screens: a mode with its phases, a quota
 * header with its phase lines, quota headers filtered by a condition, and department and person
 * lookups. It derives from SalesModeBF, so the same object also carries the save and check
 * methods. The two lookups by OID return null when the header row is missing, and they skip
 * reading the detail rows in that case.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.ViewDO.Department;
using SelsaRo.U8.CRM.ViewDO.Person;
using SelsaRo.U8.CRM.ViewDO.SalesMode;
using SelsaRo.U8.CRM.ViewDO.SalesPhaseQuota;

namespace SelsaRo.U8.CRM.BF.Query
{
    /// <summary>Sales modes and sales phase quotas as the screens list them, and the lookups of the quota screen.</summary>
    public class SalesModeQuery : SalesModeBF
    {
        public ArrayList QueryAllSalesMode()
        {
            // Returns every sales mode, sorted by code.
            return Try(() => Db.Select(typeof(SalesModeHeaderViewData), "SELECT * FROM Crm_SalesMode ORDER BY cSalModeCode"));
        }

        /// <summary>The sales mode with its phases in order; null when there is none.</summary>
        public SalesModeViewData QuerySalesModeByOID(string oid)
        {
            return Try(() =>
            {
                SalesModeHeaderViewData header = (SalesModeHeaderViewData)Db.SelectOne(typeof(SalesModeHeaderViewData), "SELECT * FROM Crm_SalesMode WHERE OID = @p0", oid);
                if (header == null)
                {
                    return null;
                }
                SalesModeViewData view = new SalesModeViewData();
                view.Header = header;
                // The phases are ordered by their sequence number.
                view.Details.AddRange(Db.Select(typeof(SalesPhaseViewData), "SELECT * FROM Crm_SalesPhase WHERE SalesModeID = @p0 ORDER BY iSalPhaseSeq", oid));
                return view;
            });
        }

        /// <summary>
        /// This is the shared head of the quota selects. The LEFT JOIN keeps a quota whose sales
        /// mode no longer exists, with empty mode code and name. The trailing space lets a WHERE
        /// clause be appended directly.
        /// </summary>
        private const string Quota = "SELECT q.*, m.cSalModeCode AS SalModeCode, m.cSalModeName AS SalModeName FROM Crm_SPQuota q LEFT JOIN Crm_SalesMode m ON m.OID = q.SalesModeID ";

        /// <summary>The quota with its phases; null when there is none.</summary>
        public SalesPhaseQuotaViewData QueryQuotaByOID(string oid)
        {
            return Try(() =>
            {
                SalesPhaseQuotaHeaderViewData header = (SalesPhaseQuotaHeaderViewData)Db.SelectOne(typeof(SalesPhaseQuotaHeaderViewData), Quota + "WHERE q.OID = @p0", oid);
                if (header == null)
                {
                    return null;
                }
                SalesPhaseQuotaViewData quota = new SalesPhaseQuotaViewData();
                quota.Header = header;
                // Phase lines come back in phase order. A line whose phase is gone still comes
                // back, without a phase name.
                quota.Items.AddRange(Db.Select(typeof(SalesPhaseQuotaItemViewData),
                    "SELECT s.*, p.cSalPhaseName AS SalePhaseName FROM Crm_SPQuota_s s LEFT JOIN Crm_SalesPhase p ON p.OID = s.SalePhaseID WHERE s.QuotaID = @p0 ORDER BY p.iSalPhaseSeq", oid));
                return quota;
            });
        }

        /// <summary>The quotas (headers) of the condition's sales mode, object and tag.</summary>
        public ArrayList QuerySalesPhaseQuotaByCondition(SalesPhaseQuotaHeaderViewData condition)
        {
            // Each condition field left null or empty drops its filter, so an empty condition
            // lists every quota, sorted by quota code.
            return Try(() => Db.Select(typeof(SalesPhaseQuotaHeaderViewData), Quota +
                "WHERE (ISNULL(@p0, '') = '' OR q.SalesModeID = @p0) AND (ISNULL(@p1, '') = '' OR q.cQuotaObject = @p1) AND (ISNULL(@p2, '') = '' OR q.cQuotaTag = @p2) ORDER BY q.cSPQuotaCode",
                condition.SalesModeID, condition.cQuotaObject, condition.cQuotaTag));
        }

        public DepartmentRefViewData GetMatchDepartment(string depCode)
        {
            return Try(() => (DepartmentRefViewData)Db.SelectOne(typeof(DepartmentRefViewData), "SELECT * FROM Department WHERE cDepCode = @p0", depCode));
        }

        public PersonViewData GetMatchPerson(string personCode)
        {
            // The person lookup is done by OpptQueryBF, which is given this object's context.
            return Try(() => new OpptQueryBF { context = context }.QueryPerson(personCode));
        }
    }
}
