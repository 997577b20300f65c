using System;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;

using System.IO;

namespace UFIDA.U8.IF.QuartzScheduler 
{
    /// <summary>
    /// Summary description for QuartzSchedulerNTSrv.
    /// </summary>
    public class QuartzSchedulerNTSrv : System.ServiceProcess.ServiceBase
    {
        private QuartzSchedulerService _quartzSchedulerService;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private String ConfigurationFileDir = "";

        public QuartzSchedulerNTSrv()
        {
            // Resolved from the service's executable rather than the working directory, because a
            // service starts with the system folder as its working directory (and under Mono the
            // process's main module is the runtime, not this program).
            this.ConfigurationFileDir = (new FileInfo(GetType().Assembly.Location)).DirectoryName;
            // This call is required by the Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Set things in motion so your service can do its work.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            // Clears any engine left from an earlier start so two engines never run at once.
            _Stop();

            _quartzSchedulerService = new QuartzSchedulerService(ConfigurationFileDir);
            _quartzSchedulerService.Begin();

            // The engine is already running before the base start returns.
            base.OnStart(args);
        }
 
        /// <summary>
        /// Stop this service or shutdown this service with PC
        /// </summary>
        protected override void OnStop()
        {
            _Stop();

            base.OnStop();
        }

        protected override void OnShutdown()
        {
            // Shutdown reuses the stop path; CanShutdown must stay true or this is never called.
            OnStop();
           
            base.OnShutdown();
        }

        /// <summary>
        /// Safe to call repeatedly: the null check and reset make a second call do nothing.
        /// </summary>
        private void _Stop()
        {
            if (_quartzSchedulerService != null)
            {
                _quartzSchedulerService.End();
                _quartzSchedulerService = null;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
		
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // QuartzSchedulerNTSrv
            // 
            this.CanShutdown = true;
            this.ServiceName = "UFIDA.U8.QuartzScheduler";

        }


        #endregion
    }
}
