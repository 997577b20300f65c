/*
 * Registers the modules' loggers, to the debug catalog and then to the trace catalog, when
 * RegisteAllToLog is called.
 */
using SelsaRo.U8.WELNOREN.Log;

namespace SelsaRo.U8.WELNOREN.Base
{
    /// <summary>The log manager configured as "WELNORENLogManager".</summary>
    public class U8MLogManager : IU8MLogManager
    {
        public void RegisteAllToLog()
        {
            WELNORENLoggerRegister.RegisterToDebugCatalog();
            WELNORENLoggerRegister.RegisterToTraceCatalog();
        }
    }
}
