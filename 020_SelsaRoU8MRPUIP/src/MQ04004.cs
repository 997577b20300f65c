using SelsaRo.U8.MPS.UIP;
namespace SelsaRo.U8.MRP.UIP
{
    /// <summary>
    /// 物料需求查询
    /// </summary>
    public class MQ04004 : MP04004
    {
        /// <summary>
        /// 物料需求查询
        /// </summary>
        public MQ04004()
            : base(ConstDef.ModuleName)
        {
        }
    }
}
