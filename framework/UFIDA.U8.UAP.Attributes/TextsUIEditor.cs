/*
 * A modal property-grid editor for multilingual text stored as XML. EditValue turns the current
 * value into a two-column table with ToTable and shows it in a grid dialog. On OK it converts the
 * rows back with ToXml and stores the result on the edited object. The two static helpers are
 * public, so other code can use the same conversion.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml;

namespace UFIDA.U8.UAP.Attributes
{
    /// <summary>
    /// Edits a multilingual text, &lt;texts&gt;&lt;text languageid="zh-CN" value="..."/&gt;...&lt;/texts&gt;, one row per
    /// language. The property is read-only in the grid, so the editor writes the new text to the object itself.
    /// </summary>
    public class TextsUIEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal style makes the grid show an ellipsis button that opens the dialog.
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService service = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            // With no editor service, no context or no instance, the value comes back unchanged
            // and no dialog appears.
            if (context == null || context.Instance == null || service == null)
                return value;
            // A value that is not a string becomes null here, which gives an empty table.
            DataTable texts = ToTable(value as string);
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.DataSource = texts;
                Button ok = new Button();
                ok.Text = "确定";
                ok.DialogResult = DialogResult.OK;
                ok.Dock = DockStyle.Bottom;
                form.Text = context.PropertyDescriptor != null ? context.PropertyDescriptor.DisplayName : "";
                form.Controls.Add(grid);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                form.StartPosition = FormStartPosition.CenterParent;
                // Any close other than OK returns the old value and discards the grid's edits.
                if (service.ShowDialog(form) != DialogResult.OK)
                    return value;
            }
            string xml = ToXml(texts);
            // The value is both written through the descriptor and returned.
            if (context.PropertyDescriptor != null)
                context.PropertyDescriptor.SetValue(context.Instance, xml);
            return xml;
        }

        /// <summary>The rows of a texts element (language, text); an empty value gives no rows.</summary>
        public static DataTable ToTable(string xml)
        {
            DataTable table = new DataTable("texts");
            table.Columns.Add("languageid", typeof(string));
            table.Columns.Add("value", typeof(string));
            // A null or blank value returns the table with no rows, but its columns are already in
            // place.
            if (xml != null && xml.Trim() != "")
            {
                XmlDocument doc = new XmlDocument();
                // Text that is not well-formed XML makes LoadXml throw.
                doc.LoadXml(xml);
                // Only direct text children of the root are read, whatever the root's name.
                foreach (XmlElement text in doc.DocumentElement.SelectNodes("text"))
                    table.Rows.Add(text.GetAttribute("languageid"), text.GetAttribute("value"));
            }
            return table;
        }

        public static string ToXml(DataTable table)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("texts");
            doc.AppendChild(root);
            foreach (DataRow row in table.Rows)
            {
                // Deleted rows are skipped, since reading their fields throws, and so are rows
                // with a blank language. For example, rows (zh-CN, A) and ("", B) give only the
                // zh-CN entry.
                if (row.RowState == DataRowState.Deleted || Convert.ToString(row["languageid"]).Trim() == "")
                    continue;
                XmlElement text = doc.CreateElement("text");
                text.SetAttribute("languageid", Convert.ToString(row["languageid"]));
                text.SetAttribute("value", Convert.ToString(row["value"]));
                root.AppendChild(text);
            }
            // An empty table gives an empty texts element.
            return root.OuterXml;
        }
    }
}
