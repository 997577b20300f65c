namespace SelsaRo.U8.BAS.BE
{
    /// <summary>Whether a part a shop-floor document names is there.</summary>
    public partial class PartRef
    {
        public bool IsValidRefItem(PartRefItem item)
        {
            return item != null;
        }

        public bool IsInvalidRefItem(PartRefItem item)
        {
            return !IsValidRefItem(item);
        }
    }
}
