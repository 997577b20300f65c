// Stand-in for the U8Common.iCommon COM class: the common services of the product's COM components, which a caller
// points at the databases of its login before it runs them. It keeps the two connections (OLE DB form) for the
// process, as the component keeps them for its later calls; none of those calls is made in this program.
using System.Runtime.InteropServices;

namespace U8Common
{
    [ComVisible(true)]
    [ProgId("U8Common.iCommon")]
    public partial class iCommon
    {
        private static string metaConnection;
        private static string dataConnection;

        /// <summary>Points the component at the metadata database and the account (data) database.</summary>
        public void SetConnectionWithConnString(string metaConnString, string dataConnString)
        {
            metaConnection = metaConnString;
            dataConnection = dataConnString;
        }
    }
}
