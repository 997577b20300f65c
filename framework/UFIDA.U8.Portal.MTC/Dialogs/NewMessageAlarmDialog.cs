/*
 * Small top-most tool window that shows the new-message count in the bottom-right corner of the
 * primary screen's working area. It closes itself once its timer ticks, interval milliseconds
 * after it is shown.
 */
using System.Drawing;
using System.Windows.Forms;
using UFIDA.U8.Portal.MTC.Resources;

namespace UFIDA.U8.Portal.MTC.Dialogs
{
    /// <summary>
    /// Tells at the bottom right of the screen how many new messages came; closes itself after the given time (ms).
    /// </summary>
    public class NewMessageAlarmDialog : Form
    {
        private readonly Timer _timer = new Timer();

        public NewMessageAlarmDialog(int count, int interval)
        {
            Text = Others.MessageDialog_NewMessage;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(220, 60);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Uses the outer Width and Height, set through ClientSize above, so the frame sits
            // flush with the corner above the taskbar.
            Location = new Point(area.Right - Width, area.Bottom - Height);

            Label label = new Label();
            label.Text = string.Format("{0}: {1}", Others.MessageDialog_NewMessage, count);
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label);

            // A Windows Forms timer rejects an interval below 1 millisecond.
            _timer.Interval = interval;
            // Stopping first keeps the tick from firing again while the form closes.
            _timer.Tick += delegate { _timer.Stop(); Close(); };
            // The countdown starts when the window appears, not when it is constructed.
            Shown += delegate { _timer.Start(); };
        }
    }
}
