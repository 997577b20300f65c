namespace SelsaRo.U8.CRM.BF
{
    /// <summary>The complaint screens' facade for reading: the same calls as ComplaintBF.</summary>
    public class ComplaintQueryBF : ComplaintBF
    {
    }
}
