using System.Drawing;

namespace SelsaRo.U8.Ex.ResourceServer
{
    public static partial class SystemColor
    {
        /// <summary>The background of a definition window's frame panels.</summary>
        public static readonly Color FrameBackColor = SystemColors.Control;
        /// <summary>The group boxes' background inside the frame.</summary>
        public static readonly Color FrameLineColor = SystemColors.Control;
        public static readonly Color SpliterColor = SystemColors.ControlDark;
    }
}
