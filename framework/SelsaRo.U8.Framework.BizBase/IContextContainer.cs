namespace SelsaRo.U8.Framework.BizBase
{
    /// <summary>An object of the business layer that carries a call Context, set by its caller.</summary>
    public interface IContextContainer
    {
        Context context { get; set; }
    }
}
