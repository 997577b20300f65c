/*
 * Lists message types with their catalog and a 'show' checkbox. The caller fills Items before
 * showing, because the rows are built from them on Load in the same order. On OK each item's
 * IsDisplay takes its row's checkbox. When BeUpdate is set, the items are then saved for the
 * login's user through NavigationService. A failed save is shown in a message box and keeps the
 * dialog open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelsaRo.U8.Framework.Login.UI;
using UFIDA.U8.Portal.MTC.Common;
using UFIDA.U8.Portal.MTC.Navigations;
using UFIDA.U8.Portal.MTC.Resources;

namespace UFIDA.U8.Portal.MTC.Dialogs
{
    /// <summary>
    /// Which message types are shown: one row per type with its catalog; on OK the items' IsDisplay follow the
    /// checks, and are kept for the user when BeUpdate is set.
    /// </summary>
    public class OptionDialog : Form
    {
        private readonly DataGridView _grid = new DataGridView();
        /// <summary>
        /// Owned by the dialog; callers add to it through Items rather than replacing it.
        /// </summary>
        private readonly List<MsgTypeCfgItem> _items = new List<MsgTypeCfgItem>();

        public OptionDialog()
        {
            Text = Others.Action_Option;
            ClientSize = new System.Drawing.Size(460, 320);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            // Saving is on by default; a caller that only wants the choice in memory turns it off.
            BeUpdate = true;

            _grid.SetBounds(8, 8, 444, 266);
            _grid.AllowUserToAddRows = _grid.AllowUserToDeleteRows = false;
            _grid.RowHeadersVisible = false;
            _grid.Columns.Add("CatalogName", Others.OptionDialog_CatalogName);
            _grid.Columns.Add("MessageType", Others.OptionDialog_MessageType);
            _grid.Columns.Add(new DataGridViewCheckBoxColumn());
            _grid.Columns[2].HeaderText = Others.OptionDialog_Show;
            _grid.Columns[0].Width = 200;
            _grid.Columns[0].ReadOnly = _grid.Columns[1].ReadOnly = true;
            Controls.Add(_grid);
            DialogUtil.AddButtons(this, btnOk_Click);
            // Rows are built at Load, so items added after construction but before showing still
            // appear.
            Load += delegate
            {
                foreach (MsgTypeCfgItem item in _items)
                    _grid.Rows.Add(item.FullName, item.MsgTypeName, item.IsDisplay);
            };
        }

        public clsLogin Login { get; set; }

        /// <summary>Whether OK keeps the choice for the user.</summary>
        public bool BeUpdate { get; set; }

        public List<MsgTypeCfgItem> Items
        {
            get { return _items; }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            _grid.EndEdit();
            // Row i is read for item i, which holds only while the rows keep the order in which
            // Load added them.
            for (int i = 0; i < _items.Count; i++)
                _items[i].IsDisplay = Convert.ToBoolean(_grid.Rows[i].Cells[2].Value);
            try
            {
                // Without BeUpdate only the in-memory IsDisplay values change.
                if (BeUpdate)
                    NavigationService.SaveUserSetting(Login, _items);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageBoxTitles.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
