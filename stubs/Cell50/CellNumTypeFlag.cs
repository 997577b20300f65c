// Stand-in for the Cell 5.0 spreadsheet control's number format flags (outside code; values are this stand-in's own).
namespace CELL50LibU
{
    public enum CellNumTypeFlag
    {
        Separator = 1
    }
}
