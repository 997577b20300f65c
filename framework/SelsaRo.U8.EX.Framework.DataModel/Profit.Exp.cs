/*
 * Lets LocalProfit and ForeignProfit serve as IExpList and their rows as IExp; each GetExp returns
 * the row at that index through the table's typed indexer.
 */
namespace SelsaRo.U8.EX.Framework.DataModel
{
    public partial class ForeignProfit : IExpList
    {
        public IExp GetExp(int index)
        {
            return this[index];
        }
    }

    public partial class ForeignProfitItem : IExp
    {
    }

    public partial class LocalProfit : IExpList
    {
        public IExp GetExp(int index)
        {
            return this[index];
        }
    }

    public partial class LocalProfitItem : IExp
    {
    }
}
