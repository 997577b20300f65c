using System;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.WELNOREN.DP.ExceptionWrap;

namespace SelsaRo.U8.WELNOREN.DP
{
    /// <summary>
    /// The controller of the screens an outside system drives without a window (data import and
    /// export): no task recording, and a failure comes back as the text a screen would show.
    /// </summary>
    public class EAIUIPController : UIPController
    {
        public EAIUIPController()
            : base(false)
        {
        }

        /// <summary>The message the screens show for the exception (title and text, as PushException words them).</summary>
        public string GetExceptionMessage(Exception exception)
        {
            TaskResult result = new TaskResult();
            ExceptionHelper.PushException(exception, ref result);
            return string.Join(" ", result.Errors.ToArray());
        }
    }
}
