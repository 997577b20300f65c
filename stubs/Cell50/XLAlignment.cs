// Stand-in for the Cell 5.0 spreadsheet control's alignment flags under the name the making writers use
// (outside code; the same values as AlignStyleConstants).
namespace CELL50LibU
{
    public enum XLAlignment
    {
        xlLeft = AlignStyleConstants.CELL_ALIGN_LEFT,
        xlRight = AlignStyleConstants.CELL_ALIGN_RIGHT,
        xlVAlignCenter = AlignStyleConstants.CELL_ALIGN_VCENTER
    }
}
