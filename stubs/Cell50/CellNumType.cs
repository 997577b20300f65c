// Stand-in for the Cell 5.0 spreadsheet control's cell number formats (outside code; values are this stand-in's own).
namespace CELL50LibU
{
    public enum CellNumType
    {
        Number = 1,
        Percent = 2,
        String = 3
    }
}
