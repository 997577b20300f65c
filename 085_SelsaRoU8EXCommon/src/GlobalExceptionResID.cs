/*
 * Holds a string constant used as a consignment error resource identifier.
 */
namespace SelsaRo.U8.EX.Common
{
    public class GlobalExceptionResID
    {
        public const string SelsaRo_U8_EX_ConsignmentErrorID = "SelsaRo.U8.EX.ConsignmentErrorID";

    }
}
