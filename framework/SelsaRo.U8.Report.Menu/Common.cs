using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SelsaRo.U8.Report.Menu.Common
{
	/// <summary>
	/// How the menus are painted: Default follows the system, IDE the flat development-tool look.
	/// </summary>
	public enum VisualStyle
	{
		Default,
		IDE,
		Plain
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct POINT
	{
		public int x;
		public int y;
	}

	/// <summary>
	/// The window functions the menus need, answered by the window the handle belongs to.
	/// </summary>
	public sealed class User32
	{
		private User32()
		{
		}

		/// <summary>
		/// Turns a point in a window's client area into screen coordinates.
		/// </summary>
		public static bool ClientToScreen(IntPtr hWnd, ref POINT pt)
		{
			Control c = Control.FromHandle(hWnd);
			if (c == null)
				return false;
			Point p = c.PointToScreen(new Point(pt.x, pt.y));
			pt.x = p.X;
			pt.y = p.Y;
			return true;
		}
	}
}
