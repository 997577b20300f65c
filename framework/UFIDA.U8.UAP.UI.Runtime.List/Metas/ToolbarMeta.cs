/*
 * Holds a named toolbar group read from a Toolbar element; Parse hands each of its items to
 * ToolbarItemMeta.Parse.
 */
using System.Collections.Generic;
using System.Xml;

namespace UFIDA.U8.UAP.UI.Runtime.List.Metas
{
    /// <summary>A group of a list's toolbar items.</summary>
    public class ToolbarMeta
    {
        private readonly List<ToolbarItemMeta> _items = new List<ToolbarItemMeta>();

        public string Id { get; set; }
        public string Text { get; set; }

        public List<ToolbarItemMeta> Items
        {
            get { return _items; }
        }

        public static ToolbarMeta Parse(XmlElement element)
        {
            ToolbarMeta meta = new ToolbarMeta();
            meta.Id = element.GetAttribute("Id");
            meta.Text = element.GetAttribute("Text");
            // Only direct Item children are read here; each item's own nested Item elements become
            // its sub-items.
            foreach (XmlElement item in element.SelectNodes("Item"))
                meta.Items.Add(ToolbarItemMeta.Parse(item));
            return meta;
        }
    }
}
