using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using SelsaRo.U8.Framework.LoginContext;
using UFIDA.U8.Portal.Common.Communication;
using UFIDA.U8.UAP.Common;
using UFIDA.U8.UAP.Services.BizDAE;
using UFIDA.U8.UAP.UI.Runtime.List.UI;

namespace UFIDA.U8.UAP.UI.Runtime.List
{
    /// <summary>
    /// What the general list's services share: its design configuration, the account's databases, types and
    /// messages by name, images, registry settings, unit conversions, and opening vouchers through the portal.
    /// </summary>
    public class ListUtil
    {
        private const int Dpi = 96;

        /// <summary>
        /// Reads a list part's configuration &lt;UFGeneralList ListID=".."&gt;&lt;ExtendInfo&gt;..&lt;/ExtendInfo&gt;&lt;/UFGeneralList&gt;;
        /// both are "" when it is empty.
        /// </summary>
        public static void ParseListDesignConfig(string xml, out string listID, out string otherInfo)
        {
            listID = "";
            otherInfo = "";
            if (xml == null || xml.Trim() == "")
                return;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            listID = doc.DocumentElement.GetAttribute("ListID");
            XmlNode extendInfo = doc.DocumentElement.SelectSingleNode("ExtendInfo");
            if (extendInfo != null)
                otherInfo = extendInfo.InnerText;
        }

        public static string CreateListDesignConfig(string listID, string otherInfo)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("UFGeneralList");
            root.SetAttribute("ListID", listID);
            root.AppendChild(doc.CreateElement("ExtendInfo")).InnerText = otherInfo ?? "";
            doc.AppendChild(root);
            return doc.OuterXml;
        }

        /// <summary>True when a where part starts with its connector, the whole word AND or OR.</summary>
        public static bool StartsWithConnector(string wherePart)
        {
            return Regex.IsMatch(wherePart, @"^\s*(AND|OR)\b", RegexOptions.IgnoreCase);
        }

        /// <summary>The account's metadata database, which holds the lists.</summary>
        public static string GetMetaDBConnStr(UserData userData)
        {
            return ConnStrUtil.GetMetaDBConnStr(userData.ConnString, userData.AccID);
        }

        /// <summary>The account's data database.</summary>
        public static string GetDataDBConnStr(UserData userData)
        {
            return GetNetConnString(userData.ConnString);
        }

        /// <summary>An OLE DB connection string as SqlClient takes it.</summary>
        public static string GetNetConnString(string connString)
        {
            return new RegexUtil().GetNetDBConnStr(connString);
        }

        public static object CreateInstance(string typeName)
        {
            return Activator.CreateInstance(Type.GetType(typeName, true));
        }

        /// <summary>A portal message of a type with its data.</summary>
        public static IMessage CreateIMessage(string messageType, object data)
        {
            return new PortalMessage(messageType, data);
        }

        /// <summary>The image of a file; null when the file is missing.</summary>
        public static Image GetImage(string fileName)
        {
            return File.Exists(fileName) ? Image.FromFile(fileName) : null;
        }

        /// <summary>A registry value by its key's full path (HKEY_...); null when it is missing.</summary>
        public static object GetRegItemValue(string keyName, string valueName)
        {
            return Registry.GetValue(keyName, valueName, null);
        }

        public static void SetRegItemValue(string keyName, string valueName, object value)
        {
            Registry.SetValue(keyName, valueName, value);
        }

        public static bool IsNumberKey(Keys key)
        {
            return (key >= Keys.D0 && key <= Keys.D9) || (key >= Keys.NumPad0 && key <= Keys.NumPad9);
        }

        /// <summary>Twips (1/1440 inch, as the column sets keep widths) as pixels across or down the screen.</summary>
        public static int VbTwipsToPixel(int twips, bool horizontal)
        {
            return twips * Dpi / 1440;
        }

        /// <summary>Pixels as whole millimetres, as the print control takes column widths.</summary>
        public static int PixelToMM(int pixel, bool horizontal)
        {
            return (int)Math.Round(pixel * 25.4 / Dpi);
        }

        /// <summary>Releases a COM object; other objects are left to the garbage collector.</summary>
        public static void ReleaseComObj(object obj)
        {
            if (obj != null && Marshal.IsComObject(obj))
                Marshal.ReleaseComObject(obj);
        }

        /// <summary>Opens a voucher's menu item in the portal of the list, on the extension that names the voucher.</summary>
        public static void OpenVoucher(string menuID, string subsysID, string authID, string name, string extStr, UFGeneralListService listService)
        {
            if (listService.ListPortalPart == null)
                throw new Exception("列表不在门户中，不能打开单据！");
            listService.ListPortalPart.Site.MainFrame.OpenMenu(menuID, subsysID, authID, name, extStr);
        }

        /// <summary>Shows an action's new text in the list's context menu.</summary>
        public static void UpdateAction(UFGeneralListPanel panel, ListAction action)
        {
            if (panel.ContextMenuStrip == null)
                return;
            foreach (ToolStripItem item in panel.ContextMenuStrip.Items)
            {
                if (item.Tag == action)
                {
                    item.Text = action.Text;
                    item.ToolTipText = action.ToolTipText;
                }
            }
        }
    }
}
