namespace SelsaRo.U8.WELNOREN.BE
{
    /// <summary>A document (head or line) with user-defined items.</summary>
    public interface IUserDefinedItems
    {
        UserDefinedItems UserDefinedItem { get; }
    }

    /// <summary>A document head with user-defined items (Define1 to Define16).</summary>
    public interface IDocMasterUserDefinedItems
    {
        DocMasterUserDefinedItems UserDefinedItem { get; }
    }

    /// <summary>A document line with user-defined items (Define22 to Define37).</summary>
    public interface IDocDetailUserDefinedItems
    {
        DocDetailUserDefinedItems UserDefinedItem { get; }
    }
}
