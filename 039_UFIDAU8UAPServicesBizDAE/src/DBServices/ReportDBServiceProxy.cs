/*
 * A database service proxy for reports that asks the base proxy only for a query's SQL script,
 * without running it, and hands back the script, its command type and its parameter names. It
 * turns off server-side querying in its constructor. The convenience overload builds a
 * DataTable-typed query request from business-object and connection details and passes it to the
 * request-based overload, which does the work.
 */
namespace UFIDA.U8.UAP.Services.BizDAE.DBServices
{
    using System;
    using System.Collections;
    using System.Data;
    using UFIDA.U8.UAP.Services.BizDAE;
    using UFIDA.U8.UAP.Services.BizDAE.CacheServices;
    using UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices;

    public class ReportDBServiceProxy : DBServiceProxy
    {
        /// <summary>
        /// Defaults to "localhost", which then gets the "http" protocol and port -1 from the next
        /// constructor.
        /// </summary>
        public ReportDBServiceProxy() : this("localhost")
        {
        }

        public ReportDBServiceProxy(string serverName) : this(serverName, "http", -1)
        {
        }

        public ReportDBServiceProxy(string serverName, string netProtocal, int port) : base(serverName, netProtocal, port)
        {
            // Set after the base constructor runs, so every instance of this proxy starts with
            // server-side querying turned off.
            base._queryAtServer = false;
        }

        public void GetReportQueryInfo(UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.QueryRequest request, out string script, out CommandType scriptType, out ArrayList paraNames)
        {
            script = "";
            scriptType = CommandType.Text;
            paraNames = new ArrayList();
            // Overwritten here so any request passed in only returns its script, even if the
            // caller set another action.
            request.Action = QueryActionEnum.OnlyGetSqlScript;
            QueryResponse response = (QueryResponse) base.Execute(request);
            // The script and parameter names are read from the request carried back on the
            // response, not from the caller's object.
            request = (UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.QueryRequest) response.Request;
            // Only the first return entry is read, and it must be a QueryInfo or the cast throws.
            QueryInfo info = (QueryInfo) response.ReturnInfos.Values[0];
            script = info.Sql;
            scriptType = info.CommandType;
            paraNames = request.Parameters.Keys.ArrayList;
        }

        public void GetReportQueryInfo(string boID, string functionName, string appDBConnStr, string metaDBConnStr, out string script, out CommandType scriptType, out ArrayList paraNames)
        {
            UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.QueryRequest request = new UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.QueryRequest(boID, functionName, appDBConnStr, metaDBConnStr, DataCollectionTypeEnum.DataTable)
            {
                Action = QueryActionEnum.OnlyGetSqlScript
            };
            this.GetReportQueryInfo(request, out script, out scriptType, out paraNames);
        }
    }
}
