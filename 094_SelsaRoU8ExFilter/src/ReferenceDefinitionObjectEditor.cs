/*
 * Lets a property grid edit a ReferenceDefinitionObject in a modal ReferenceDefinitionForm. It
 * returns the form's value on OK and the incoming value otherwise.
 */
using  System;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel;

using System.Windows.Forms;
using SelsaRo.U8.Ex.CustomControls;
using System.Resources;

namespace SelsaRo.U8.Ex.Filter
{
	/// <summary>
	/// Summary description for ReferenceDefinitionObjectEditor.
	/// </summary>
	public class ReferenceDefinitionObjectEditor:UITypeEditor
	{
		/// <summary>
		/// Created on the first edit and reused by later edits through this editor instance.
		/// </summary>
		private ReferenceDefinitionForm sef;
		private object value;

		/// <summary>
		/// 定义编辑状态，
		/// System.Drawing.Design.UITypeEditorEditStyle.Modal 表示调用模式对话框编辑器
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}
		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
		{
			this.value=value;
			// The dialog opens only when the provider offers IWindowsFormsEditorService, though
			// ShowDialog is then called directly rather than through that service.
			if ((provider != null) &&(IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService)) != null)
			{

				if(sef == null)
				{
					sef = new ReferenceDefinitionForm();
				}
				if(value is ReferenceDefinitionObject)
				{
					sef.Value = value as ReferenceDefinitionObject;
				}
				if (sef.ShowDialog() == DialogResult.OK)
				{
					this.value = sef.Value;
				}
				
			}
			value = this.value;
			// Cleared so the field keeps no reference to the edited value between calls.
			this.value=null;
			return value;


		}
	}
}
