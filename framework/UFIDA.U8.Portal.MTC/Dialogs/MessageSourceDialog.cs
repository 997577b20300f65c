/*
 * Shows every source listed under /MTC/Sources/Source in MTCConfig.xml as a row with a checkbox,
 * its id and its name, read-only except the checkbox. The caller sets SelectedMsgSources, calls
 * ShowMessageSources to build the rows with those ids checked, and then shows the dialog. On OK
 * the same dictionary is emptied and refilled with the checked ids and their names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using SelsaRo.U8.Framework.Login.UI;
using UFIDA.U8.Portal.MTC.Common;
using UFIDA.U8.Portal.MTC.Resources;

namespace UFIDA.U8.Portal.MTC.Dialogs
{
    /// <summary>
    /// Chooses message sources among those of MTCConfig.xml; on OK SelectedMsgSources (id to name) holds the
    /// checked ones.
    /// </summary>
    public class MessageSourceDialog : Form
    {
        private readonly DataGridView _grid = new DataGridView();

        public MessageSourceDialog()
        {
            Text = "消息来源";
            ClientSize = new System.Drawing.Size(380, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            // Starts empty, so all rows are unchecked unless the caller replaces or fills it
            // before ShowMessageSources.
            SelectedMsgSources = new Dictionary<string, string>();

            _grid.SetBounds(8, 8, 364, 246);
            _grid.AllowUserToAddRows = _grid.AllowUserToDeleteRows = false;
            _grid.RowHeadersVisible = false;
            _grid.Columns.Add(new DataGridViewCheckBoxColumn());
            _grid.Columns[0].HeaderText = Others.MessageSourceDialog_Selected;
            _grid.Columns[0].Width = 50;
            _grid.Columns.Add("SourceID", Others.MessageSourceDialog_SourceID);
            _grid.Columns.Add("SourceName", Others.MessageSourceDialog_SourceName);
            _grid.Columns[1].ReadOnly = _grid.Columns[2].ReadOnly = true;
            Controls.Add(_grid);
            DialogUtil.AddButtons(this, btnOk_Click);
        }

        public clsLogin Login { get; set; }

        public Dictionary<string, string> SelectedMsgSources { get; set; }

        /// <summary>
        /// The constructor leaves the grid empty, so this must run before the dialog is shown.
        /// Clearing the rows first lets it be called again.
        /// </summary>
        public void ShowMessageSources()
        {
            _grid.Rows.Clear();
            foreach (XmlElement source in MTCConfig.Load().SelectNodes("/MTC/Sources/Source"))
            {
                string id = source.GetAttribute("id");
                _grid.Rows.Add(SelectedMsgSources.ContainsKey(id), id, source.GetAttribute("name"));
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still in edit mode; without it the last click could be missing
            // from the cell's Value.
            _grid.EndEdit();
            // Mutates the dictionary object the caller handed in rather than replacing it.
            SelectedMsgSources.Clear();
            foreach (DataGridViewRow row in _grid.Rows)
            {
                // A null cell converts to false, so an unset checkbox counts as unchecked.
                if (Convert.ToBoolean(row.Cells[0].Value))
                    SelectedMsgSources[(string)row.Cells[1].Value] = (string)row.Cells[2].Value;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
