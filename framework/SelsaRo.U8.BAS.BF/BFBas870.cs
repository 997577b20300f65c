/*
 * Serves the reference-cache loads of BFBAS870 and the metric group and unit calls of
 * BFMetricUnit. Each method makes a BOBas870 through the base _NewBO<BOBas870>(param) instead of
 * the private __NewBO of the other BFBAS870 part. It then reads its named entries and returns the
 * result through _Return.
 */
using SelsaRo.U8.BAS.BO;
using SelsaRo.U8.Framework.Common;

namespace SelsaRo.U8.BAS.BF
{
    /// <summary>The reasons, check rules, account codes ("Code"), digests ("DigestCode") and ATP rules ("Code", "ID") of the reference caches.</summary>
    public partial class BFBAS870
    {
        public IServiceReturn LoadReasonRef(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas870>(param).LoadReasonRef((string)param["Code"]));
        }

        public IServiceReturn LoadCruleRef(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas870>(param).LoadCruleRef((string)param["Code"]));
        }

        public IServiceReturn LoadDigestRef(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas870>(param).LoadDigestRef((string)param["DigestCode"]));
        }

        public IServiceReturn LoadCodeRef(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas870>(param).LoadCodeRef((string)param["Code"]));
        }

        public IServiceReturn LoadATPRuleRefByCode(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas870>(param).LoadATPRuleRefByCode((string)param["Code"]));
        }

        /// <summary>
        /// "ID" is unboxed as int, unlike the string "Code" of LoadATPRuleRefByCode, so a null ID
        /// throws while a null code is passed on.
        /// </summary>
        public IServiceReturn LoadATPRuleRefByID(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas870>(param).LoadATPRuleRefById((int)param["ID"]));
        }
    }

    /// <summary>The metric groups ("GroupCode") and units ("UnitCode").</summary>
    public class BFMetricUnit : BFBasObject
    {
        /// <summary>
        /// The existence check reads "UnitCode" and not "GroupCode".
        /// </summary>
        public IServiceReturn IsCodeExist(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas870>(param).IsMetricUnitExist((string)param["UnitCode"]));
        }

        public IServiceReturn LoadMetricGroup(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas870>(param).LoadMetricGroup((string)param["GroupCode"]));
        }

        /// <summary>
        /// Reads only "GroupCode", so any "UnitCode" set in the parameter plays no part here.
        /// </summary>
        public IServiceReturn LoadMetricGroupAndUnit(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas870>(param).LoadMetricGroupAndUnit((string)param["GroupCode"]));
        }

        public IServiceReturn LoadMetricUnit(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas870>(param).LoadMetricUnit((string)param["UnitCode"]));
        }

        /// <summary>
        /// This is the only metric call that reads two entries: both the group code and the unit
        /// code are passed on, and either may be null.
        /// </summary>
        public IServiceReturn LoadMetricUnitByGroup(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas870>(param).LoadMetricUnitByGroup((string)param["GroupCode"], (string)param["UnitCode"]));
        }
    }
}
