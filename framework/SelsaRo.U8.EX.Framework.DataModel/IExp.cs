namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>A fee line of a profit calculation: its fee item or fee item class and its currency.</summary>
    public interface IExp
    {
        string guid { get; }
        string cexpcode { get; }
        string cexpccode { get; }
        string cexch_code { get; }
    }

    /// <summary>The fee lines of a profit calculation, by position.</summary>
    public interface IExpList
    {
        int Count { get; }
        IExp GetExp(int index);
    }
}
