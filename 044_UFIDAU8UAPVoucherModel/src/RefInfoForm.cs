/*
 * Dialog that lists the business entities read through ConfigureServiceProxy and writes the chosen
 * one into the RefInfo it was given. The list is filled when the form loads, and the RefInfo is
 * written only when the form closes with OK and a row selected.
 */
using System;
using System.Data;
using System.Windows.Forms;
using UFIDA.U8.UAP.Common;
using UFIDA.U8.UAP.Services.BizDAE.ConfigureServices;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 选择参照对象：列出元数据库中的业务实体，确定后写入给定的参照对象。
    /// </summary>
    public class RefInfoForm : Form
    {
        private RefInfo _refInfo;
        private string _conStr;
        private ListBox _list = new ListBox();

        public RefInfoForm(RefInfo refInfo, string conStr)
        {
            _refInfo = refInfo;
            _conStr = conStr;
            this.Text = "参照对象";
            this.Size = new System.Drawing.Size(320, 360);
            _list.Dock = DockStyle.Fill;
            // The bound items are DataRowViews, showing the Name column and keyed by MetaID.
            _list.DisplayMember = "Name";
            _list.ValueMember = "MetaID";
            this.Controls.Add(_list);
            SelectForm.AddButtons(this);
            // Loading is deferred to the Load event, so entities are read only when the dialog is
            // shown.
            this.Load += delegate { ShowEntities(); };
        }

        private void ShowEntities()
        {
            try
            {
                DataTable entities = new ConfigureServiceProxy("", _conStr).GetAllEntityBaseInfo();
                _list.DataSource = entities;
                if (_refInfo.RefID != null)
                    _list.SelectedValue = _refInfo.RefID;
            }
            catch (Exception ex)
            {
                // On failure the message is shown and the list stays empty, so OK then changes
                // nothing.
                MsgBox.ShowError("无法读取参照对象：" + ex.Message);
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            DataRowView row = _list.SelectedItem as DataRowView;
            if (DialogResult == DialogResult.OK && row != null)
            {
                _refInfo.RefID = row["MetaID"].ToString();
                // RefEntityID receives the same MetaID as RefID.
                _refInfo.RefEntityID = row["MetaID"].ToString();
                _refInfo.RefName = row["Name"].ToString();
            }
            base.OnClosing(e);
        }
    }
}
