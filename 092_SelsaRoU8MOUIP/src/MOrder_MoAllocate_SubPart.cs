/*
 * Gives the order allocation sub-part screen its MO02001 head and detail schema names. Everything
 * else is inherited from Order_MoAllocate_SubPartBase.
 */
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.Framework.Exceptions;

namespace SelsaRo.U8.MO.UIP
{
    public class MOrder_MoAllocate_SubPart : Order_MoAllocate_SubPartBase
    {
        /// <summary>
        /// These names select the layouts that the inherited base logic uses.
        /// </summary>
        protected override string _HeadUIPSchemaName
        {
            get { return "MO02001_MoAllocate_SubPartHead"; }
        }

        protected override string _DetailUIPSchemaName
        {
            get { return "MO02001_MoAllocate_SubPartDetail"; }
        }
    }
}
