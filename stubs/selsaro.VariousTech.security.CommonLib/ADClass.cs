// Stand-in for the security common library's directory (AD) browser: no directory service here, so it lists no domains.
using System.Collections;

namespace selsaro.VariousTech.security.CommonLib
{
    public partial class ADClass
    {
        public static SortedList GetDomains(string adPath)
        {
            return new SortedList();
        }
    }
}
