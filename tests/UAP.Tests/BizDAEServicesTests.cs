using System;
using System.Data.SqlClient;
using UFIDA.U8.UAP.Services.BizDAE;
using UFIDA.U8.UAP.Services.BizDAE.CacheServices;
using UFIDA.U8.UAP.Services.BizDAE.ConfigureServices;
using UFIDA.U8.UAP.Services.BizDAE.DBServices;
using UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using Xunit;

namespace UAP.Tests
{
    /// <summary>039: running business-object functions and reading metadata through the proxies.</summary>
    public class BizDAEServicesTests
    {
        // this machine: no SQL Server listens here, so the jobs run up to the connection
        private const string MetaDB = "Provider=SQLOLEDB;Data Source=localhost;Initial Catalog=UFMeta_001;User ID=sa;Password=x;Connect Timeout=2";

        [Fact]
        public void AQueryRunsUpToTheMetadataDatabase()
        {
            QueryRequest request = new QueryRequest("BO_SO", "List", MetaDB.Replace("UFMeta_001", "UFDATA_001_2024"), MetaDB, DataCollectionTypeEnum.DataTable);
            Exception ex = Record.Exception(() => new DBServiceProxy().Execute(new FunctionRequest[] { request }));
            Assert.IsType<SqlException>(ex);
            // the proxy handed on the SqlClient form of the connection strings
            Assert.DoesNotContain("Provider", request.MetaDBConnStr);
        }

        [Fact]
        public void ARequestWithoutFunctionIsRefused()
        {
            QueryRequest request = new QueryRequest("BO_SO", " ", "", MetaDB, DataCollectionTypeEnum.DataTable);
            Exception ex = Assert.ThrowsAny<Exception>(() => new DBServiceProxy().Execute(new FunctionRequest[] { request }));
            Assert.Contains("FunctionName is null", ex.Message);
        }

        [Fact]
        public void MetadataIsReadFromTheConfiguredDatabase()
        {
            ConfigureServiceProxy proxy = new ConfigureServiceProxy("", MetaDB);
            Assert.DoesNotContain("Provider", proxy.DBConnString);
            Assert.Throws<SqlException>(() => proxy.GetAllBusinessObject());
        }

        [Fact]
        public void TheSqlQueristTakesTheCallersWherePart()
        {
            SQLQuerySetting setting = (SQLQuerySetting)((QueryFunction)BizDAEElementsTests.SaleOrderBO().Functions["List"]).QuerySettings["Orders"];
            DynamicQuerySetting dyn = new DynamicQuerySetting();
            dyn.WherePart = "WHERE cCode = @code";
            // the data service finds the querist by the name the setting gives
            IQuerist querist = (IQuerist)Activator.CreateInstance(ConfigurationUtil.Instance.GetQueristType(setting.QueristName));
            SQLCacheItem item = querist.Compile(setting, new QueryRequest(), dyn);
            Assert.Equal("SO_List", item.ResultTableName);
            Assert.Contains("FROM SO_Main WHERE cCode = @code", item.Script.ToString());
            // the function's own script is left as it was
            Assert.Equal("", setting.Script.WherePart);
        }
    }
}
