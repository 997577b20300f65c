/*
 * Opens a modal ColumnEditorForm from the property grid to edit a Columns value. It returns the
 * form's Columns when the dialog ends with OK, and the original value otherwise or when no editor
 * service is available.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;

using SelsaRo.U8.Report.BaseDefinition.Design;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// Summary description for ColumnEditor.
	/// </summary>
	public class ColumnEditor:UITypeEditor
	{
        private ColumnEditorForm cef = null;

		public ColumnEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{	
			IWindowsFormsEditorService _localService =
				(IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

			if (_localService == null)
				return value;

            // One form is created lazily and reused for every later edit through this editor
            // instance.
            if (cef == null)
                cef = new ColumnEditorForm();

            cef.Columns = (Columns)value;
			DialogResult dr = _localService.ShowDialog(cef);
			if (dr == DialogResult.OK)
			{
                return cef.Columns;
			}
			else
			{
				return value;
			}
			
		}


	}
}
