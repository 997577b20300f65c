// Stand-in for the dispatch interface of the Cell 5.0 spreadsheet COM control (outside code); part 018 holds its coclass.
// Only the members that callers reach through the interface are declared.
namespace CELL50LibU
{
    using System.Runtime.InteropServices;

    public interface _DCell2000
    {
        [DispId(351)]
        int ReadFromBuffer([In, MarshalAs(UnmanagedType.Struct)] object data);

        [DispId(490)]
        string SaveToExcelXML();
    }
}
