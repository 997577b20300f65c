// Stand-in for the default interface of the Cell 5.0 spreadsheet COM control (outside code); part 018 holds its coclass.
namespace CELL50LibU
{
    public interface Cell : _DCell2000
    {
    }
}
