using System.Windows.Forms;

namespace UFIDA.U8.Portal.MTC.Common
{
    public class NativeMethods
    {
        /// <summary>
        /// Releases the mouse from whichever control of the open windows holds it, so that a window opened from a
        /// double click gets the mouse.
        /// </summary>
        public static void ReleaseNetCapture()
        {
            foreach (Form form in Application.OpenForms)
                ReleaseCapture(form);
        }

        private static void ReleaseCapture(Control control)
        {
            if (control.Capture)
                control.Capture = false;
            foreach (Control child in control.Controls)
                ReleaseCapture(child);
        }
    }
}
