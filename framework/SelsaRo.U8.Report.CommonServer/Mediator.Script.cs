using System;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using SelsaRo.U8.CustomVoucher.RuleInterface;
using SelsaRo.U8.Report.BaseDefinition;
using SelsaRo.U8.Report.Exhibition;

namespace SelsaRo.U8.Report.CommonServer
{
	public partial class Mediator
	{
		/// <summary>
		/// Takes the script as the script window holds it now, trimmed of blank lines at its ends.
		/// </summary>
		public void EmptyScript()
		{
			if (layout == null)
				return;
			string text = scriptBox != null ? scriptBox.Text : Script;
			text = text.Trim('\r', '\n');
			if (text != Script)
			{
				Script = text;
				changed = true;
			}
		}

		/// <summary>
		/// Compiles a report's script (the methods its elements' PreOutEvent name).
		/// </summary>
		public CompilerResults CompileReport()
		{
			if (layout == null || Script.Trim() == "")
				return null;
			return ReportScript.Compile(Script);
		}

		/// <summary>
		/// Compiles a voucher's rules (the methods its controls' CustomValidate name).
		/// </summary>
		public CompilerResults CompileRule()
		{
			if (layout == null || Script.Trim() == "")
				return null;
			return RuleScript.Compile(Script);
		}

		/// <summary>
		/// Lists the compile errors with their lines in the script (the class around it taken off).
		/// </summary>
		public void showErrors(CompilerResults cr)
		{
			if (listErrors == null)
				return;
			listErrors.Items.Clear();
			foreach (CompilerError e in cr.Errors)
			{
				ListViewItem item = new ListViewItem(e.ErrorText);
				item.SubItems.Add(Math.Max(0, e.Line - 1).ToString());
				item.Tag = e;
				listErrors.Items.Add(item);
			}
		}

		public void ClearErrors()
		{
			if (listErrors != null)
				listErrors.Items.Clear();
		}

		/// <summary>
		/// Double-clicking an error selects its line in the script window.
		/// </summary>
		private void listErrors_DoubleClick(object sender, EventArgs e)
		{
			if (scriptBox == null || listErrors.SelectedItems.Count == 0)
				return;
			int line = int.Parse(listErrors.SelectedItems[0].SubItems[1].Text) - 1;
			if (line < 0 || line >= scriptBox.Lines.Length)
				return;
			int start = scriptBox.GetFirstCharIndexFromLine(line);
			scriptBox.Select(start, scriptBox.Lines[line].Length);
			scriptBox.Focus();
		}
	}
}
