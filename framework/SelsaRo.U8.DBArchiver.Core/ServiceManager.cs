using System.Data;
using SelsaRo.U8.DBArchiver.Core.BLL;
using SelsaRo.U8.DBArchiver.Core.Ouput;
using SelsaRo.U8.DBArchiver.Core.Task;

namespace SelsaRo.U8.DBArchiver.Core
{
    /// <summary>
    /// Asks the user whether the rows shown (the table of a display data set, laid out by a view)
    /// are to be archived.
    /// </summary>
    public delegate bool ArchiveConfirmHandler(EntityTaskBase task, DataTable rows, ViewBase.ViewBase view);

    /// <summary>
    /// The services of the archiver the tasks reach: the message output, the store of archived
    /// data and the confirmation the archiving tool's shell gives (without one nothing is archived).
    /// </summary>
    public sealed class ServiceManager
    {
        private static readonly ServiceManager __instance = new ServiceManager();
        private readonly OutputDispatcher _outputDispatcher = new OutputDispatcher();
        private readonly ProcessManager _processManager = new ProcessManager();
        private ArchiveConfirmHandler _confirm;

        private ServiceManager() { }

        public static ServiceManager Instance
        {
            get { return __instance; }
        }

        public OutputDispatcher OutputDispatcher
        {
            get { return _outputDispatcher; }
        }

        public ProcessManager ProcessManager
        {
            get { return _processManager; }
        }

        public ArchiveConfirmHandler Confirm
        {
            get { return _confirm; }
            set { _confirm = value; }
        }
    }
}
