namespace Selsaro.U8.Framework.VMG
{
    /// <summary>How the differences of one tracked table are shown: under a caption.</summary>
    public interface IVariationDisplayCategory
    {
        string Caption { get; set; }

        IVariationBillTable Table { get; }
    }
}
