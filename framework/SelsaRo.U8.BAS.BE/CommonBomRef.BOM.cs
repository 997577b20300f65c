using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The shared (common) BOM parts: whether a part is shared into a parent's BOM, kept per part and parent.</summary>
    public partial class CommonBomRef : BASReferenceObject
    {
        public static readonly CommonBomRef Instance = new CommonBomRef();

        private CommonBomRef() { }

        /// <summary>Whether the part is a shared part of the parent's BOM (a bom_parent row of the parent that shares it).</summary>
        public bool IsCommonPart(int partId, int parentId)
        {
            return (bool)_GetItem(new System.Collections.DictionaryEntry(partId, parentId));
        }

        protected override object _LoadItem(object key)
        {
            System.Collections.DictionaryEntry ids = (System.Collections.DictionaryEntry)key;
            return BOMExecutor.BFBom_IsCommonBomOfBomParent((int)ids.Value, (int)ids.Key, this);
        }
    }
}
