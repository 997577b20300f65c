/*
 * Builds the message center's navigation tree from the Navigation element of the MTC configuration
 * and overlays each user's saved show/hide choices. Root builds the tree on first read by calling
 * CreateNode recursively, then applies the settings file that LoadUserSetting reads.
 * SaveUserSetting writes that same file, and GetUserSettingFile names it per account and user. A
 * file saved after Root was first read does not change the tree this instance has already cached;
 * a new service instance picks it up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using SelsaRo.U8.Framework.Login.UI;
using UFIDA.U8.Portal.MTC.Common;

namespace UFIDA.U8.Portal.MTC.Navigations
{
    /// <summary>
    /// The navigation of the message center for a signed-in user: the tree of MTCConfig.xml, with the message types
    /// the user hid in the option dialog (kept per account and user in the local application data folder) not valid.
    /// </summary>
    public class NavigationService
    {
        /// <summary>
        /// Supplies the account and user ID that name the settings file.
        /// </summary>
        private readonly clsLogin _login;
        /// <summary>
        /// Built once, on the first read of Root, and reused by every later read.
        /// </summary>
        private NavigationNode _root;

        public NavigationService(clsLogin login)
        {
            _login = login;
        }

        public NavigationNode Root
        {
            get
            {
                if (_root == null)
                {
                    // The configuration must contain /MTC/Navigation; otherwise the cast yields
                    // null and CreateNode fails on it.
                    XmlElement navigation = (XmlElement)MTCConfig.Load().SelectSingleNode("/MTC/Navigation");
                    _root = CreateNode(navigation);
                    // Settings are applied only after the whole tree exists, because
                    // ApplyUserSetting walks every node through GetAllNodes.
                    ApplyUserSetting(_root, LoadUserSetting(_login));
                }
                return _root;
            }
        }

        private static NavigationNode CreateNode(XmlElement element)
        {
            NavigationNode node = new NavigationNode(element.GetAttribute("text"));
            node.MsgTypeID = element.GetAttribute("msgTypeID");
            // An absent msgTypeName falls back to the node's text, so the type always has a name
            // to show.
            node.MsgTypeName = element.HasAttribute("msgTypeName") ? element.GetAttribute("msgTypeName") : node.Text;
            node.HandlerName = element.GetAttribute("handler");
            foreach (XmlElement column in element.SelectNodes("DisplaySet/Column"))
            {
                // Each Column needs an integer width. GetAttribute returns an empty string for a
                // missing attribute, and int.Parse throws on it.
                node.DisplaySets.Add(new MessageDisplaySet(column.GetAttribute("property"), column.GetAttribute("caption"),
                    int.Parse(column.GetAttribute("width"))));
            }
            // Only direct Node children are read here; the recursion builds the deeper levels.
            foreach (XmlElement child in element.SelectNodes("Node"))
                node.Add(CreateNode(child));
            return node;
        }

        private static void ApplyUserSetting(NavigationNode root, XmlDocument setting)
        {
            if (setting == null)
                return;
            // Nodes that fail IsMsgType are skipped, so saved Items never change them.
            foreach (NavigationNode node in root.GetAllNodes())
            {
                if (!node.IsMsgType)
                    continue;
                // Every Item is checked without stopping at a match, so the last Item with the
                // same msgTypeID and handler decides. A node with no matching Item keeps its
                // current Valid value.
                foreach (XmlElement item in setting.DocumentElement.SelectNodes("Item"))
                {
                    // Both keys must match, so one type ID served by two handlers is kept as two
                    // settings.
                    if (item.GetAttribute("msgTypeID") == node.MsgTypeID && item.GetAttribute("handler") == node.HandlerName)
                        node.Valid = XmlConvert.ToBoolean(item.GetAttribute("display"));
                }
            }
        }

        /// <summary>Keeps which message types the user shows.</summary>
        public static void SaveUserSetting(clsLogin login, List<MsgTypeCfgItem> items)
        {
            // Each save replaces the whole file. An empty list writes a bare MsgTypeCfg root,
            // which then changes no node.
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("MsgTypeCfg");
            doc.AppendChild(root);
            foreach (MsgTypeCfgItem item in items)
            {
                XmlElement element = doc.CreateElement("Item");
                element.SetAttribute("msgTypeID", item.MsgTypeID);
                element.SetAttribute("handler", item.HandlerName);
                // XmlConvert writes "true" or "false", which XmlConvert.ToBoolean in
                // ApplyUserSetting reads back.
                element.SetAttribute("display", XmlConvert.ToString(item.IsDisplay));
                root.AppendChild(element);
            }
            string file = GetUserSettingFile(login);
            // Creates the U8MTC folder on the first save; the call does nothing if the folder
            // already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            doc.Save(file);
        }

        private static XmlDocument LoadUserSetting(clsLogin login)
        {
            string file = GetUserSettingFile(login);
            // A null result tells ApplyUserSetting to leave every node as configured.
            if (!File.Exists(file))
                return null;
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            return doc;
        }

        private static string GetUserSettingFile(clsLogin login)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "U8MTC");
            // For example, account 001 and user demo give the file U8MTC\001_demo.xml under the
            // local application data folder.
            return Path.Combine(folder, string.Format("{0}_{1}.xml", login.GetLoginInfo().AccID, login.GetLoginInfo().UserId));
        }
    }
}
