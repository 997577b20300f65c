/*
 * Modal property-grid editor that opens the events script dialog for an entity attribute. It
 * refuses attributes created in another project, and base-info attributes that lack a reference
 * object ID, showing an info message in each case. The property value itself is always returned
 * unchanged.
 */
namespace UFIDA.U8.UAP.Voucher.Model
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public class EventUIEDitor : UITypeEditor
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
                    EntityAttributeBase attribute = context.Instance as EntityAttributeBase;
                    if (!attribute.IsLocalObject)
                    {
                        UFIDA.U8.UAP.Common.MsgBox.ShowInfomation("该实体属性是在其他项目中创建的，无法在本项目中修改事件脚本。");
                        return value;
                    }
                    // For base-info attributes, a null or blank RefObject.RefID stops the edit
                    // before the dialog opens.
                    if (attribute.Type == EntityAttributeType.BaseInfo)
                    {
                        if (((AttributeBaseInfo)attribute).RefObject.RefID == null || ((AttributeBaseInfo)attribute).RefObject.RefID.Trim() == "")
                        {
                            UFIDA.U8.UAP.Common.MsgBox.ShowInfomation("该基础资料类型实体属性尚未设置参照对象，请先设置。");
                            return value;
                        }
                    }

                    bool b = false;
                    // The flag tells the dialog whether the grid is editing LoadEventsSetting; any
                    // other property name passes false.
                    if (context.PropertyDescriptor.Name == "LoadEventsSetting")
                        b = true;
                    EventsForm EventsUIEditorDlg = new EventsForm(attribute, b);
                    EventsUIEditorDlg.StartPosition = FormStartPosition.CenterParent;
                    // The dialog result is ignored, because the dialog works on the attribute it
                    // was given.
                    service.ShowDialog(EventsUIEditorDlg);
                }
            }
            return value;
        }
    }
}
