// Stand-in for the event interface of the Cell 5.0 spreadsheet COM control (outside code); the coclass in part 018 raises no events.
namespace CELL50LibU
{
    public interface _DCell2000Events_Event
    {
    }
}
