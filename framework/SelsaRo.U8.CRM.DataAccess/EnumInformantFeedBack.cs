namespace SelsaRo.U8.CRM.DataAccess
{
    /// <summary>Whether a surveyed party has given feedback (bIsFeedback).</summary>
    public enum EnumInformantFeedBack
    {
        NoFeedback = 0,
        Feedback = 1
    }
}
