namespace SelsaRo.U8.WELNOREN.Base
{
    /// <summary>The modules' log manager as the service "WELNORENLogManager".</summary>
    public interface IU8MLogManager
    {
        /// <summary>Sends what the modules trace to both the debug and the trace log.</summary>
        void RegisteAllToLog();
    }
}
