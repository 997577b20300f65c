/*
 * Holds the inventory checks of the reference checker, which throw themselves instead of going
 * through __Check.
 */
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BAS.BE.Exceptions;

namespace SelsaRo.U8.WELNOREN.BR
{
    /// <summary>A referred basic archive item must exist.</summary>
    public sealed partial class BRReferenceBEChecker
    {
        private BRReferenceBEChecker() { }

        public static void InventoryCheck(string invCode)
        {
            // Asks the reference whether the code is a valid item rather than whether a lookup
            // finds one.
            if (!InventoryRef.Instance.IsValidRefItem(invCode))
                throw BASRefExceptionFactory.CreateReferenceNotExistException(EnumBASRefType.Inventory, invCode);
        }

        public static void InventoryCheckByAddCode(string addCode)
        {
            // Looks the inventory up by its additional code and names that code in the exception.
            if (InventoryRef.Instance.GetItemByAddCode(addCode) == null)
                throw BASRefExceptionFactory.CreateReferenceNotExistException(EnumBASRefType.Inventory, addCode);
        }
    }
}
