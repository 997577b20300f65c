// Stand-in for Word's automation class ApplicationClass: Word is a COM program that cannot run here, so
// starting it fails as it does on a machine without Word, and callers take their failure path.
using System.Runtime.InteropServices;

namespace Word
{
    public partial class ApplicationClass : Application
    {
        public ApplicationClass()
        {
            throw new COMException("Word (Word.Application) is not installed on this machine.", unchecked((int)0x80040154));
        }

        public bool Visible { get; set; }

        public Documents Documents { get; private set; }

        public Document ActiveDocument { get; private set; }

        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument)
        {
        }
    }
}
