/*
 * Edits a drop-down attribute's items in a grid of code and text rows copied from its EnumValues.
 * Edits change only the copy until the form closes with OK. EnumValues is then rebuilt from the
 * rows: codes are trimmed, blank codes skipped, and a duplicate code stops the close.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 编辑下拉框类型实体属性的枚举项（编码、显示文本）。确定后写回属性的 EnumValues。
    /// </summary>
    public class EnumSetForm : Form
    {
        private AttributeEnum _attribute;
        private DataTable _items = new DataTable("enum");

        public EnumSetForm(AttributeEnum attribute)
        {
            _attribute = attribute;
            this.Text = "枚举项";
            this.Size = new System.Drawing.Size(360, 300);
            _items.Columns.Add("编码", typeof(string));
            _items.Columns.Add("文本", typeof(string));
            // With a null attribute the grid starts empty, and OK writes nothing.
            if (attribute != null)
                foreach (System.Collections.DictionaryEntry item in attribute.EnumValues)
                    _items.Rows.Add(item.Key, item.Value);
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.DataSource = _items;
            this.Controls.Add(grid);
            SelectForm.AddButtons(this);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (DialogResult == DialogResult.OK && _attribute != null)
            {
                // The list is rebuilt from scratch, so removed rows disappear and the SortedList
                // orders the rest by code.
                _attribute.EnumValues.Clear();
                foreach (DataRow row in _items.Rows)
                {
                    // Trimming makes " 1" and "1" the same code. Rows with codes "1", "2" and " 1"
                    // stop at the third.
                    string code = Convert.ToString(row[0]).Trim();
                    // Skipping blank codes lets an empty new grid row pass without error.
                    if (row.RowState == DataRowState.Deleted || code == "")
                        continue;
                    if (_attribute.EnumValues.ContainsKey(code))
                    {
                        UFIDA.U8.UAP.Common.MsgBox.ShowInfomation("枚举编码\"" + code + "\"重复。");
                        // Cancelling the close keeps the dialog open so the user can fix the
                        // duplicate.
                        e.Cancel = true;
                        return;
                    }
                    _attribute.EnumValues.Add(code, Convert.ToString(row[1]));
                }
            }
            base.OnClosing(e);
        }
    }
}
