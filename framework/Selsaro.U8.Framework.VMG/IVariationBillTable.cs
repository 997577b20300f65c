namespace Selsaro.U8.Framework.VMG
{
    /// <summary>A tracked table of a bill type: the history table, its caption (a resource id) and its fields.</summary>
    public interface IVariationBillTable
    {
        string TableName { get; }

        string Caption { get; }

        VariationBillField[] Fields { get; }
    }
}
