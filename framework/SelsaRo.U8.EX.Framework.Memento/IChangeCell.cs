namespace SelsaRo.U8.EX.Framework.Memento
{
    /// <summary>One cell changed since the last Record: where it is and the value it took.</summary>
    public interface IChangeCell
    {
        string TableName { get; }
        string ColumnName { get; }
        int RowIndex { get; }
        object NewValue { get; }
    }
}
