// Stand-in for the UFReferC COM reference component UFReferClient: a modal pick list over the rows of
// a query run on the login's account database (U8Login.clsLogin.UfDbName, through the ADODB stand-in).
// Show lists the rows; the chosen row is left in recmx, a recordset positioned on it; no choice leaves
// recmx null.
using System;
using System.Data;
using System.Windows.Forms;

namespace Interop.UFReferC
{
    public partial class UFReferClient
    {
        private object login;
        private string sql;
        private string headers;

        /// <summary>The chosen rows (an ADODB.Recordset on the chosen row), or null.</summary>
        public object recmx;

        /// <summary>Read/write data rights of a common archive: no rights service runs here, so none narrow the list.</summary>
        public void SetRWAuth(string source, string authType, ref bool bControl)
        {
        }

        /// <summary>A list of an archive or enum table, narrowed by the filter.</summary>
        public void EnumRefInit(ref object login, DisplayMode mode, bool multiSelect, string source, string filter, bool bTree, int page, ref int retCode, int style)
        {
            Init(login, "select * from " + source + (string.IsNullOrEmpty(filter) ? "" : " where " + filter), null, ref retCode);
        }

        /// <summary>A list of the rows of a select statement with its column captions.</summary>
        public void StrRefInit_SetColWidth(ref object login, bool multiSelect, string treeSql, string gridSql, string colHeaders, string colWidths, bool bTree, int page, ref int retCode, int style)
        {
            Init(login, gridSql, colHeaders, ref retCode);
        }

        private void Init(object login, string sql, string headers, ref int retCode)
        {
            this.login = login;
            this.sql = sql;
            this.headers = headers;
            recmx = null;
            retCode = 1;
        }

        public void Show()
        {
            recmx = null;
            ADODB.Connection conn = new ADODB.Connection();
            conn.Open(((U8Login.clsLogin)login).UfDbName);
            object affected;
            ADODB.Recordset rs = conn.Execute(sql, out affected);
            DataTable rows = new DataTable();
            foreach (ADODB.Field field in rs.Fields)
                rows.Columns.Add(field.Name);
            for (; !rs.EOF; rs.MoveNext())
            {
                DataRow row = rows.NewRow();
                foreach (ADODB.Field field in rs.Fields)
                    row[field.Name] = field.Value;
                rows.Rows.Add(row);
            }
            string[] captions = (headers ?? "").Split(',');
            using (Form form = new Form())
            using (DataGridView grid = new DataGridView())
            {
                form.Text = "Reference";
                form.StartPosition = FormStartPosition.CenterParent;
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                grid.DataSource = rows;
                form.Controls.Add(grid);
                form.Shown += delegate
                {
                    for (int i = 0; i < captions.Length && i < grid.Columns.Count; i++)
                        if (captions[i] != "")
                            grid.Columns[i].HeaderText = captions[i];
                };
                grid.CellDoubleClick += delegate { if (grid.CurrentRow != null) form.DialogResult = DialogResult.OK; };
                if (form.ShowDialog() == DialogResult.OK)
                {
                    int chosen = grid.CurrentRow.Index;
                    rs.MoveFirst();
                    for (int i = 0; i < chosen; i++)
                        rs.MoveNext();
                    recmx = rs;
                }
            }
        }
    }
}
