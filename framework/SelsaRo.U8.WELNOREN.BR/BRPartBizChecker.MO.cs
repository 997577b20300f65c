/*
 * Checks the ten free items of a document line against their free item archives, item n being
 * looked up as entry n of InvFreeRef, and throws on the first value not found there.
 */
using System.Data;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BE;

namespace SelsaRo.U8.WELNOREN.BR
{
    /// <summary>The free items of a document line must be values of their free item archives.</summary>
    public sealed partial class BRPartBizChecker
    {
        public const int ErrorNo_InvFreeNotExist = -1019948;

        public static void CheckInvFree(FreeItems freeItems)
        {
            for (int i = 1; i <= 10; i++)
            {
                string value = freeItems[i];
                // Empty items are not checked, and the exception carries the item's number and its
                // value.
                if (!string.IsNullOrEmpty(value) && !InvFreeRef.Instance.Contains(i, value))
                    throw new CheckException(ErrorNo_InvFreeNotExist, freeItems, CResource.CreateResource("U8.BAS.1019948", new object[] { i, value }));
            }
        }
    }
}
