using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.WELNOREN.BR
{
    /// <summary>The part rules of the shop-floor documents.</summary>
    public sealed partial class BRPartBizChecker
    {
        /// <summary>The inventory must be there and in use, and have a part with these free items.</summary>
        public static void CheckPartByInvFree(string invCode, string[] freeItem)
        {
            BRReferenceBEChecker.InventoryCheck(invCode);
            CheckInventoryIsAbate(InventoryRef.Instance[invCode]);
            BRReferenceBEChecker.PartCheck(invCode, freeItem);
        }
    }
}
