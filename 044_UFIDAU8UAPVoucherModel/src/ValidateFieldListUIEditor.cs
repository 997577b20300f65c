/*
 * Lets a property grid open a modal dialog for choosing an entity's validation fields. EditValue
 * turns away single-line entities with an information box. Otherwise it shows ValidateFieldsForm
 * for the edited entity through the editor service and returns the incoming value, with null
 * turned into an empty string.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 实体验证公式UI定义类。
    /// </summary>
    public class ValidateFieldListUIEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context != null && provider != null)
            {
                IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                // The cast assumes the edited instance is an Entity; any other instance type
                // throws InvalidCastException here.
                if (((Entity)context.Instance).LineModel == EntityLineModel.Singleline)
                {
                    UFIDA.U8.UAP.Common.MsgBox.ShowInfomation("单行数据模式的表格不支持验证字段。");
                    return value;
                }
                if (service != null)
                {
                    if (value == null)
                        value = string.Empty;

                    ValidateFieldsForm UniteCreateForm = new ValidateFieldsForm(context.Instance as Entity);
                    UniteCreateForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    service.ShowDialog(UniteCreateForm);
                }

            }
            return value;
        }
    }
}
