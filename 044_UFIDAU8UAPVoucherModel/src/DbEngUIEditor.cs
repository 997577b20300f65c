/*
 * A modal property-grid editor that lets the user pick a DBEngine value through DBSelectForm.
 * Before the form opens, it refuses with a message in three cases: the property's current value is
 * a string, the edited object exposes IsLocalObject as false, or, for a TreeNavigationEntity, the
 * voucher's body entity is published and its table already holds rows. For a TreeNavigationEntity
 * it also snapshots BOID, Function and Query beforehand. Afterwards it clears the key, code and
 * display fields and their settings if any of those three values changed.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Windows.Forms;
using UFIDA.U8.UAP.Voucher.DataAccess;
using UFIDA.U8.UAP.Common;
using System.Reflection;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// VA系统用编码规则编辑器
    /// </summary>
    internal class DbEngUIEditor : UITypeEditor
    {
        /// <summary>
        /// 属性GetEditStyle的复盖方法。
        /// </summary>
        /// <param name="context">编辑上下文。</param>
        /// <returns>只读属性引发的编辑方式枚举。</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the grid show an ellipsis button, and clicking it calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// 编辑对象属性的复盖的方法。
        /// </summary>
        /// <param name="context">编辑上下文。</param>
        /// <param name="provider">服务提供者实例。</param>
        /// <param name="value">属性的当前值。</param>
        /// <returns>编辑后的属性值。</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context != null && context.Instance != null && provider != null)
            {
                IWindowsFormsEditorService wfes = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (wfes != null)
                {
                    // A string here marks a mode where the value is fixed. The message quotes that
                    // value and the incoming value is returned unchanged.
                    object obj = context.PropertyDescriptor.GetValue(context.Instance);
                    if (obj.GetType() == typeof(string))
                    {
                        MsgBox.ShowInfomation("当前模式下属性值只能设置为\"" + obj.ToString() + "\"。");
                        return value;
                    }
                    PropertyInfo pInfo = context.Instance.GetType().GetProperty("IsLocalObject");
                    bool isLocal = false;
                    // isLocal is true when the object reports IsLocalObject as false. Objects
                    // without that property are never blocked by this check.
                    if (pInfo != null) isLocal = !(bool)pInfo.GetValue(context.Instance, null);
                    if (isLocal)
                    {
                        MsgBox.ShowInfomation("该属性在当前项目中只读。");
                        return value;
                    }

                    DBEngine dbCopy = new DBEngine();

                    if (context.Instance.GetType() == typeof(TreeNavigationEntity))
                    {
                        TreeNavigationEntity tnc = context.Instance as TreeNavigationEntity;
                        if (tnc.Voucher.BodyEntity.IsPublished)
                        {
                            // Checks the published table through the current login's UFData
                            // connection, so the coding rule is locked only once the table holds
                            // business data.
                            if (MetaData.IsTableHasRecords(tnc.Voucher.BodyEntity.TableName, tnc.Voucher.IdePub.LoginInfo.UFDataSqlConStr))
                            {
                                MsgBox.Show("表单已经发布并且物理表\"" + tnc.Voucher.BodyEntity.TableName + "\"中存在业务数据，不能修改编码规则。\n如果确定要修改，请先清除业务数据。");
                                return value;
                            }
                        }
                        // The copy keeps the three values from before the dialog so that a change
                        // can be detected afterwards. Other instance types leave the copy at its
                        // fresh defaults and skip the comparison.
                        dbCopy.BOID = (value as DBEngine).BOID;
                        dbCopy.Function = (value as DBEngine).Function;
                        dbCopy.Query = (value as DBEngine).Query;
                    }
                    DBSelectForm form = new DBSelectForm(value as DBEngine);
                    form.StartPosition = FormStartPosition.CenterParent;
                    wfes.ShowDialog(form);
                    value = form.Value;
                    if (context.Instance.GetType() == typeof(TreeNavigationEntity))
                    {
                        TreeNavigationEntity tnc = context.Instance as TreeNavigationEntity;
                        // If BOID, Function or Query differs from the snapshot, the fields chosen
                        // against the old source are reset to empty along with their settings.
                        if (dbCopy.BOID != tnc.DbEngine.BOID || dbCopy.Function != tnc.DbEngine.Function || dbCopy.Query != tnc.DbEngine.Query)
                        {
                            tnc.PrimaryKey = "";
                            tnc.CodeField = "";
                            tnc.DispalyField = "";
                            tnc.CodeFieldSetting = "";
                            tnc.DisplayFieldSetting = "";
                            tnc.PrimaryKeySetting = "";
                        }
                    }
                }
            }
            return value;
        }
    }
}
