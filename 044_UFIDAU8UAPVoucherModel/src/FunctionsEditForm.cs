/*
 * Shows a checklist of functions and returns the checked ones as a SortedList of key to display
 * value. The constructor takes the entity's current functions. SetCompareParameter can then add
 * the form's functions as further choices, and can first drop entity functions that are not among
 * them. Each call rebuilds the list. On OK, OnClosing replaces Functions with the checked items.
 * Cancel leaves the functions as they stand.
 */
using System.Collections;
using System.Windows.Forms;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 选择实体的功能：列出表单的功能，勾选的功能属于实体。确定后 Functions 为勾选的功能。
    /// </summary>
    public class FunctionsEditForm : Form
    {
        /// <summary>
        /// Current functions. This is the list given to the constructor until OK replaces it;
        /// SetCompareParameter with onlyCompare removes entries from that list itself.
        /// </summary>
        private SortedList _functions;
        /// <summary>
        /// The form's functions offered as choices. It starts empty, so before SetCompareParameter
        /// only the entity's own functions are listed.
        /// </summary>
        private SortedList _compare = new SortedList();
        private CheckedListBox _list = new CheckedListBox();

        public FunctionsEditForm(SortedList functions)
        {
            _functions = functions == null ? new SortedList() : functions;
            this.Text = "功能";
            this.Size = new System.Drawing.Size(320, 360);
            _list.Dock = DockStyle.Fill;
            _list.CheckOnClick = true;
            this.Controls.Add(_list);
            SelectForm.AddButtons(this);
            ShowFunctions();
        }

        /// <summary>
        /// 给出可选的功能（表单的功能）。onlyCompare 为 true 时只列出这些功能，实体中已不在其中的功能去掉。
        /// </summary>
        public void SetCompareParameter(SortedList functions, bool onlyCompare)
        {
            _compare = functions == null ? new SortedList() : functions;
            if (onlyCompare)
                foreach (object key in new ArrayList(_functions.Keys))
                    if (!_compare.ContainsKey(key))
                        _functions.Remove(key);
            ShowFunctions();
        }

        private void ShowFunctions()
        {
            _list.Items.Clear();
            // Union of choices: all compare entries, then the entity functions missing from them.
            // Example: compare {A,B} and functions {B,C} give A unchecked, B checked and C
            // checked.
            SortedList all = new SortedList(_compare);
            foreach (DictionaryEntry f in _functions)
                if (!all.ContainsKey(f.Key))
                    all.Add(f.Key, f.Value);
            foreach (DictionaryEntry f in all)
                _list.Items.Add(new FunctionItem(f.Key, f.Value), _functions.ContainsKey(f.Key));
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // A new list is built, so the caller's SortedList is not filled on OK.
                _functions = new SortedList();
                foreach (FunctionItem item in _list.CheckedItems)
                    _functions.Add(item.Key, item.Value);
            }
            base.OnClosing(e);
        }

        /// <summary>勾选的功能。</summary>
        public SortedList Functions
        {
            get { return _functions; }
        }

        private class FunctionItem
        {
            public object Key;
            public object Value;

            public FunctionItem(object key, object value)
            {
                Key = key;
                Value = value;
            }

            public override string ToString()
            {
                return System.Convert.ToString(Value);
            }
        }
    }
}
