/*
 * Base for business-process objects: the IBizProcess members forward data access to the inherited
 * property store and processing to the abstract Process, and ProcessXml builds recordset XML with
 * the schema that a subclass names.
 */
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.WELNOREN.DP
{
    /// <summary>
    /// 业务处理数据
    /// </summary>
    public abstract class DPProcess : DPObject, IBizProcess
    {
        /// <summary>
        /// 业务处理数据提交
        /// </summary>
        public abstract void Process();

        /// <summary>
        /// 业务处理参数对应的XML对应的Schema
        /// </summary>
        protected abstract bool _ApplyProcessXmlSchema(out string schemaName);

        /// <summary>
        /// 构造函数
        /// </summary>
        protected DPProcess(string moduleName)
            : base(moduleName)
        {
        }

        /// <summary>
        /// ProcessXml
        /// </summary>
        public string ProcessXml
        {
            get
            {
                string schemaName;
                // When the subclass reports no schema, the result is an empty string and no XML is
                // generated.
                if (!this._ApplyProcessXmlSchema(out schemaName))
                {
                    return string.Empty;
                }
                return this._GenerateU8RecordSetXml(schemaName, string.Empty);
            }
        }

        #region IBizProcess Members

        void IBizProcess.SetData(string dataName, string data)
        {
            // Values set here are read back by GetData under the same name.
            _SetProperty(dataName, data);
        }

        string IBizProcess.GetData(string dataName)
        {
            return _GetProperty(dataName);
        }

        #endregion

        #region IBizData 成员

        void IBizProcess.Process()
        {
            Process();
        }

        #endregion
    }
}
