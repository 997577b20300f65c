/*
 * Modal property-grid editor that opens the enumeration settings dialog for an enum attribute
 * through the grid's editor service.
 */
namespace UFIDA.U8.UAP.Voucher.Model
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public class EnumUIEditor : UITypeEditor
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
                    // The dialog works on the attribute object itself, and its dialog result is
                    // not read.
                    AttributeEnum attribute = context.Instance as AttributeEnum;
                    EnumSetForm dlg = new EnumSetForm(attribute);
                    // The dialog is centred on its parent, kept off the taskbar and shown without
                    // minimise or maximise buttons.
                    dlg.StartPosition = FormStartPosition.CenterParent;
                    dlg.ShowInTaskbar = false;
                    dlg.MinimizeBox = false;
                    dlg.MaximizeBox = false;
                    service.ShowDialog(dlg);
                }
            }
            // The property value is handed back unchanged, since any edits were made through the
            // dialog rather than returned.
            return value;
        }
    }
}
