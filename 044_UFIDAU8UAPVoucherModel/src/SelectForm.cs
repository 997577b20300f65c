/*
 * Modal single-choice dialog over a list of items, with an optional prompt. The shared AddButtons
 * helper is also used by the other dialogs here to add OK and Cancel buttons at the bottom.
 */
using System.Collections;
using System.Windows.Forms;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 从列表中选择一项（物理表、字段等）。没有列表时显示空的选择框。
    /// </summary>
    public class SelectForm : Form
    {
        private ListBox _list = new ListBox();

        public SelectForm(ArrayList items, object selectedItem, string prompt, string title)
        {
            this.Text = title == null ? "选择" : title;
            this.Size = new System.Drawing.Size(320, 360);
            _list.Dock = DockStyle.Fill;
            if (items != null)
                foreach (object item in items)
                    _list.Items.Add(item);
            if (selectedItem != null)
                _list.SelectedItem = selectedItem;
            // Double-clicking a selected item sets DialogResult, which closes the modal dialog as
            // OK.
            _list.DoubleClick += delegate { if (_list.SelectedItem != null) { DialogResult = DialogResult.OK; } };
            // The Fill list is added before the Top label and the Bottom panel. Docked edges are
            // laid out first, and the list takes what is left.
            this.Controls.Add(_list);
            if (prompt != null)
            {
                Label label = new Label();
                label.Text = prompt;
                label.Dock = DockStyle.Top;
                this.Controls.Add(label);
            }
            AddButtons(this);
        }

        /// <summary>选中的项；未选时为 null。</summary>
        public object SelectedItem
        {
            get { return _list.SelectedItem; }
        }

        /// <summary>在对话框底部放置确定和取消按钮。</summary>
        internal static void AddButtons(Form form)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Bottom;
            // With right-to-left flow, Cancel, added first, sits at the right edge and OK sits to
            // its left.
            panel.FlowDirection = FlowDirection.RightToLeft;
            panel.Height = 34;
            Button cancel = new Button();
            cancel.Text = "取消";
            cancel.DialogResult = DialogResult.Cancel;
            Button ok = new Button();
            ok.Text = "确定";
            ok.DialogResult = DialogResult.OK;
            panel.Controls.Add(cancel);
            panel.Controls.Add(ok);
            form.Controls.Add(panel);
            // These make Enter act as OK and Esc as Cancel.
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
