// Stand-in for Excel's XlChartType enumeration (the values the CRM uses).
namespace Microsoft.Office.Interop.Excel
{
    public enum XlChartType
    {
        xlPie = 5
    }
}
