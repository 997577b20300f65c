// Stand-in for the CodeSmith template engine: a part of a template's output that renders itself.
using System.IO;

namespace CodeSmith.Engine
{
    public abstract partial class Control
    {
        public abstract void Render(TextWriter writer);
    }
}
