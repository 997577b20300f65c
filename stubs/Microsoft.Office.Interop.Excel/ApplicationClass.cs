// Stand-in for Excel's automation class ApplicationClass: Excel is a COM program that cannot run here, so
// starting it fails as it does on a machine without Excel, and callers take their failure path.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public partial class ApplicationClass : Application
    {
        public ApplicationClass()
        {
            throw new COMException("Excel (Excel.Application) is not installed on this machine.", unchecked((int)0x80040154));
        }

        public object Selection { get; private set; }

        public bool Visible { get; set; }

        public Workbooks Workbooks { get; private set; }

        public event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
    }
}
