/*
 * Reference lookups, each a single Retrieve on DACBas870 with two names and one or two @-named
 * values. The exception is LoadMetricGroupAndUnit, which fills a second table into the data set
 * that LoadMetricGroup returns.
 */
using SelsaRo.U8.BAS.DAC;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BO
{
    /// <summary>The reasons, check rules, digests, account codes, ATP rules and metric units of the reference caches (SQLC870).</summary>
    public partial class BOBas870
    {
        public ReasonRefDs LoadReasonRef(string code)
        {
            return _DAC<DACBas870>().Retrieve<ReasonRefDs>("Reason", "Reason", "@ReasonCode", code);
        }

        public CruleRefDs LoadCruleRef(string code)
        {
            return _DAC<DACBas870>().Retrieve<CruleRefDs>("Crule", "Crule", "@CruleCode", code);
        }

        public DigestRefDs LoadDigestRef(string code)
        {
            // The digest code goes in as @ID.
            return _DAC<DACBas870>().Retrieve<DigestRefDs>("Digest", "Digest", "@ID", code);
        }

        public CodeRefDs LoadCodeRef(string code)
        {
            return _DAC<DACBas870>().Retrieve<CodeRefDs>("Code", "Code", "@CCode", code);
        }

        public ATPRuleRefDs LoadATPRuleRefByCode(string code)
        {
            // Looks up by code through RetrieveATPRuleByCode; LoadATPRuleRefById uses the ATPRule
            // query with @ATPId.
            return _DAC<DACBas870>().Retrieve<ATPRuleRefDs>("ATPRule", "RetrieveATPRuleByCode", "@ATPCode", code);
        }

        public ATPRuleRefDs LoadATPRuleRefById(int id)
        {
            return _DAC<DACBas870>().Retrieve<ATPRuleRefDs>("ATPRule", "ATPRule", "@ATPId", id);
        }

        /// <summary>The metric group of the code (table MetricGroup).</summary>
        public MetricDs LoadMetricGroup(string groupCode)
        {
            return _DAC<DACBas870>().Retrieve<MetricDs>("MetricGroup", "MetricGroup", "@GroupCode", groupCode);
        }

        /// <summary>The metric group of the code and its units (tables MetricGroup and MetricUnit).</summary>
        public MetricDs LoadMetricGroupAndUnit(string groupCode)
        {
            MetricDs ds = LoadMetricGroup(groupCode);
            // The group is loaded first, so Fill adds the MetricUnit rows of the same @GroupCode
            // to that data set. The one data set then carries both tables out.
            _DAC<DACBas870>().Fill(ds, "MetricUnit", "MetricGroupUnit", "@GroupCode", groupCode);
            return ds;
        }

        /// <summary>The metric unit of the code (table MetricUnit).</summary>
        public MetricDs LoadMetricUnit(string unitCode)
        {
            return _DAC<DACBas870>().Retrieve<MetricDs>("MetricUnit", "MetricUnit", "@UnitCode", unitCode);
        }

        public MetricDs LoadMetricUnitByGroup(string groupCode, string unitCode)
        {
            // Narrows the unit to one group by sending both codes as @GroupCode and @UnitCode.
            return _DAC<DACBas870>().Retrieve<MetricDs>("MetricUnit", "RetrieveMetricUnitByGroupAndCode", "@GroupCode", groupCode, "@UnitCode", unitCode);
        }

        public bool IsMetricUnitExist(string unitCode)
        {
            return LoadMetricUnit(unitCode).Tables[0].Rows.Count > 0;
        }
    }
}
