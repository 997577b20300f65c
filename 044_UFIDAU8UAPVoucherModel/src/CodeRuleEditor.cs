/*
 * A modal property-grid editor for a tree entity's code rule. It opens a small dialog with a text
 * box filled with the current rule. On OK it writes the text through the property descriptor and
 * returns whatever the property then holds. If the property's own check rejects the rule, the old
 * value therefore comes back.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 编辑树形实体的编码规则，例如 "2;2;2"。规则由属性自身校验，不合规则时保留原值。
    /// </summary>
    public class CodeRuleEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService service = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            // Outside a property grid there is no editor service or instance, so the value is
            // returned unchanged and no dialog opens.
            if (context == null || context.Instance == null || service == null)
                return value;
            // The using block disposes the form after the dialog, so text.Text must be read inside
            // it.
            using (Form form = new Form())
            {
                TextBox text = new TextBox();
                text.Dock = DockStyle.Top;
                text.Text = Convert.ToString(value);
                Label label = new Label();
                // This label only describes the rule format; the editor itself does not check the
                // text.
                label.Text = "用';'分隔每级长度，每级长度为1-9，最多9级。";
                label.Dock = DockStyle.Top;
                form.Text = "编码规则";
                form.Size = new System.Drawing.Size(320, 140);
                form.Controls.Add(label);
                form.Controls.Add(text);
                SelectForm.AddButtons(form);
                // Cancel or close leaves the property untouched and returns the original value.
                if (service.ShowDialog(form) != DialogResult.OK)
                    return value;
                // 属性在表格中只读，所以直接写回对象
                context.PropertyDescriptor.SetValue(context.Instance, text.Text);
                // Reading the value back, instead of returning text.Text, makes a setter that
                // refuses a rule such as "2;0;2" show the previous rule again.
                return context.PropertyDescriptor.GetValue(context.Instance);
            }
        }
    }
}
