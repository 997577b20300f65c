namespace SelsaRo.U8.Framework.BE
{
    /// <summary>A business item or collection as its owner checks it (BusinessItem).</summary>
    public interface IBusinessItem : IBusinessDataItem
    {
        void CheckCoherence();
    }
}
