using System.Collections;
using SelsaRo.U8.Framework.Login.UI;

namespace UFIDA.U8.Portal.MTC.Common
{
    /// <summary>
    /// Processes a message that needs processing; the context holds AppType and the portal's ViewPart.
    /// </summary>
    public interface IMessageHandler
    {
        clsLogin Login { get; set; }

        void Execute(IMessage message, Hashtable context);
    }
}
