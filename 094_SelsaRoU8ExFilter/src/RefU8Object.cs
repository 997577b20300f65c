/*
 * Holds the settings and live state of one reference lookup: the bound DataRow, the login object
 * passed to the COM pick list, the typed value, and comma lists of columns to show, return and
 * write back. RefU8Adapter reads these values and rewrites some of them during a lookup. The
 * Editor and TypeConverter attributes let a property grid open RefU8ObjectEditor and turn the
 * object to and from its Value text.
 */
using System.Data;
using System.Drawing.Design;
using System.ComponentModel;
using SelsaRo.U8.Ex.CustomControls;

namespace SelsaRo.U8.Ex.Filter
{
    /// <summary>
    /// U8适配器对象
    /// </summary>
    [Editor(@"SelsaRo.U8.Ex.Filter.RefU8ObjectEditor", typeof(UITypeEditor))]
    [TypeConverter(typeof(RefU8ObjectTypeConverter))]
    public class RefU8Object : ICustomObject
    {
        /// <summary>
        /// 数据源行
        /// </summary>
        private DataRow dataRow;

        /// <summary>
        /// U8登录信息
        /// </summary>
        private object login;

        /// <summary>
        /// 当前值
        /// </summary>
        private string _value;

        /// <summary>
        /// 显示哪些列
        /// </summary>
        private string showcols;

        /// <summary>
        /// 取哪些列
        /// </summary>
        private string returncols;


        /// <summary>
        /// 填哪些列
        /// </summary>
        private string writebackcols;
        /// <summary>
        /// 显示表头
        /// </summary>
        private string colheaders;

        /// <summary>
        /// 参照来源
        /// </summary>
        private string referencesource;

        /// <summary>
        /// 参照列
        /// </summary>
        private string referencecol;

        /// <summary>
        /// 返回列
        /// </summary>
        private string returncol;

        /// <summary>
        /// 查询过滤条件
        /// </summary>
        private string filter = "";

        /// <summary>
        /// 是否按当前的查询框中的数据加入qualifiers中
        /// </summary>
        private bool bselffilter = true;

        /// <summary>
        /// 特殊参照调用判断
        /// </summary>
        private bool bvoucherrefer = false;

        /// <summary>
        /// 权限
        /// </summary>
        private string _authType = "R";

        /// <summary>
        /// 权限
        /// </summary>
        public string AuthType
        {
            get { return _authType; }
            set { _authType = value; }
        }

        /// <summary>
        /// 特殊参照调用判断
        /// </summary>
        public bool VoucherRefer
        {
            get
            {
                return bvoucherrefer;
            }
            set
            {
                bvoucherrefer = value;
            }
        }

        /// <summary>
        /// Every string except Filter ("") and AuthType ("R") starts as null, so ReturnColumns and
        /// WriteBackColumns must be set before RefU8Adapter splits them.
        /// </summary>
        public RefU8Object()
        {
        }

        /// <summary>
        /// RefU8ObjectTypeConverter uses this constructor to wrap trimmed text, with nothing else
        /// set.
        /// </summary>
        public RefU8Object(string v)
        {
            _value = v;
        }

        /// <summary>
        /// After the user picks a row, ShowDialog overwrites this with the row's reference column.
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public object Login
        {
            get { return login; }
            set { login = value; }
        }

        public string ShowColumns
        {
            get { return showcols; }
            set { showcols = value; }
        }

        /// <summary>
        /// Entries are paired by position with WriteBackColumns.
        /// </summary>
        public string ReturnColumns
        {
            get { return returncols; }
            set { returncols = value; }
        }

        /// <summary>
        /// generateSelectString(true) appends the names of hidden return columns here.
        /// </summary>
        public string ShowColumnHeaders
        {
            get { return colheaders; }
            set { colheaders = value; }
        }

        public string ReferenceSource
        {
            get { return referencesource; }
            set { referencesource = value; }
        }

        public string ReferenceColumn
        {
            get { return referencecol; }
            set { referencecol = value; }
        }

        public string ReturnColumn
        {
            get { return returncol; }
            set { returncol = value; }
        }

        /// <summary>
        /// This is AND-ed after any prefix match in both lookup paths, in the form "(like) and
        /// (Filter)".
        /// </summary>
        public string Filter
        {
            get { return filter; }
            set { filter = value; }
        }

        public DataRow Row
        {
            get { return dataRow; }
            set { dataRow = value; }
        }

        public string WriteBackColumns
        {
            get { return writebackcols; }
            set { writebackcols = value; }
        }

        public bool bSelfFilter
        {
            get { return bselffilter; }
            set { bselffilter = value; }
        }
    }
}
