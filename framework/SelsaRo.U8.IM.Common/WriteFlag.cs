namespace SelsaRo.U8.IM.Common
{
    /// <summary>The result of writing an import order line back to its source (the line's iflag).</summary>
    public enum WriteFlag
    {
        WriteSuccessful = 0,
        WriteFailAsMaterialControl = 1,
        WriteFailAsATPCheck = 2
    }
}
