/*
 * Gathers the resource id strings for this module's errors as string constants on one class that
 * cannot be instantiated. Callers pass these ids to the exception types, which use them as the
 * message text or as the key for a resource lookup. The first group holds descriptive ids under
 * the SelsaRo.U8 prefix. The second is a numbered BOM group whose ids end in the same digits as
 * the constant name.
 */
using System;

namespace SelsaRo.U8.WELNOREN.Exceptions
{
    #region WELNOREN 自定义错误资源类
    /// <summary>
    /// Only constants are declared here, so callers always refer to the ids through the class name.
    /// </summary>
    public class ResourceIdConstDef
    {
        /// <summary>
        /// These are C# const fields, so their values are copied into calling assemblies at compile
        /// time; changing a value here has no effect on a caller until that caller is rebuilt.
        /// </summary>
        public const String ErrNo1010001_ResouceId = "SelsaRo.U8.PartNotExist";
        public const String ErrNo1010002_ResouceId = "SelsaRo.U8.InValidInventoryProperty";
        public const String ErrNo1010003_ResouceId = "SelsaRo.U8.InValidDateRange";
        public const String ErrNo1010004_ResouceId = "SelsaRo.U8.DepartmentNotExist";
        public const String ErrNo1010005_ResouceId = "SelsaRo.U8.WarehouseNotExist";
        public const String ErrNo1010006_ResouceId = "SelsaRo.U8.InventoryNotExist";
        public const String ErrNo1010007_ResouceId = "SelsaRo.U8.InventoryFreeItemNotExist";
        public const String ErrNo1010008_ResouceId = "SelsaRo.U8.InvCodeIsNullInPart";
        public const String ErrNo1010009_ResouceId = "SelsaRo.U8.InventoryAttributeHasBeenChanged";
        /// <summary>
        /// For each BOM entry the resource id is the prefix SelsaRo.U8.WELNOREN.BOM followed by the
        /// digits in the constant name. For example, ErrNo1011005 maps to
        /// SelsaRo.U8.WELNOREN.BOM.1011005.
        /// </summary>
        public const String ErrNo1011000_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011000";
        public const String ErrNo1011001_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011001";
        public const String ErrNo1011002_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011002";
        public const String ErrNo1011003_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011003";
        public const String ErrNo1011004_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011004";
        public const String ErrNo1011005_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011005";
        public const String ErrNo1011006_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011006";
        public const String ErrNo1011007_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011007";
        public const String ErrNo1011008_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011008";
        public const String ErrNo1011009_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011009";
        public const String ErrNo1011010_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011010";
        public const String ErrNo1011011_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011011";
        public const String ErrNo1011012_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011012";
        public const String ErrNo1011013_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011013";
        public const String ErrNo1011014_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011014";
        public const String ErrNo1011015_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011015";
        public const String ErrNo1011016_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011016";
        public const String ErrNo1011017_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011017";
        public const String ErrNo1011018_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011018";
        public const String ErrNo1011019_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011019";
        public const String ErrNo1011020_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011020";
        public const String ErrNo1011021_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011021";
        public const String ErrNo1011022_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011022";
        /// <summary>
        /// Callers reach the id ending in 1011023 through the name ErrNo10110213, exactly as
        /// written here.
        /// </summary>
        public const String ErrNo10110213_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011023";
        public const String ErrNo1011024_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011024";
        public const String ErrNo1011025_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011025";
        public const String ErrNo1011026_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011026";
        public const String ErrNo1011027_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011027";
        public const String ErrNo1011028_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011028";
        public const String ErrNo1011029_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011029";
        public const String ErrNo1011030_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011030";
        public const String ErrNo1011031_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011031";
        public const String ErrNo1011032_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011032";
        public const String ErrNo1011033_ResouceId = "SelsaRo.U8.WELNOREN.BOM.1011033";

        /// <summary>
        /// The private constructor blocks creating instances, so the class serves only as a holder
        /// for the constants.
        /// </summary>
        private ResourceIdConstDef()
        {
        }
    }
    #endregion
}
