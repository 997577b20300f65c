using System.IO;
using System.Windows.Forms;

namespace SelsaRo.U8.Ex.ResourceServer
{
    /// <summary>The help of a sub-system: help\&lt;system id&gt;.chm beside the program; a topic by its id.</summary>
    public static partial class Helper
    {
        public static string GetHelpURL(string systemId)
        {
            return Path.Combine(Path.Combine(Application.StartupPath, "help"), systemId + ".chm");
        }

        public static void ShowHelp(Control parent, int helpId, string systemId)
        {
            Help.ShowHelp(parent, GetHelpURL(systemId), HelpNavigator.TopicId, helpId.ToString());
        }
    }
}
