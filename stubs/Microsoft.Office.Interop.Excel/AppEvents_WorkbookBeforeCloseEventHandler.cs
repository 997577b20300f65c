// Stand-in for Excel's WorkbookBeforeClose event handler type.
namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_WorkbookBeforeCloseEventHandler(Workbook Wb, ref bool Cancel);
}
