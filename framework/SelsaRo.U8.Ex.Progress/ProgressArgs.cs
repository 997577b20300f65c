using System;

namespace SelsaRo.U8.Ex.Progress
{
    /// <summary>Hands a worker the window to report to, and brings its result or its error back.</summary>
    public partial class ProgressArgs
    {
        public IProgressCallback CallBack;
        public object[] Result;
        public Exception Error;
    }
}
