/*
 * Holds a filter expression and a map-keys string, both empty by default, as one property value. A
 * property grid shows it as expandable through RowFilterTypeConverter, and StringEditor edits each
 * string in a modal dialog.
 */
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SelsaRo.U8.Report.BaseDefinition
{
    /// <summary>
    /// 过滤器。
    /// </summary>
    [TypeConverter(typeof(RowFilterTypeConverter))]
    [Description("过滤器。")]
    public class RowFilter
    {
        /// <summary>
        /// Both start as empty strings, so an instance made with the parameterless constructor
        /// holds no nulls.
        /// </summary>
        private string _FilterString = "";
        private string _MapKeys = "";
        public RowFilter()
        {

        }
        public RowFilter(string _fs, string _mk)
        {
            _FilterString = _fs;
            _MapKeys = _mk;
        }
        [Editor(typeof(StringEditor), typeof(UITypeEditor))]
        public string FilterString
        {
            get { return _FilterString; }
            set { _FilterString = value; }
        }
        [Editor(typeof(StringEditor), typeof(UITypeEditor))]
        public string MapKeys
        {
            get { return _MapKeys; }
            set { _MapKeys = value; }
        }
    }
}
