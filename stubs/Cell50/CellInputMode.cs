// Stand-in for the Cell 5.0 spreadsheet control's cell input modes under the name the making writers use
// (outside code; the same values as VarInfo).
namespace CELL50LibU
{
    public enum CellInputMode
    {
        Editable = VarInfo.INPUT_NORMAL,
        Untouchable = VarInfo.INPUT_READONLY
    }
}
