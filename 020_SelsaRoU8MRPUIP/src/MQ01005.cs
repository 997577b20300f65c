using SelsaRo.U8.MPS.UIP;
namespace SelsaRo.U8.MRP.UIP
{
    /// <summary>
    /// 物料需求查询[报告]
    /// </summary>
    public class MQ01005 : MP01005
    {
        /// <summary>
        /// 物料需求查询[报告]
        /// </summary>
        public MQ01005() : base(ConstDef.ModuleName) { }
    }
}
