// Stand-in for the Cell 5.0 spreadsheet control's alignment flags (outside code; values are this stand-in's own).
namespace CELL50LibU
{
    public enum AlignStyleConstants
    {
        CELL_ALIGN_LEFT = 1,
        CELL_ALIGN_RIGHT = 2,
        CELL_ALIGN_CENTER = 4,
        CELL_ALIGN_VCENTER = 32
    }
}
