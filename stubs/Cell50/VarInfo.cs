// Stand-in for the Cell 5.0 spreadsheet control's cell input modes (outside code; values are this stand-in's own).
namespace CELL50LibU
{
    public enum VarInfo
    {
        INPUT_NORMAL = 0,
        INPUT_READONLY = 1
    }
}
