using System.Drawing;

namespace SelsaRo.U8.Ex.ResourceServer
{
    /// <summary>The colours the EX tools paint their grids, toolbars and buttons with.</summary>
    public static partial class SystemColor
    {
        public static readonly Color GridBackColor = SystemColors.Window;
        public static readonly Color GridTitleColor = SystemColors.ActiveCaption;
        public static readonly Color ButtonBackColor = SystemColors.Control;
        public static readonly Color ToolbarBackColor = SystemColors.Control;
    }
}
