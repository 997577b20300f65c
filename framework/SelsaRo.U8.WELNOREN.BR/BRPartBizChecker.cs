using System;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.WELNOREN.BR
{
    /// <summary>Rules on the parts and inventories a document uses.</summary>
    public sealed partial class BRPartBizChecker
    {
        public const int ErrorNo_InventoryAbate = -1019947;

        private BRPartBizChecker() { }

        /// <summary>An inventory whose end date lies before the operating date is stopped and may not be used.</summary>
        public static void CheckInventoryIsAbate(InventoryRefItem inv)
        {
            if (!inv.IsPropertyNull("EndDate") && inv.EndDate.Date < ClientUserContext.Instance.LoginDate.Date)
                throw new CheckException(ErrorNo_InventoryAbate, inv, CResource.CreateResource("U8.BAS.1019947", new object[] { inv.InvCode, inv.EndDate }));
        }
    }
}
