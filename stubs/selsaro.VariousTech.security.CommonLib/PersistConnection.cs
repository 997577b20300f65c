// Stand-in for the security common library's kept connection to the licence server: no licence server runs here, so
// the connection is refused, the server's dongle (soft dog) never counts as legal and no licences are read.
using SelsaRo.U8.Framework.LoginContext;

namespace selsaro.VariousTech.security.CommonLib
{
    public partial class PersistConnection
    {
        /// <summary>Licences of the sub-system read from the licence server, and how often they were read.</summary>
        public static int m_iHavedSoftdog;
        public static int m_ReadSoftdogCount;

        /// <summary>Whether the licence server vouches for this server's dongle: never, as none answers.</summary>
        public static bool IsLegalSoftDog
        {
            get { return false; }
        }

        /// <summary>Keeps the session connected to the licence server: refused.</summary>
        public void Connecting(UserData userInfo)
        {
        }
    }
}
