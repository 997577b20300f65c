using System.Collections;

namespace SelsaRo.U8.Framework.UIProcess
{
    /// <summary>The ordered list of errors a TaskResult carries.</summary>
    public class List : ArrayList
    {
    }
}
