using System.Runtime.InteropServices;

namespace UFIDA.U8.Services.VariationLogCycleRun
{
    //The IEngine interface defines the interface the platform uses when it 
    //invokes the services plugin
    //The InterfaceType attribute is required to be sure that the interface methods
    //are exposed through IDispatch
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IEngine
    {
        /// <summary>
        /// Called by the platform with the schedule's XML; the returned string is the alert XML the
        /// platform reads back.
        /// </summary>
        string Alert(string xml);
    }
}
