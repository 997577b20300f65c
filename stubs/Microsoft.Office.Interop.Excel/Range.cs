// Stand-in for Excel's automation interface Range (Excel is a COM program that cannot run here).
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Range
    {
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        object this[object rowIndex, object columnIndex] { get; }
        Application Application { get; }
        Range Cells { get; }
        Range Columns { get; }
        Range Rows { get; }
        Range EntireRow { get; }
        int Count { get; }
        int Row { get; }
        int Column { get; }
        object Left { get; }
        object Top { get; }
        object Width { get; }
        object Height { get; }
        object Text { get; }
        object Value { get; set; }
        Hyperlinks Hyperlinks { get; }
        object Copy(object destination);
        object Delete(object shift);
        object Insert(object shift);
        object Select();
        void set_Item(object rowIndex, object columnIndex, object value);
        void set_Value(object rangeValueDataType, object value);
    }
}
