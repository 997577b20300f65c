namespace SelsaRo.U8.DBArchiver.Core
{
    /// <summary>How an archive or restore of a task ended.</summary>
    public enum EnumArchiveResult
    {
        SUCCESS,
        FAILURE,
        Cancel
    }
}
