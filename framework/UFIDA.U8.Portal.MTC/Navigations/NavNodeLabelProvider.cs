using System.Drawing;
using UFIDA.U8.Portal.Common;
using UFIDA.U8.Portal.Framework.Viewers;

namespace UFIDA.U8.Portal.MTC.Navigations
{
    /// <summary>
    /// The text of a navigation node with its unread messages, e.g. "通知(3)", and its image: a message type's, or
    /// an open folder for a message box.
    /// </summary>
    public class NavNodeLabelProvider : ILabelProvider
    {
        public string GetText(object element)
        {
            MTCStructuredData data = element as MTCStructuredData;
            if (data == null)
                return "";
            int count = data.NavNode.GetNewMsgCount();
            return count > 0 ? string.Format("{0}({1})", data.NavNode.Text, count) : data.NavNode.Text;
        }

        public Image GetImage(object element)
        {
            MTCStructuredData data = element as MTCStructuredData;
            if (data == null)
                return null;
            return ImageManager.GetImage(data.NavNode.IsMsgType ? "message.gif" : "openblue2.gif");
        }
    }
}
