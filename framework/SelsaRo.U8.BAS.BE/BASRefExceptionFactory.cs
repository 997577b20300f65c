using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BAS.BE.Exceptions
{
    /// <summary>The errors of references to basic archives.</summary>
    public sealed class BASRefExceptionFactory
    {
        public const int ErrorNo_ReferenceNotExist = -1019900;
        public const int ErrorNo_ReferenceChanged = -1019901;

        private BASRefExceptionFactory() { }

        /// <summary>The item of the key is not in the archive: text U8.BAS.RefNotExist.&lt;type&gt; with the key.</summary>
        public static ReferenceException CreateReferenceNotExistException(EnumBASRefType refType, object key)
        {
            System.Type cache = typeof(BASReferenceObject).Assembly.GetType("SelsaRo.U8.BAS.BE." + (refType == EnumBASRefType.PartsBom ? "Part" : refType.ToString()) + "Ref");
            return new ReferenceException(ErrorNo_ReferenceNotExist, cache,
                CResource.CreateResource("U8.BAS.RefNotExist." + refType, new object[] { key }));
        }

        /// <summary>The item of the archive has changed since it was cached: text U8.BAS.RefChanged.&lt;type&gt; with its key.</summary>
        public static ReferenceChangedException CreateReferenceChangedException(EnumBASRefType refType, ReferenceChangedItem item)
        {
            System.Type cache = typeof(BASReferenceObject).Assembly.GetType("SelsaRo.U8.BAS.BE." + (refType == EnumBASRefType.PartsBom ? "Part" : refType.ToString()) + "Ref");
            return new ReferenceChangedException(ErrorNo_ReferenceChanged, cache, item,
                CResource.CreateResource("U8.BAS.RefChanged." + refType, new object[] { item.Key }));
        }
    }
}
