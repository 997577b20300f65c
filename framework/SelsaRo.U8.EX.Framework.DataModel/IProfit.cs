namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>A voucher with a profit calculation: its profit summary and its local and foreign profit lines.</summary>
    public interface IProfit
    {
        ProfitMain profitMain { get; }
        LocalProfit localProfit { get; }
        ForeignProfit foreignProfit { get; }
    }

    public partial class Order : IProfit
    {
    }

    public partial class Quotation : IProfit
    {
    }
}
