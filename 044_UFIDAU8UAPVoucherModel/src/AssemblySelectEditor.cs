/*
 * Supplies the property-grid editor for InterfaceInfo.AssemblyName. It reports a modal edit style,
 * and when the edited instance is an InterfaceInfo it opens AssemblyDefineForm on that instance
 * through the grid's editor service. A ComInterfaceInfo gets an information message instead,
 * because its names are typed straight into the grid.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 程序集选择控件
    /// </summary>
    public class AssemblySelectEditor:UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context != null && context.Instance is InterfaceInfo && provider != null)
            {   
                IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                if (editorService != null)
                { 
                    //COM组件时，提示直接输入对象名称
                    if (context.Instance is ComInterfaceInfo)
                    {
                        UFIDA.U8.UAP.Common.MsgBox.ShowInfomation("接口对象类型为COM组件，请直接的输入框中输入对象名称。");
                        return value;
                    }
                    AssemblyDefineForm uiProgress = new AssemblyDefineForm(context.Instance as InterfaceInfo);
                    uiProgress.StartPosition = FormStartPosition.CenterParent;                    
                    editorService.ShowDialog(uiProgress);
                }
            }

            // The incoming value is returned unchanged on every path, including after the dialog
            // closes. When the context, instance type, provider or editor service is missing, no
            // UI is shown.
            return value;
        }
    }
}
