using System.Collections;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.IM.Framework.SystemInfo
{
    /// <summary>
    /// Keeps the IM system options of each signed-in session (by its token): the first call of a session
    /// reads them, SetDirty makes the next call read them again.
    /// </summary>
    public class OptionRepManager
    {
        private static readonly Hashtable options = Hashtable.Synchronized(new Hashtable());

        public static SysInfo Option(CalledContext context)
        {
            SysInfo option = options[context.token] as SysInfo;
            if (option == null)
            {
                option = new SysInfo(context);
                options[context.token] = option;
            }
            return option;
        }

        public static void SetDirty(CalledContext context)
        {
            options.Remove(context.token);
        }
    }
}
