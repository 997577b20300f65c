using System.Collections;

namespace SelsaRo.U8.EX.Framework.Memento
{
    /// <summary>
    /// Records the state of a data set: Record keeps the current state as the one Undo returns to,
    /// Undo restores it (Undoing is true while it does), Add takes in tables added since and records,
    /// Detach stops watching. GetChangeCells lists the cells changed since ClearChangeCells.
    /// </summary>
    public interface IRecorder
    {
        bool Undoing { get; }
        void Record();
        void Undo();
        void Add();
        void Detach();
        IList GetChangeCells();
        void ClearChangeCells();
    }
}
