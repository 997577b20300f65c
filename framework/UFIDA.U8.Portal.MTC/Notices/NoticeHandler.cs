/*
 * Implements the notice handler as one blocking step: Execute returns only after the user closes
 * the information box with OK.
 */
using System.Collections;
using System.Windows.Forms;
using SelsaRo.U8.Framework.Login.UI;
using UFIDA.U8.Portal.MTC.Common;

namespace UFIDA.U8.Portal.MTC.Notices
{
    /// <summary>
    /// Opens a notice: shows its title and text.
    /// </summary>
    public class NoticeHandler : IMessageHandler
    {
        public clsLogin Login { get; set; }

        public void Execute(IMessage message, Hashtable context)
        {
            // The notice's title becomes the box caption and its content the body.
            MessageBox.Show(message.Content, message.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
