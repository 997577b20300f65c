using System;
using System.Windows.Forms;

namespace SelsaRo.U8.Ex.Progress
{
    /// <summary>
    /// A modal progress bar. The worker calls it from its own thread; each call is passed to the
    /// window's thread. End closes the window, which returns from ShowDialog. A worker that ends
    /// before the window is shown closes it as soon as it shows.
    /// </summary>
    public partial class ProgressWindow : Form, IProgressCallback
    {
        private readonly ProgressBar bar = new ProgressBar();
        private readonly object handOff = new object();
        private bool shown, ended;

        public ProgressWindow()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(320, 40);
            bar.Dock = DockStyle.Fill;
            Controls.Add(bar);
            Shown += delegate { bool end; lock (handOff) { shown = true; end = ended; } if (end) Close(); };
        }

        public void Begin(int minimum, int maximum)
        {
            Invoke(delegate { bar.Minimum = minimum; bar.Maximum = maximum; });
        }

        public void StepTo(int val)
        {
            Invoke(delegate { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, val)); });
        }

        /// <summary>Closes the shown window on its thread; before Shown it only marks the end for Shown.</summary>
        public void End()
        {
            bool end;
            lock (handOff) { ended = true; end = shown; }
            if (end) Invoke(delegate { Close(); });
        }

        private void Invoke(MethodInvoker action)
        {
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(action);
            else if (!InvokeRequired)
                action();
        }
    }
}
