namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>The unit group type of an inventory (igrouptype): a single unit, or units at a fixed conversion rate.</summary>
    public enum IGroup
    {
        None = 0,
        Fixed = 1
    }
}
