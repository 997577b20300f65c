using SelsaRo.U8.WELNOREN.Common;
using Xunit;

namespace Manufacturing.Tests
{
    /// <summary>
    /// Module-name conversion and the refresh observer.
    /// </summary>
    public class WELNORENCommonTests
    {
        [Fact]
        public void PortalModuleCodesAndModuleNamesConvert()
        {
            // UIPController loads "SelsaRo.U8." + module + ".UIP" for the portal's module code
            Assert.Equal("SF", BizModuleNamingConvertor.ConvertToWELNORENBizModuleName("FC"));
            Assert.Equal("MPS", BizModuleNamingConvertor.ConvertToWELNORENBizModuleName("MP"));
            // MParameters keys its permission flags by the portal code of a subsystem name
            Assert.Equal("FC", BizModuleNamingConvertor.ConvertToPortalBizModuleName("SFC"));
            Assert.Equal("BO", BizModuleNamingConvertor.ConvertToPortalBizModuleName("BOM"));
            Assert.Equal("CP", BizModuleNamingConvertor.ConvertToPortalBizModuleName("CRP"));
            // A code with no mapping comes back unchanged.
            Assert.Equal("XY", BizModuleNamingConvertor.ConvertToPortalBizModuleName("XY"));
        }

        class Cache : IRefreshDomain
        {
            public int Reloads, Clears;
            /// <summary>
            /// Both refresh kinds count as Reloads.
            /// </summary>
            public void RefreshUserContext() { Reloads++; }
            public void RefreshDataBaseData() { Reloads++; }
            public void ClearData() { Clears++; }
        }

        [Fact]
        public void ObserverPassesRefreshesOnToTheAttachedCaches()
        {
            Cache first = new Cache(), second = new Cache();
            // The observer is a singleton. The "test." keys are detached in finally so other tests
            // never see these caches.
            RefreshDomainObserver.Instance.Attach("test.first", first);
            RefreshDomainObserver.Instance.Attach("test.second", second);
            try
            {
                RefreshDomainObserver.Instance.RefreshUserContext();
                RefreshDomainObserver.Instance.Detach("test.second");
                RefreshDomainObserver.Instance.ClearData();

                Assert.Equal(1, first.Reloads);
                Assert.Equal(1, first.Clears);
                // second was detached before ClearData, so only first is cleared: 1 reload and 1
                // clear.
                Assert.Equal(0, second.Clears);
                Assert.Null(RefreshDomainObserver.Instance.GetDomain("test.second"));
            }
            finally
            {
                RefreshDomainObserver.Instance.Detach("test.first");
                // test.second is already detached here. Detach of a missing key must not throw, or
                // finally would replace the test's result.
                RefreshDomainObserver.Instance.Detach("test.second");
            }
        }
    }
}
