using SelsaRo.U8.MPS.UIP;
namespace SelsaRo.U8.MRP.UIP
{
    /// <summary>
    /// 物料需求运算处理[处理]
    /// </summary>
    public class MQ04001 : MP04001
    {
        /// <summary>
        /// 物料需求运算处理[处理]
        /// </summary>
        public MQ04001() : base(ConstDef.ModuleName) { }
    }
}
