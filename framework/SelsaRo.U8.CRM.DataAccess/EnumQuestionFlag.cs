namespace SelsaRo.U8.CRM.DataAccess
{
    /// <summary>A survey answer's flags: an option checked (1, else 0), a question answered (1, else 0).</summary>
    public enum EnumQuestionFlag
    {
        Check = 1,
        Answered = 1
    }
}
