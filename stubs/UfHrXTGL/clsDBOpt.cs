// Stand-in for the UfHrXTGL COM class clsDBOpt: Init1 gives the component the sign-in and the account
// database connection that its dictionary objects read through.
using System.Runtime.InteropServices;

namespace UfHrXTGL
{
    [ProgId("UfHrXTGL.clsDBOpt")]
    public partial class clsDBOpt
    {
        internal static ADODB.Connection Connection;

        public void Init1(object login, object connection)
        {
            Connection = (ADODB.Connection)connection;
        }
    }
}
