// Stand-in for the security common library's network browser: with no Windows network browsing here, the only
// server it finds is this machine.
using System;
using System.Collections;

namespace selsaro.VariousTech.security.CommonLib
{
    public partial class NetworkServer
    {
        public static SortedList GetServers(NetAPI.SV_101_TYPES types)
        {
            SortedList servers = new SortedList();
            servers[Environment.MachineName] = Environment.MachineName;
            return servers;
        }
    }
}
