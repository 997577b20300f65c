namespace SelsaRo.U8.Ex.Progress
{
    /// <summary>What a worker reports to the window that shows its progress.</summary>
    public interface IProgressCallback
    {
        void Begin(int minimum, int maximum);
        void StepTo(int val);
        void End();
    }
}
