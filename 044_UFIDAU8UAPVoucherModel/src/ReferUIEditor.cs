/*
 * Property-grid editor for the reference of an AttributeBaseInfo. It refuses attributes that are
 * not local objects, and otherwise shows RefInfoForm through the editor service with the
 * attribute's RefObject and RefConStr.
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
    public class ReferUIEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context != null && context.Instance != null && context.Instance is AttributeBaseInfo && provider != null)
            {
                IWindowsFormsEditorService edSvc = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
                if (edSvc != null)
                {
                    AttributeBaseInfo bi = context.Instance as AttributeBaseInfo;
                    // An attribute from another project only gets an information message and keeps
                    // its value.
                    if (!bi.IsLocalObject)
                    {
                        MessageBox.Show("该属性是在其他项目中创建的，不能的当前项目中修改。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return value;
                    }

                    RefInfoForm rdsf = new RefInfoForm(bi.RefObject, bi.RefConStr);
                    rdsf.StartPosition = FormStartPosition.CenterParent;
                    rdsf.MaximizeBox = false;
                    rdsf.MinimizeBox = false;
                    edSvc.ShowDialog(rdsf);
                }
            }
            // The incoming value is returned on every path, so any change RefInfoForm makes has to
            // be made in the objects it was given.
            return value;
        }

    }
}
