using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.Exceptions.DAC;
using SelsaRo.U8.WELNORENCommon.DAC;
using Xunit;

namespace Manufacturing.Tests
{
    /// <summary>The common data access services of 122.</summary>
    public class DataAccessTests
    {
        static DataAccessTests()
        {
            clsLogin login = new clsLogin();
            login.login("MO", "demo", "", "localhost", "2024-02-01", "001", "");
            Cryptography.LoginInfo = login.GetLoginInfo();
            Cryptography.m_userToken = login.userToken;
        }

        [Fact]
        public void AccountDatesAreAskedOfTheCommonFacadeAndItsDatabase()
        {
            // every entity's date range rests on these; no SQL Server runs here
            U8MDACConnectionException e = Assert.Throws<U8MDACConnectionException>(
                () => WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate);
            Assert.Contains("UFDATA_001_2024", e.Message);
        }

        [Fact]
        public void ScreenWithoutANavigationDefinitionIsNeitherFirstNorLast()
        {
            // the definitions are read from the embedded DataNavigateDefine.xml; an undefined screen is no error
            bool isFirst, isLast;
            new DACU8M().GetDataNavigateInfoByXMLResouce("XX00000", 1, out isFirst, out isLast);
            Assert.False(isFirst);
            Assert.False(isLast);
        }
    }
}
