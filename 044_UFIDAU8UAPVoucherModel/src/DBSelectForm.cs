/*
 * A dialog with three linked combo boxes. On Load it fetches every business object from the
 * metadata server. Choosing an object loads its query functions, and choosing a function loads
 * that function's query settings. Each step preselects the matching part of the engine passed in,
 * when it is in the list. Closing with OK after a query is chosen replaces Value with a new
 * DBEngine; otherwise Value stays the engine given, which may be null.
 */
using System;
using System.Data;
using System.Windows.Forms;
using UFIDA.U8.UAP.Common;
using UFIDA.U8.UAP.Services.BizDAE.ConfigureServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using UFIDA.U8.UAP.Voucher.DataAccess;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 选择数据引擎：元数据库中的业务对象、其查询功能和功能中的查询。确定后 Value 为新的数据引擎，否则为原来的。
    /// </summary>
    public class DBSelectForm : Form
    {
        private DBEngine _value;
        private ComboBox _bo = new ComboBox();
        private ComboBox _function = new ComboBox();
        private ComboBox _query = new ComboBox();
        private ConfigureServiceProxy _configService;
        /// <summary>
        /// The business object last loaded by ShowFunctions. ShowQueries looks function names up in
        /// it, so it must match the current object selection.
        /// </summary>
        private BusinessObject _businessObject;

        public DBSelectForm(DBEngine engine)
        {
            _value = engine;
            this.Text = "数据引擎";
            this.Size = new System.Drawing.Size(360, 200);
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            AddRow(table, "业务对象", _bo);
            AddRow(table, "功能", _function);
            AddRow(table, "查询", _query);
            this.Controls.Add(table);
            SelectForm.AddButtons(this);
            _bo.DisplayMember = "Name";
            _bo.ValueMember = "MetaID";
            // The handlers form a chain: a new object reloads functions, and a new function
            // reloads queries. Each list is rebuilt from the level above it.
            _bo.SelectedIndexChanged += delegate { ShowFunctions(); };
            _function.SelectedIndexChanged += delegate { ShowQueries(); };
            // Fetching on Load, not in the constructor, makes the server call only when the dialog
            // is shown. A failure there is reported in a message box and leaves the lists empty.
            this.Load += delegate { ShowBusinessObjects(); };
        }

        private static void AddRow(TableLayoutPanel table, string text, ComboBox combo)
        {
            Label label = new Label();
            label.Text = text;
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Width = 240;
            table.Controls.Add(label);
            table.Controls.Add(combo);
        }

        private void ShowBusinessObjects()
        {
            try
            {
                _configService = new ConfigureServiceProxy(MetaData.DefaultAppServer, MetaData.DefaultMetaConStr);
                DataTable bos = _configService.GetAllBOBaseInfo();
                // The table must have Name and MetaID columns, which match the DisplayMember and
                // ValueMember set in the constructor. After binding, the original BOID is
                // selected, which reloads the functions for that object.
                _bo.DataSource = bos;
                if (_value != null && _value.BOID != null)
                    _bo.SelectedValue = _value.BOID;
            }
            catch (Exception ex)
            {
                MsgBox.ShowError("无法读取业务对象：" + ex.Message);
            }
        }

        private void ShowFunctions()
        {
            _function.Items.Clear();
            // With no object selected, or when the proxy could not be created, the function list
            // stays empty, and so does the query list below it.
            if (_bo.SelectedValue == null || _configService == null)
                return;
            // Each object selection makes one server call for the full business object.
            _businessObject = _configService.GetBusinessObject(_bo.SelectedValue.ToString());
            foreach (Function f in _businessObject.Functions)
                if (f is QueryFunction)
                    _function.Items.Add(f.Name);
            // A null or unlisted original Function leaves no function selected, so the query list
            // stays empty until the user picks one.
            if (_value != null && _function.Items.Contains(_value.Function ?? ""))
                _function.SelectedItem = _value.Function;
        }

        private void ShowQueries()
        {
            _query.Items.Clear();
            if (_function.SelectedItem == null)
                return;
            // Looks the function up by its name in the business object that ShowFunctions loaded.
            QueryFunction function = (QueryFunction)_businessObject.Functions[_function.SelectedItem.ToString()];
            foreach (QuerySetting q in function.QuerySettings)
                _query.Items.Add(q.Name);
            if (_value != null && _query.Items.Contains(_value.Query ?? ""))
                _query.SelectedItem = _value.Query;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Queries appear only after an object and a function are chosen, so those two
            // selections are set here. OK without a query still closes but keeps the original
            // engine.
            if (DialogResult == DialogResult.OK && _query.SelectedItem != null)
            {
                _value = new DBEngine();
                _value.BOID = _bo.SelectedValue.ToString();
                _value.Function = _function.SelectedItem.ToString();
                _value.Query = _query.SelectedItem.ToString();
            }
            base.OnClosing(e);
        }

        /// <summary>选定的数据引擎。</summary>
        public DBEngine Value
        {
            get { return _value; }
        }
    }
}
