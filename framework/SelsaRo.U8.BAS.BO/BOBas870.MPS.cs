using SelsaRo.U8.BAS.DAC;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BO
{
    /// <summary>The plan codes of the reference cache, and the lead time accumulation of the items.</summary>
    public partial class BOBas870 : BusinessObject
    {
        private T __NewDAC<T>() where T : SelsaRo.U8.WELNOREN.DAC.DACObject, new()
        {
            T dac = new T();
            UserContextHelper.TransUserContext(this, dac);
            return dac;
        }

        public PlanCodeRefDs LoadPlanCodeRefByCode(string code)
        {
            PlanCodeRefDs ds = new PlanCodeRefDs();
            __NewDAC<DACBas870>().LoadPlanCodeRefByCode(ds, code);
            return ds;
        }

        public PlanCodeRefDs LoadPlanCodeRefById(int id)
        {
            PlanCodeRefDs ds = new PlanCodeRefDs();
            __NewDAC<DACBas870>().LoadPlanCodeRefById(ds, id);
            return ds;
        }

        public bool AccuLeadTimeProcess()
        {
            __NewDAC<DACBasProcess>().AccuLeadTimeProcess();
            return true;
        }
    }
}
