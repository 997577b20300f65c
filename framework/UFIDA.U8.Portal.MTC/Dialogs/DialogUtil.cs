/*
 * Lays out the parts shared by the message center's dialogs: an OK and Cancel pair anchored to the
 * client area's bottom right, and label-plus-control rows.
 */
using System;
using System.Windows.Forms;

namespace UFIDA.U8.Portal.MTC.Dialogs
{
    internal class DialogUtil
    {
        /// <summary>Puts OK (running onOk) and Cancel at the bottom right of a dialog.</summary>
        public static void AddButtons(Form dialog, EventHandler onOk)
        {
            Button ok = new Button();
            ok.Text = "确定";
            // Cancel starts 86 px from the right edge and OK 170, each 75 wide, leaving a 9 px gap
            // between them.
            ok.SetBounds(dialog.ClientSize.Width - 170, dialog.ClientSize.Height - 34, 75, 25);
            // OK has no DialogResult, so the dialog closes only if onOk sets one; Enter clicks it
            // through AcceptButton.
            ok.Click += onOk;
            Button cancel = new Button();
            cancel.Text = "取消";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(dialog.ClientSize.Width - 86, dialog.ClientSize.Height - 34, 75, 25);
            dialog.Controls.Add(ok);
            dialog.Controls.Add(cancel);
            dialog.AcceptButton = ok;
            dialog.CancelButton = cancel;
            dialog.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>Adds a label and the control beside it on the row at top.</summary>
        public static void AddRow(Control parent, string label, Control control, int top, int height)
        {
            Label caption = new Label();
            caption.Text = label;
            caption.SetBounds(10, top + 3, 80, 20);
            // The control fills from x 95 to 10 px short of the parent's right edge.
            control.SetBounds(95, top, parent.ClientSize.Width - 105, height);
            parent.Controls.Add(caption);
            parent.Controls.Add(control);
        }
    }
}
