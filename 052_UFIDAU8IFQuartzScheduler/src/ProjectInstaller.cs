/*
 * Registers the scheduler as an automatically started LocalSystem Windows service when installer
 * tools run this assembly; InitializeComponent builds both installers, and the constructor then
 * renames the service.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;


namespace UFIDA.U8.IF.QuartzScheduler
{
    [RunInstaller(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {
        private ServiceProcessInstaller QuartzSchedulerProcessInstaller;
        private ServiceInstaller QuartzSchedulerInstaller;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Order matters: InitializeComponent must create the installers first, and the later
        /// assignments override its "QuartzScheduler" name and description.
        /// </summary>
        public ProjectInstaller()
        {
            // This call is required by the Designer.
            InitializeComponent();

            // Make changes to the properties.
            QuartzSchedulerInstaller.ServiceName = "U8EAITaskScheduler";
            QuartzSchedulerInstaller.Description = "U8EAI定时任务调度器";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            QuartzSchedulerProcessInstaller = new ServiceProcessInstaller();
            QuartzSchedulerInstaller = new ServiceInstaller();

            //
            // QuartzSchedulerProcessInstaller
            //
            QuartzSchedulerProcessInstaller.Account = ServiceAccount.LocalSystem;
            QuartzSchedulerProcessInstaller.Password = null;
            QuartzSchedulerProcessInstaller.Username = null;

            //
            // QuartzSchedulerInstaller
            //
            QuartzSchedulerInstaller.Description = "石英钟定时任务调度器";
            QuartzSchedulerInstaller.ServiceName = "QuartzScheduler";
            QuartzSchedulerInstaller.StartType =ServiceStartMode.Automatic;

            this.Installers.AddRange(new Installer[] { QuartzSchedulerInstaller, QuartzSchedulerProcessInstaller});
        }
    }
}
