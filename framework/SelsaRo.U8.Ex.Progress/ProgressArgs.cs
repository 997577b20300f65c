namespace SelsaRo.U8.Ex.Progress
{
    /// <summary>Hands a worker the window to report to, and brings its result back.</summary>
    public partial class ProgressArgs
    {
        public IProgressCallback CallBack;
        public object[] Result;
    }
}
