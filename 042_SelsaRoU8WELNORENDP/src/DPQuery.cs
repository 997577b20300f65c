/*
 * Base for query screens built on DPArchive. QueryXml asks the subclass for a schema name and data
 * and returns an empty string when the subclass declines. Query values go through the virtual
 * _SetQueryData and _GetQueryData, which by default store them as ordinary properties through
 * _SetProperty and _GetProperty.
 */
using System;

using SelsaRo.U8.Framework;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.WELNOREN.DP
{
    /// <summary>
    /// 查询业务处理类基类。
    /// 具体的查询业务处理类应从该类继承。
    /// </summary>
    public abstract class DPQuery : DPArchive, IBillQuery, IBizArchive
    {
        #region Constructor
        protected DPQuery(string moduleName)
            : base(moduleName)
        {

        }
        #endregion

        #region IBill Interface
        protected abstract bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml);

        public string QueryXml
        {
            get
            {
                string schemaName;
                string dataXml;

                //加载xmlschema数据
                if (!_ApplyQueryXmlSchema(out schemaName, out dataXml))
                    return String.Empty;

                // Null data is replaced with an empty string, so a subclass may return true
                // without data and still reach _GenerateU8RecordSetXml with only a schema name.
                if (Object.Equals(dataXml, null))
                {
                    dataXml = String.Empty;
                }

                return _GenerateU8RecordSetXml(schemaName, dataXml);
            }
        }
        #endregion

        #region IBillQuery
        void IBillQuery.SetQueryData(string dataName, string data)
        {
            _SetQueryData(dataName, data);
        }

        string IBillQuery.GetQueryData(string dataName)
        {
            return _GetQueryData(dataName);
        }

        protected virtual void _SetQueryData(string dataName, string data)
        {
            _SetProperty(dataName, data);
        }

        protected virtual string _GetQueryData(string dataName)
        {
            return _GetProperty(dataName);
        }

        #endregion
    }
}
