// Module authorization of the framework core (missing from the repo, written from its callers):
// a task of a sub-system is applied for and freed through TaskExec, which takes a licence seat from
// the licence server. No licence server runs here: every application is refused.
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.Framework.SecurityCommon
{
    public partial class ModuleAuth
    {
        private readonly CalledContext context;
        private string errDescript = "";

        public ModuleAuth(CalledContext context)
        {
            this.context = context;
        }

        /// <summary>The client the task is applied from.</summary>
        public string WebClient { get; set; }

        /// <summary>Why the last call failed, "" after a success.</summary>
        public string ErrDescript
        {
            get { return errDescript; }
        }

        /// <summary>
        /// Applies for (lock -1 or 1) or frees (0) the task authID of the signed-in sub-system.
        /// </summary>
        public bool TaskExec(string authID, int lockFlag)
        {
            errDescript = "licence seat for task " + authID + " (" + (context == null ? "" : context.subId) + ") refused: no licence server";
            return false;
        }
    }
}
