/*
 * Extends FunctionResponse with three collections keyed by page or query name: page counts, row
 * counts, and the SQL actually executed. The constructor passes the request to the base class and
 * creates all three collections empty. QueryRequest gets the typed request back by casting the
 * base Request.
 */
using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices
{
    /// <summary>
    /// BizDAE查询服务反馈接口
    /// </summary>
    [Guid("4E692D95-3933-48c4-8458-F30A2583869C"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true),
    Serializable,
    ProgId("UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.QueryResponse")]
    public class QueryResponse : FunctionResponse, IQueryResponse
    {
        private VBHashtable _htPageCounts;
        private VBHashtable _htRowCounts;
        private VBHashtable _htSqlScripts;

        /// <summary>
        /// 获取此次查询的所有页数。页的名称组成的键值对形式.
        /// </summary>
        public VBHashtable PageCounts
        {
            get { return _htPageCounts; }
        }
        /// <summary>
        /// 获取此次查询的行数统计信息。[页名，行数]形式的键值对.
        /// </summary>
        public VBHashtable RowCounts
        {
            get { return _htRowCounts; }
        }
        /// <summary>
        /// 获取此次所有查询的实际执行的SQL语句。键值对：[查询名称，SQL脚本]形式。
        /// </summary>
        public VBHashtable SqlScripts
        {
            get { return _htSqlScripts; }
        }

        /// <summary>
        /// 获取本次查询的请求。
        /// </summary>
        public QueryRequest QueryRequest
        {
            // The as cast yields null rather than throwing. Through this class's constructor,
            // Request is always a QueryRequest unless null was passed in.
            get { return base.Request as QueryRequest; }
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="request">本次查询的请求</param>
        public QueryResponse(QueryRequest request)
            : base(request)
        {
            // Created once here. The properties have no setters, so callers add entries to these
            // same instances.
            _htPageCounts = new VBHashtable();
            _htRowCounts = new VBHashtable();
            _htSqlScripts = new VBHashtable();
        }
    }
}
