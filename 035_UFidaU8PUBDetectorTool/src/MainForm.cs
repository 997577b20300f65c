/*
 * Exposes one shared DetectorForm to COM callers: Show opens it modally and returns its
 * DialogResult as an int, and GetForm gives managed code the same form.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace UFida.U8.PUB.DetectorTool
{
    [Guid("80A6BDF0-683E-4494-9AE3-815DA6FCCEC1")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class MainForm : IMainForm
    {
        /// <summary>
        /// Static, so every MainForm instance and every Show call reuse this one form.
        /// </summary>
        private static DetectorForm form = new DetectorForm();
        [ComVisible(true)]
        public int Show()
        {
            DialogResult result = form.ShowDialog();
            return (int)result;
        }
        [ComVisible(false)]
        public static Form GetForm()
        {
            return form;
        }
    }
}
