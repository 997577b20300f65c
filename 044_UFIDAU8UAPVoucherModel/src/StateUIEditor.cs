/*
 * Modal property-grid editor that opens a dialog over the entity being edited. Choosing an
 * attribute on the left shows its States object in a PropertyGrid on the right. Edits go straight
 * into those States objects, and the property value itself is handed back unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 编辑实体中各实体属性在新增、修改、浏览和审核界面的状态：左边选实体属性，右边改其状态。
    /// </summary>
    public class StateUIEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            Entity entity = context == null ? null : context.Instance as Entity;
            IWindowsFormsEditorService service = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            // Without an Entity instance or the editor service, no dialog opens.
            if (entity == null || service == null)
                return value;
            using (Form form = new Form())
            {
                ListBox list = new ListBox();
                list.Dock = DockStyle.Left;
                list.Width = 160;
                PropertyGrid grid = new PropertyGrid();
                grid.Dock = DockStyle.Fill;
                grid.ToolbarVisible = false;
                foreach (EntityAttributeBase att in entity.Attributes.Values)
                    list.Items.Add(att);
                list.DisplayMember = "Name";
                list.SelectedIndexChanged += delegate
                {
                    EntityAttributeBase att = list.SelectedItem as EntityAttributeBase;
                    // The grid edits the attribute's own States object in place.
                    grid.SelectedObject = att == null ? null : att.States;
                };
                form.Text = entity.Name + " 状态设置";
                form.Size = new System.Drawing.Size(480, 320);
                // The Fill grid is added before the Left list, so the list docks first.
                form.Controls.Add(grid);
                form.Controls.Add(list);
                form.StartPosition = FormStartPosition.CenterParent;
                service.ShowDialog(form);
            }
            // The original value is returned in every case; all changes live on the attributes.
            return value;
        }
    }
}
