namespace SelsaRo.U8.EX.Common.Args
{
    /// <summary>
    /// Arguments for batch operations. ufts is settable so that the caller can refresh the row
    /// timestamp after each step.
    /// </summary>
    public interface IBatchOperationArgs
    {
        int ID { get; }
        string ufts { get; set; }
        string cCode { get; }
    }

    /// <summary>
    /// The value 2 is not defined, so stored values must not be renumbered.
    /// </summary>
    public enum EasAuditResultEnum
    {
        Pass = 0,
        NoPass = 1,
        Cancel = 3,
        Wrong = 4
    }
}
