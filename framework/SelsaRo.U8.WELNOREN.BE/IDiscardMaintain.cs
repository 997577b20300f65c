namespace SelsaRo.U8.WELNOREN.BE
{
    /// <summary>Marks a document whose rows the screens keep through a discard of the user's edits.</summary>
    public interface IDiscardMaintain
    {
    }
}
