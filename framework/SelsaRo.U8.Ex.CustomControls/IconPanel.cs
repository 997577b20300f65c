/*
 * Stacks PanelIcon controls in a scrolling panel, placing each below the one before it by its
 * index times its own height; removing an icon moves the icons after it up to close the gap.
 */
using System.Collections;
using System.Windows.Forms;

namespace SelsaRo.U8.Ex.CustomControls
{
    /// <summary>The icons of one band of an OutlookBar, one under the other.</summary>
    public partial class IconPanel : Panel
    {
        private readonly ArrayList icons = new ArrayList();

        public IconPanel()
        {
            AutoScroll = true;
        }

        public int Count
        {
            get { return icons.Count; }
        }

        public void AddIcon(PanelIcon icon)
        {
            // Top is the slot index times the icon's height, so with 56-pixel icons the third icon
            // added sits at 112.
            icon.Top = icons.Count * icon.Height;
            icons.Add(icon);
            Controls.Add(icon);
        }

        public PanelIcon getIconByIndex(int index)
        {
            return (PanelIcon)icons[index];
        }

        public void Remove(int index)
        {
            PanelIcon icon = (PanelIcon)icons[index];
            icons.RemoveAt(index);
            Controls.Remove(icon);
            // Only the icons after the removed one move; each is placed again by its new index,
            // using the removed icon's height as the step.
            for (int i = index; i < icons.Count; i++)
                ((PanelIcon)icons[i]).Top = i * icon.Height;
        }
    }
}
