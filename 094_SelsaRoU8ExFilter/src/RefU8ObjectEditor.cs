/*
 * When a property grid edits a RefU8Object, this editor opens the reference pick list modally and
 * returns the object that RefU8Adapter leaves in its Value.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Ex.CustomControls;

namespace SelsaRo.U8.Ex.Filter
{
    public class RefU8ObjectEditor : UITypeEditor
    {
        #region Override Methods
        // Used to display UI
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            this.value = value;
            if (provider != null)
            {
                IWindowsFormsEditorService svc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                if (svc != null)
                {
                    sef = new RefU8Adapter();
                    // Only a RefU8Object is handed to the adapter; ShowDialog then reads it and
                    // may change its Value and Row in place.
                    if (value is RefU8Object)
                        sef.Value = value as RefU8Object;
                    sef.ShowDialog();

                    this.value = sef.Value;
                }
            }

            // Without a provider or an editor service, the incoming value comes back unchanged;
            // clearing the field keeps no reference between edits.
            value = this.value;
            this.value = null;

            return value;
        }

        private RefU8Adapter sef;
        private object value;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        #endregion
    }
}
