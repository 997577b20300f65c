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
    /// The result of an approval step; the values are stored, so they must not be renumbered.
    /// NotInEAS: the voucher is not under the approval flow (or its step was already taken).
    /// </summary>
    public enum EasAuditResultEnum
    {
        Pass = 0,
        NoPass = 1,
        NotInEAS = 2,
        Cancel = 3,
        Wrong = 4
    }
}
