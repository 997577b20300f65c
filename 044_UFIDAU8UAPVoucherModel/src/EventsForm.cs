/*
 * Lists an attribute's load-update or value-update scripts and lets the user add, edit and delete
 * them. It works on the attribute's own SortedList, keyed by Index. Add uses the count as the next
 * key, and Remove shifts later scripts down, which keeps the keys 0 to n-1. The list box position
 * then equals the key and the collection position, and Edit and Remove depend on that.
 */
using System.Collections;
using System.Windows.Forms;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 实体属性的事件脚本列表（加载更新事件或值更新事件）：新增计算公式或状态更新，修改和删除，脚本在 CalcForm 中编辑。
    /// 集合以 Index 为键，从 0 连续编号。
    /// </summary>
    public class EventsForm : Form
    {
        private EntityAttributeBase _attribute;
        private SortedList _events;
        private ListBox _list = new ListBox();

        public EventsForm(EntityAttributeBase attribute, bool loadEvents)
        {
            _attribute = attribute;
            // The form holds the attribute's collection itself, not a copy, so each change takes
            // effect at once and closing cannot undo it.
            _events = loadEvents ? attribute.LoadEvents : attribute.ChangeEvents;
            this.Text = attribute.Name + (loadEvents ? " 加载更新事件" : " 值更新事件");
            this.Size = new System.Drawing.Size(480, 320);
            _list.Dock = DockStyle.Fill;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Right;
            buttons.Width = 100;
            buttons.FlowDirection = FlowDirection.TopDown;
            AddButton(buttons, "新增公式", delegate { Add("CalcExpressions"); });
            AddButton(buttons, "新增状态", delegate { Add("Modify"); });
            AddButton(buttons, "修改", delegate { Edit(_list.SelectedIndex); });
            AddButton(buttons, "删除", delegate { Remove(_list.SelectedIndex); });
            Button close = AddButton(buttons, "关闭", delegate { Close(); });
            // Setting CancelButton makes Esc close the form.
            this.CancelButton = close;
            this.Controls.Add(_list);
            this.Controls.Add(buttons);
            ShowEvents();
        }

        private static Button AddButton(FlowLayoutPanel panel, string text, System.EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.Click += click;
            panel.Controls.Add(button);
            return button;
        }

        private void ShowEvents()
        {
            _list.Items.Clear();
            // Values come out in key order, so list box item i shows the script with key i.
            foreach (EventScript ev in _events.Values)
                _list.Items.Add(ev.ToString());
        }

        private void Add(string option)
        {
            EventScript script = new EventScript();
            // The count is a free key only while the keys run from 0 with no gaps. A taken key
            // would make SortedList.Add throw.
            script.Index = _events.Count;
            script.IsUser = true;
            script.Option = option;
            script.Content = "";
            script.ProjectID = _attribute.ProjectID;
            // The new script joins the collection only after OK; on cancel it is discarded.
            if (new CalcForm(_attribute, script).ShowDialog(this) == DialogResult.OK)
            {
                _events.Add(script.Index, script);
                ShowEvents();
            }
        }

        private void Edit(int index)
        {
            // SelectedIndex is -1 when nothing is selected.
            if (index < 0)
                return;
            // CalcForm gets the stored script object itself; the list text is refreshed only on
            // OK.
            if (new CalcForm(_attribute, (EventScript)_events.GetByIndex(index)).ShowDialog(this) == DialogResult.OK)
                ShowEvents();
        }

        /// <summary>删除一条脚本，其后的脚本依次前移，序号减一。</summary>
        private void Remove(int index)
        {
            if (index < 0)
                return;
            // Example: keys 0, 1, 2 and remove 0. Slot 0 takes script 1, now Index 0, and slot 1
            // takes script 2, now Index 1. SetByIndex replaces values but keeps keys, so keys and
            // Index stay equal.
            for (int i = index; i < _events.Count - 1; i++)
            {
                _events.SetByIndex(i, _events.GetByIndex(i + 1));
                ((EventScript)_events.GetByIndex(i)).Index = i;
            }
            // After the shift the last slot holds a duplicate of the script before it, and
            // dropping it leaves keys 0 to n-2.
            _events.RemoveAt(_events.Count - 1);
            ShowEvents();
        }
    }
}
