/*
 * Reuses MP04005 under the MRP module name by passing ConstDef.ModuleName to its base constructor;
 * MQ04007_PlanProject adds nothing to MP04006.
 */
using SelsaRo.U8.MPS.UIP;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.Framework.BizBase;
namespace SelsaRo.U8.MRP.UIP
{
    /// <summary>
    /// 物料需求
    /// </summary>
    public class MQ04007 : MP04005
    {
        /// <summary>
        /// 物料需求
        /// </summary>
        public MQ04007():base(ConstDef.ModuleName){}
    }

    public class MQ04007_PlanProject : MP04006 { }
}
