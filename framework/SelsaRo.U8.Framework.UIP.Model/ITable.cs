namespace SelsaRo.U8.Framework.UIP.Model
{
    /// <summary>The rows of a DataView, read and written by row and property name.</summary>
    public interface ITable
    {
        int RowCount { get; }

        object GetProperty(int row, string propertyName);

        string GetPropertyAsString(int row, string propertyName);

        void SetProperty(int row, string propertyName, string value);

        void SetPropertyNull(int row, string propertyName);

        void AddRow();

        void InsertRow(int row);

        void DeleteRow(int row);
    }
}
