/*
 * Hands control to the Windows service controller, which runs one QuartzSchedulerNTSrv instance;
 * ServiceBase.Run blocks until the service stops.
 */
using System.ServiceProcess;

namespace UFIDA.U8.IF.QuartzScheduler
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        static void Main()
        {
            //For operate service model
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] { new QuartzSchedulerNTSrv()};
            ServiceBase.Run(ServicesToRun);
        }
    }
}
