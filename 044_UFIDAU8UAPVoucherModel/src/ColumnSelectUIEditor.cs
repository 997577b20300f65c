/*
 * Property-grid editor that lets a user pick a column name for an entity attribute from a modal
 * selection form. It acts only when the grid supplies an editor service and the edited object is
 * an entity attribute. Otherwise, or when the user cancels, the old value is returned unchanged.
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

    internal class ColumnSelectUIEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if ((context != null) && (context.Instance is EntityAttributeBase) && (provider != null))
            {
                IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (service != null)
                {
                    EntityAttributeBase instance = context.Instance as EntityAttributeBase;
                    // Attributes created in another project are read-only here, so an info message
                    // is shown and the value is kept.
                    if (instance.IsLocalObject == false)
                    {
                        MsgBox.ShowInfomation("该属性在当前项目中只读，请在创建对象的项目中修改。");
                        return value;
                    }

                    Entity ENT = instance.Voucher.Entitys[instance.EntityID] as Entity;
                    SelectForm SelectForm;

                    // With no table name, or a table model other than Existed, there are no
                    // columns to list, so an empty form is shown and its result is ignored.
                    if (instance.TableName == null || instance.TableName.Trim() == "" || ENT.TableModel != TableModel.Existed)
                    {
                        SelectForm = new SelectForm(null, null, null, null);
                        SelectForm.ShowDialog();
                    }
                    else
                    {
                        ArrayList al = MetaData.GetColumns(MetaData.DefaultDataConStr, instance.TableName);
                        SelectForm = new SelectForm(al, null, null, "选择字段");
                        // Only OK returns the picked item as a string; cancel falls through to the
                        // unchanged value.
                        if (SelectForm.ShowDialog() == DialogResult.OK)
                            return SelectForm.SelectedItem.ToString();
                    }
                }
            }
            return value;
        }
    }
}
