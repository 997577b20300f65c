/*
 * Supports editing a RowFilter in a property grid. The converter makes the value expandable,
 * displays it as an empty string, and turns typed text back into the RowFilter the edited object
 * already holds instead of parsing it. StringEditor edits one string in a modal dialog and returns
 * either the edited text or the unchanged value.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Globalization;
using System.Windows.Forms.Design;

namespace SelsaRo.U8.Report.BaseDefinition
{
    public class RowFilterTypeConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(RowFilter))
                return true;
            return base.CanConvertTo(context, destinationType);
        }
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if ((destinationType == typeof(string)) && (value is RowFilter))
                return "";
            return base.ConvertTo(context, culture, value, destinationType);
        }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                // The typed text is ignored. The grid's edited object must implement ISubReport,
                // or the cast throws, and its current RowFilter is returned.
                ISubReport o = (ISubReport)context.Instance;
                return o.RowFilter;
            }
            return base.ConvertFrom(context, culture, value);
        }
    }

    public class StringEditor : UITypeEditor
    {
        StringEditorForm sef;
        object value;
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            this.value = value;
            // Without an editor service no dialog opens, and the incoming value is returned
            // unchanged.
            if ((provider != null) && ((IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService)) != null))
            {
                sef = new StringEditorForm();
                if (value is string)
                    sef.String = value.ToString();
                // Only OK replaces the value; any other result returns the original.
                if (sef.ShowDialog() == DialogResult.OK)
                    this.value = sef.String;
            }
            value = this.value;
            // Clearing the field drops the reference to the last edited value between calls.
            this.value = null;
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }
}
