using System.Collections;

namespace SelsaRo.U8.Framework.UIProcess
{
    /// <summary>The ordered list of errors a TaskResult carries.</summary>
    public class List : ArrayList
    {
        public List()
        {
        }

        /// <summary>A list holding the items of c.</summary>
        public List(ICollection c)
            : base(c)
        {
        }
    }
}
