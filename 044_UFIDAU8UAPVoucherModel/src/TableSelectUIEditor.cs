/*
 * Modal property-grid editor that lets a user pick a physical table name for an entity from a
 * selection form. Entities created in another project get a read-only message instead. Only
 * entities whose table model is Existed are offered a list of user tables from the default data
 * connection. The value changes only when the user confirms a choice.
 */
namespace UFIDA.U8.UAP.Voucher.Model
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using UFIDA.U8.UAP.Common;
    using UFIDA.U8.UAP.Voucher.DataAccess;

    internal class TableSelectUIEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if ((context != null) && (context.Instance is Entity) && (provider != null))
            {
                IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (service != null)
                {
                    Entity instance = context.Instance as Entity;
                    if (instance.IsLocalObject == false)
                    {
                        MsgBox.ShowInfomation("该属性在当前项目中只读，请在创建对象的项目中修改。");
                        return value;
                    }

                    SelectForm SelectForm;

                    if (instance.TableModel != TableModel.Existed)
                    {
                        // Other table models have nothing to pick, so an empty form is shown and
                        // its result is discarded.
                        SelectForm = new SelectForm(null, null, null, null);
                        SelectForm.ShowDialog();
                    }
                    else
                    {
                        ArrayList al = MetaData.GetUserTables(MetaData.DefaultDataConStr);
                        SelectForm = new SelectForm(al, null, null, "选择物理表");
                        // OK returns the selected item's text; cancel keeps the old value.
                        if (SelectForm.ShowDialog() == DialogResult.OK)
                            return SelectForm.SelectedItem.ToString();
                    }
                }
            }
            return value;
        }
    }
}
