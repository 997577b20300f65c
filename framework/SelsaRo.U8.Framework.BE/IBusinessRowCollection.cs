namespace SelsaRo.U8.Framework.BE
{
    /// <summary>The contract of a business collection (BusinessRowCollection) that an entity's own interface extends.</summary>
    public interface IBusinessRowCollection : IBusinessRowItemContainer
    {
    }
}
