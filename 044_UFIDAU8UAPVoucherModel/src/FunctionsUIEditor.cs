/*
 * Modal property-grid editor for an entity's function collection. It compares project orders to
 * stop edits to entities that come from higher project layers. It hands a cloned function list to
 * an edit form, along with the voucher's own functions for comparison. On OK it stores the edited
 * list back on the entity, and the returned property value never changes.
 */
namespace UFIDA.U8.UAP.Voucher.Model
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using UFIDA.U8.UAP.Voucher.DataAccess;

    public class FunctionsUIEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if ((context != null) && (provider != null))
            {
                IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (service != null)
                {
                    Entity instance = context.Instance as Entity;
                    int iHeight;
                    try
                    {
                        if (!instance.IsLocalObject)
                        {
                            // The current project's order is found by the login project ID,
                            // reached through the entity's first attribute. For example, a current
                            // order of 2 and an entity order of 3 blocks the edit, while 3 and 2
                            // allow it.
                            iHeight = (int)MetaData.ProjectOrders[((EntityAttributeBase)instance.Attributes.GetByIndex(0)).Voucher.IdePub.LoginInfo.ProjectID];
                            if ((int)MetaData.ProjectOrders[instance.ProjectID] > iHeight)
                            {
                                UFIDA.U8.UAP.Common.MsgBox.ShowInfomation("该实体是在更高层次的开发项目中创建的，不能在当前项目中修改功能集合。");
                                return value;
                            }
                        }
                    }
                    catch
                    {
                        return value;
                    }

                    // A clone is edited, so cancelling leaves the entity's list untouched.
                    FunctionsEditForm FunctionsUIEditorDlg = new FunctionsEditForm(instance.Functions.Clone() as SortedList);
                    FunctionsUIEditorDlg.SetCompareParameter(instance.Voucher.VoucherFunctions, true);
                    FunctionsUIEditorDlg.StartPosition = FormStartPosition.CenterParent;
                    FunctionsUIEditorDlg.MaximizeBox = false;
                    FunctionsUIEditorDlg.MinimizeBox = false;
                    if (service.ShowDialog(FunctionsUIEditorDlg) == DialogResult.OK)
                    {
                        instance.Functions = FunctionsUIEditorDlg.Functions;
                        return value;
                    }
                }
            }
            return value;
        }
    }
}
