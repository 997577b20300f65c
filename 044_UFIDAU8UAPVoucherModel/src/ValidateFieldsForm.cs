/*
 * Checklist dialog that sets IsValidateFiled on each attribute of an entity. The boxes start from
 * the current flags, and they are written back only when the form closes with OK.
 */
using System.Windows.Forms;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 选择实体的验证字段：勾选的实体属性为有效数据验证字段（IsValidateFiled）。
    /// </summary>
    public class ValidateFieldsForm : Form
    {
        private Entity _entity;
        private CheckedListBox _list = new CheckedListBox();

        public ValidateFieldsForm(Entity entity)
        {
            _entity = entity;
            this.Text = "验证字段";
            this.Size = new System.Drawing.Size(320, 360);
            _list.Dock = DockStyle.Fill;
            _list.CheckOnClick = true;
            foreach (EntityAttributeBase att in entity.Attributes.Values)
                _list.Items.Add(att.Name, att.IsValidateFiled);
            this.Controls.Add(_list);
            SelectForm.AddButtons(this);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
                for (int i = 0; i < _entity.Attributes.Count; i++)
                    ((EntityAttributeBase)_entity.Attributes.GetByIndex(i)).IsValidateFiled = _list.GetItemChecked(i);
            base.OnClosing(e);
        }
    }
}
