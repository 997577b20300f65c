/*
 * Holds a parsed data-access detail setting: either SQL clause scripts keyed by lower-case element
 * name, such as "select" or "where", or procedure attributes keyed by lower-case attribute name.
 * ScriptType records which of the two SQLQuerySettingUtil filled.
 */
using System.Collections.Generic;

using UFIDA.U8.UAP.UI.Runtime.List.Metas;

namespace UFIDA.U8.UAP.UI.Runtime.List.DataAccess.SQLQuery
{
    /// <summary>
    /// SQL查询，一些查询设置
    /// </summary>
    class SQLQuerySetting
    {
        string _scriptType;

        /// <summary>
        /// Only a getter is exposed; the dictionary is created in the constructor and filled in
        /// place by the parser.
        /// </summary>
        Dictionary<string, SQLScriptItem> _sqlScriptItems;

        Dictionary<string, string> _procedureInfo;

        #region 属性
        public string ScriptType
        {
            get
            {
                return _scriptType;
            }
            set
            {
                _scriptType = value;
            }
        }

        public Dictionary<string, SQLScriptItem> SqlScriptItems {
            get {
                return _sqlScriptItems;
            }
        }

        public Dictionary<string, string> ProcedureInfo
        {
            get
            {
                return _procedureInfo;
            }
        }
        #endregion

        public  SQLQuerySetting()
        {
            _procedureInfo = new Dictionary<string, string>();
            _sqlScriptItems = new Dictionary<string, SQLScriptItem>();
        }

        /// <summary>
        /// One clause script plus its change flag. The parameterless constructor gives an empty
        /// script with SupportChange true, which is the value the parser keeps when an element has
        /// no supportChange attribute.
        /// </summary>
        public class SQLScriptItem
        {

            string _script;

            bool _supportChange;

            public string Script
            {
                get
                {
                    return _script;
                }
                set
                {
                    _script = value;
                }
            }

            /// <summary>
            /// 该脚本是否会动态改变
            /// 这样可以把又不Change的优化为一个View
            /// </summary>
            public bool SupportChange
            {
                get
                {
                    return _supportChange;
                }
                set
                {
                    _supportChange = value;
                }
            }

            public SQLScriptItem()
                :this("", true)
            {
            }

            public SQLScriptItem(string script, bool supportChange)
            {
                this.Script = script;
                this.SupportChange = supportChange;
            }
        }
    }

}
