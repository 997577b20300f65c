/*
 * The plan code lookups create an empty PlanCodeRefDs and let DACBas870 fill it by code or by id.
 * AccuLeadTimeProcess runs the lead time accumulation through DACBasProcess.
 */
using SelsaRo.U8.BAS.DAC;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BO
{
    /// <summary>The plan codes of the reference cache, and the lead time accumulation of the items.</summary>
    public partial class BOBas870 : BusinessObject
    {
        public PlanCodeRefDs LoadPlanCodeRefByCode(string code)
        {
            PlanCodeRefDs ds = new PlanCodeRefDs();
            _DAC<DACBas870>().LoadPlanCodeRefByCode(ds, code);
            return ds;
        }

        public PlanCodeRefDs LoadPlanCodeRefById(int id)
        {
            PlanCodeRefDs ds = new PlanCodeRefDs();
            _DAC<DACBas870>().LoadPlanCodeRefById(ds, id);
            return ds;
        }

        public bool AccuLeadTimeProcess()
        {
            // The method never returns false; if the DAC call fails, that reaches the caller only
            // as an exception.
            _DAC<DACBasProcess>().AccuLeadTimeProcess();
            return true;
        }
    }
}
