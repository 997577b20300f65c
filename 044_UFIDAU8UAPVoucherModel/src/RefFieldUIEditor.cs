/*
 * Property-grid editor for the RefPropertyStr entry of an AttributeBaseInfoProperty. It opens
 * RefPropertyForm modally for the attribute's own entity and then returns the incoming value
 * unchanged, because the form writes the chosen reference straight into the attribute.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using UFIDA.U8.UAP.Services.BizDAE;
using System.Drawing.Design;

namespace UFIDA.U8.UAP.Voucher.Model
{
    class RefFieldUIEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // When the instance is another type or no editor service is available, nothing is
            // shown and the value is returned as given.
            if (context != null && context.Instance != null && context.Instance is AttributeBaseInfoProperty)
            {
                if (provider != null && provider.GetService(typeof(IWindowsFormsEditorService)) is IWindowsFormsEditorService)
                {
                    AttributeBaseInfoProperty attItem = (AttributeBaseInfoProperty)context.Instance;
                    RefPropertyForm rdsf = new RefPropertyForm(attItem.Voucher.Entitys[attItem.EntityID] as Entity, attItem);
                    rdsf.StartPosition = FormStartPosition.CenterParent;
                    rdsf.MaximizeBox = false;
                    rdsf.MinimizeBox = false;
                    rdsf.ShowDialog();
                }
            }
            return value;
        }
    }
}
